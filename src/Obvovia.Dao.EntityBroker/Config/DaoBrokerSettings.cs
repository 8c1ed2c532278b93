/*
 * Root configuration section holding the required daoBrokers collection, which DaoProfile loads
 * under the section name daoBrokerSettings.
 */
using System.Configuration;

using Obvovia.Config;

namespace Obvovia.Dao.EntityBroker.Config
{
    internal class DaoBrokerSettings: ConfigurationSection
    {
        [ConfigurationProperty("daoBrokers", IsRequired=true)]
        public GenericConfigurationElementCollection<DaoBrokerData> DaoBrokers
        {
            get { return (GenericConfigurationElementCollection<DaoBrokerData>)this["daoBrokers"]; }
            set { this["daoBrokers"] = value; }
        }
    }
}
