/*
 * Tells a collection of this element class its add-element name and key property.
 */
using System;

namespace Obvovia.Attribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ClassConfigAttribute: System.Attribute
    {
        public string KeyPropertyName { get; set; }
        public string AddElementName { get; set; }
    }
}
