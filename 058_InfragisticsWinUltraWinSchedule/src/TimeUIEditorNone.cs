using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// TimeUIEditorNone class
	/// </summary>
	[PermissionSet( SecurityAction.LinkDemand, Name="FullTrust")]
	[PermissionSet( SecurityAction.InheritanceDemand, Name="FullTrust")]
	public class TimeUIEditorNone : UITypeEditor
	{
		/// <summary>
		/// The style of the editor.
		/// </summary>
		/// <param name="context">An ITypeDescriptor context object.</param>
		/// <returns>A UITypeEditor.None object.</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// None means the property grid shows no drop-down or dialog button, so values are
			// typed as text.
			return UITypeEditorEditStyle.None;
		}

		/// <summary>
		/// Edits a value.
		/// </summary>
		/// <param name="context">An ITypeDescriptor context object.</param>
		/// <param name="provider">The IServiceProvider context object.</param>
		/// <param name="value">The existing value.</param>
		/// <returns>The edited value.</returns>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context != null && context.Instance != null && provider != null)
			{
				// The converter is taken from the property descriptor. ConvertFrom turns a string
				// into a DateTime and a DateTime into its short time string.
				TimeTypeConverter typeConverter = context.PropertyDescriptor.Converter as TimeTypeConverter;

				if (typeConverter != null) 
				{
					// we are of the right type...
					//
					value = typeConverter.ConvertFrom(value); // eliminates the string if TimeTypeConverter is used
				}
			}

			return value;
		}
	}
}
