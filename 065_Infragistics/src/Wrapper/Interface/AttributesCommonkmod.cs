/*
 * Property attributes whose description and category text are looked up through SR, using the text
 * passed to the constructor as the resource key.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
namespace Infragistics.Wrapper.Interface {
	[SuppressMessage("Microsoft.Performance",
		"CA1813:MarkAttributesWithAttributeUsage")]
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute {
		private bool loaded = false;
		
		public LocalizedDescriptionAttribute(string description) : base(description) {
		}
		
		/// <summary>
		/// The first read replaces the stored text with the looked-up string, so later reads skip
		/// the lookup; a key with no resource yields an empty description.
		/// </summary>
		public override string Description {
			get {
				if (!loaded)
				{
					loaded = true;
					DescriptionValue = SR.GetUncustomizedString(null, base.Description);
				}
				return base.Description;
			}
		}
	}

	[SuppressMessage("Microsoft.Performance",
		"CA1813:MarkAttributesWithAttributeUsage")]
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute {
		
		public LocalizedCategoryAttribute(string category) : base(category) {
		}

		protected override string GetLocalizedString(string value) {
			return SR.GetUncustomizedString(null, value);
		}
	}

}
