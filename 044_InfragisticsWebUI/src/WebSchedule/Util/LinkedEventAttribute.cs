/*
 * Attribute naming a control method that ClientStateXmlParser calls with a property's converted
 * value before, or instead of, setting the property.
 */
namespace Infragistics.WebUI.WebSchedule.Util
{
    using System;

    /// <summary>
    /// The attribute is used for the linked properties
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false,
         AllowMultiple = true)]
    internal sealed class LinkedEventAttribute : Attribute
    {   
        internal string eventName;

        /// <summary>
        /// The name is stored unchanged and looked up by reflection at parse time, so it must match
        /// a public method exactly.
        /// </summary>
        internal LinkedEventAttribute(string eventName)
        {
            this.eventName = eventName;
        }
        
        internal string EventName
        {
            get { return this.eventName; }
        }
    }
}
