#region Using directives
using Infragistics;
#endregion

namespace Infragistics.Win.UltraWinSchedule.Printing
{
    /// <summary>
    /// A specialized text element to represent a field in a memo print representation.
    /// </summary>
    public class MemoFieldDescriptionUIElement : TextUIElement
    {
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">The parent element.</param>
		public MemoFieldDescriptionUIElement(MemoItemUIElement parent)
			: base(parent, string.Empty)
		{
            // Descriptions may be long, so they wrap across several lines inside the given height.
            this.WrapText = true;
            this.MultiLine = true;
		}
		
		private UltraSchedulePrintControl PrintControl
		{
			get { return this.Control as UltraSchedulePrintControl; }
		}
		
		/// <summary>
		/// Preinitializes the supplied AppearanceData structure with property values from the appearance for this element.
		/// </summary>
		/// <param name="appearance">The uninitialized AppearanceData structure to prime with property values from this element's appearance.</param>
		/// <param name="requestedProps">Enumeration of flags indicating which properties are already resolved.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// The description shares the value appearance, so it prints like the other field
			// values.
			PrintControl.PrintDocument.ResolveMemoFieldValueAppearance(ref appearance, ref requestedProps);
		}
	}
	
	/// <summary>
	/// A specialized text element to represent a field in a memo print representation.
	/// </summary>
	public class MemoFieldLabelUIElement : TextUIElement
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">The parent element.</param>
		public MemoFieldLabelUIElement(MemoItemUIElement parent)
			: base(parent, string.Empty)
		{
		}
		
		private UltraSchedulePrintControl PrintControl
		{
			get { return this.Control as UltraSchedulePrintControl; }
		}
		
		/// <summary>
		/// Preinitializes the supplied AppearanceData structure with property values from the appearance for this element.
		/// </summary>
		/// <param name="appearance">The uninitialized AppearanceData structure to prime with property values from this element's appearance.</param>
		/// <param name="requestedProps">Enumeration of flags indicating which properties are already resolved.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Labels resolve their own appearance, apart from values and descriptions.
			PrintControl.PrintDocument.ResolveMemoFieldLabelAppearance(ref appearance, ref requestedProps);
		}
	}
	
	/// <summary>
	/// A specialized text element to represent a field in a memo print representation.
	/// </summary>
	public class MemoFieldValueUIElement : TextUIElement
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">The parent element.</param>
		public MemoFieldValueUIElement(MemoItemUIElement parent)
			: base(parent, string.Empty)
		{
            this.WrapText = true;
            this.MultiLine = true;
		}
		private UltraSchedulePrintControl PrintControl
		{
			get { return this.Control as UltraSchedulePrintControl; }
		}
		
		/// <summary>
		/// Preinitializes the supplied AppearanceData structure with property values from the appearance for this element.
		/// </summary>
		/// <param name="appearance">The uninitialized AppearanceData structure to prime with property values from this element's appearance.</param>
		/// <param name="requestedProps">Enumeration of flags indicating which properties are already resolved.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			PrintControl.PrintDocument.ResolveMemoFieldValueAppearance(ref appearance, ref requestedProps);
		}
	}
}
