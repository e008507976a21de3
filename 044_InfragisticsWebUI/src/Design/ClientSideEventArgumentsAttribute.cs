/*
 * Defines an attribute that keeps, as one comma-separated string, the argument names a client-side
 * event handler receives, so design-time code can read the list back through Arguments.
 */
namespace Infragistics.WebUI.Design
{
    using System;

    /// <summary>
    /// Specify the available client side arguments fro the given properties
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    internal class ClientSideEventArgumentsAttribute : Attribute
    {
        private string arguments;

        /// <summary>
        /// Eg. ClientSideEventArguments("oDatePicker, newText, oEvent")
        /// </summary>
        /// <param name="args"></param>
        public ClientSideEventArgumentsAttribute(string args)
        {
            // Stored exactly as given, with no splitting, trimming or validation.
            this.arguments = args;
        }

        /// <summary>
        /// Gets the arguments
        /// </summary>
        public string Arguments
        {
            get { return this.arguments; }
        }
    }
}
