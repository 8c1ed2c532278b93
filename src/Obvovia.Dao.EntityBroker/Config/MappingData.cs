/*
 * One mapping element inside a broker, keyed by its required assembly attribute, naming an
 * assembly whose entities that broker's mapper serves.
 */
using System.Configuration;

using Obvovia.Config;
using Obvovia.Attribute;

namespace Obvovia.Dao.EntityBroker.Config
{
    [ClassConfig(KeyPropertyName="Assembly", AddElementName="mapping")]
    internal class MappingData: ConfigurationElement
    {
        [ConfigurationProperty("assembly", IsRequired=true)]
        public string Assembly
        {
            get { return (string)this["assembly"]; }
            set { this["assembly"] = value; }
        }
    }
}
