/*
 * Configuration element collection for any element class marked with ClassConfigAttribute: the
 * attribute gives the XML element name that adds items and the name of the property whose value,
 * read by reflection, keys each element.
 */
using System.Configuration;

using Obvovia.Attribute;

namespace Obvovia.Config
{
    public class GenericConfigurationElementCollection<T>: ConfigurationElementCollection
        where T: ConfigurationElement, new()
    {
        /// <summary>
        /// Read for each collection instance; null when T lacks the attribute, so the constructor
        /// then throws NullReferenceException.
        /// </summary>
        private ClassConfigAttribute _classConfig = (ClassConfigAttribute)System.Attribute.GetCustomAttribute(
            typeof(T), typeof(ClassConfigAttribute));

        public GenericConfigurationElementCollection()
        {
            AddElementName = _classConfig.AddElementName;
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new T();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return typeof(T).GetProperty(_classConfig.KeyPropertyName).GetValue(element, null);
        }
    }
}
