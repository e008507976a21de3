/*
 * Defines a class-level attribute that carries a control's XML target namespace string, taken in
 * the constructor and returned unchanged through TargetNamespace.
 */
namespace Infragistics.WebUI.Design
{
	using System;

    /// <summary>
    /// Indicates the XML target namespace of a control.
    /// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false)]
	internal class IntellisenseTargetNamespaceAttribute : Attribute
	{
        /// <summary>
        /// Stores the target namespace.
        /// </summary>
		private string targetNamespace = "";
		
        /// <summary>
        /// Constructor of the attribute.
        /// </summary>
        /// <param name="targetNamespace">The target namespace to be stored.</param>
		public IntellisenseTargetNamespaceAttribute(string targetNamespace)
		{
            // Replaces the empty-string default, so passing null leaves TargetNamespace returning
            // null.
            this.targetNamespace = targetNamespace;
		}

        /// <summary>
        /// Gets the target namespace.
        /// </summary>
		public string TargetNamespace
		{
			get { return this.targetNamespace; }
		}
	}
}
