/*
 * Loads the daoBrokerSettings section at construction and builds a lookup from each mapped
 * assembly name to the broker that lists it. Entity brokers use it to pick their mapper, and
 * DaoManager reads the broker list.
 */
using System.Collections.Generic;

using Obvovia.Config;

namespace Obvovia.Dao.EntityBroker.Config
{
    internal class DaoProfile
    {
        private DaoBrokerSettings _settings = null;
        Dictionary<string, string> _assemblyDict = null;
        private readonly string DAOBROKER_SECTION_NAME = "daoBrokerSettings";

        public DaoProfile()
        {
            _settings = ConfigHelper<DaoBrokerSettings>.GetSection(DAOBROKER_SECTION_NAME);

            _assemblyDict = new Dictionary<string, string>();
            foreach (DaoBrokerData brokData in _settings.DaoBrokers)
            {
                foreach (MappingData mapping in brokData.Mappings)
                {
                    // An assembly listed twice, even under different brokers, makes Add throw, so
                    // each assembly belongs to one broker.
                    _assemblyDict.Add(mapping.Assembly, brokData.Name);
                }
            }
        }

        public GenericConfigurationElementCollection<DaoBrokerData> DaoBrokers
        {
            get
            {
                return _settings.DaoBrokers;
            }
        }

        public string GetNameFromAssembly(string assembly)
        {
            // An assembly no broker maps raises KeyNotFoundException rather than returning null.
            return _assemblyDict[assembly];
        }
    }
}
