/*
 * Describes one daoBroker configuration element: a required name, the path of its settings file,
 * and a required collection of mapping elements naming the assemblies it serves. DaoProfile keys
 * assemblies to Name, and IBatisMapper builds a mapper from SettingFile.
 */
using System.Configuration;

using Obvovia.Config;
using Obvovia.Attribute;

namespace Obvovia.Dao.EntityBroker.Config
{
    /// <summary>
    /// Name is the key within the collection, and each entry is written as a daoBroker element.
    /// </summary>
    [ClassConfig(KeyPropertyName="Name", 
        AddElementName="daoBroker")]
    internal class DaoBrokerData: ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired=true)]
        public string Name
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }
        [ConfigurationProperty("settingFile", IsRequired=true)]
        public string SettingFile
        {
            get { return (string)this["settingFile"]; }
            set { this["settingFile"] = value; }
        } 
        [ConfigurationProperty("mappings", IsRequired=true)]
        public GenericConfigurationElementCollection<MappingData> Mappings
        {
            get { return (GenericConfigurationElementCollection<MappingData>)this["mappings"]; }
            set { this["mappings"] = value; }
        }        

    }
}
