using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Describes the element that displays the calendar information item associated with a day.
	/// </summary>
	public class CalendarInfoNoteItemUIElement : TextUIElement
	{
		#region Constructor
		/// <summary>
		/// Creates a new 'CalendarInfoNoteItemUIElement'
		/// </summary>
		/// <param name="parent">Element that will contain this element.</param>
		/// <param name="note">Calendar Info the element is associated with.</param>
		public CalendarInfoNoteItemUIElement(UIElement parent, Note note)
			: base(parent, note.Description)
		{
			// Shared with reuse: a recycled element gets a new note through Initialize rather than
			// a new instance.
			this.Initialize(note);
		}

		#endregion //Constructor

		#region Initialize
		internal void Initialize(Note note)
		{
			// The note is the primary context so appearance resolution and hit testing can find
			// the note for this element.
			this.PrimaryContext = note;
			this.Text = note.Description;
		}

		#endregion //Initialize

		#region Base overrides

		#region BorderStyle
		/// <summary>
		/// Gets the element/border type to use for <see cref="UIElement"/> borders. Default is in effect unless
		/// a specific element has overriden this property.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the border style is other than -1 or Default / UIElementBorderStyle.Default, then
		/// the UIElement will automatically adjust the Rect property to account for the border.</p>
		/// <para class="note"><b>Note:</b> Setting UIElement.BorderStyle to System.Windows.Forms.BorderStyle.None 
		/// means draw no border, which is different from setting UIElement.BorderStyle to -1 which means use 
		/// default. The default value of UIElementBorderStyle.Default usually means that no border is to be 
		/// drawn, but this can vary from one element type to another depending on the 
		/// 'SupportsDefaultElementBorderStyle' virtual method. This provides a mechanism for individual elements 
		/// to override what the default style means.</para>
		/// <para class="note"><b>Note:</b> Overide this method only if you need to prevent calling Association.ResolveBorderStyle.
		/// If you override this property to return a constant value, ResolveCoBranding will never be called. If this
		/// is the reason for overriding this property, use <see cref="Association.ResolveBorderStyle"/> instead.</para>
		/// </remarks>
		/// <seealso cref="UIElementBorderStyle"/>
		/// <seealso cref="UIElement.SupportsDefaultElementBorderStyle"/>
		/// <seealso cref="Association.ResolveBorderStyle"/>
		/// <seealso cref="UIElement.BorderSides"/>
		/// <seealso cref="Infragistics.Win.Appearance.ImageBackground"/>
		/// <seealso cref="PropertyIds.BorderStyle"/>
		/// <seealso cref="UIElement.Rect"/>
		/// <seealso cref="UIElement.RectInsideBorders"/>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				// A fixed style means the border style is never resolved from appearances;
				// combined with BorderSides only a bottom line is drawn, which separates stacked
				// notes.
				return UIElementBorderStyle.Solid;
			}
		}

		#endregion //BorderStyle

		#region BorderSides
		/// <summary>
		/// Gets the sides of the element on which the border is drawn.
		/// </summary>
		public override System.Windows.Forms.Border3DSide BorderSides
		{
			get
			{
				// Only the bottom edge is drawn, so notes stacked one under another show one rule
				// between them.
				return System.Windows.Forms.Border3DSide.Bottom;
			}
		}
		#endregion //BorderSides

		#region DrawsBackColor
		/// <summary>
		/// Gets a value indicating if the element draws the BackColor appearance property if it exists.
		/// </summary>
		protected override bool DrawsBackColor
		{
			get
			{
				// Forcing back color drawing lets per-note appearances colour each note entry.
				return true;
			}
		}
		#endregion //DrawsBackColor

		#region InitAppearance
		/// <summary>
		/// Initializes an AppearanceData structure with the resolved appearance of the associated UIElement
		/// </summary>
		/// <param name="appearance">
		/// An AppearanceData object that contains resolved appearance info. When overriding this method, use
		/// Association.ResolveAppearance to resolve the required properties in appearance.
		/// </param>
		/// <param name="requestedProps">Specifies which peroperties need to be resolved.</param>
		/// <seealso cref="Association.ResolveAppearance(ref AppearanceData, ref AppearancePropFlags)"/>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraSchedulePrintControl printControl = this.Control as UltraSchedulePrintControl;

			// Outside a print control the appearance is left unresolved instead of failing.
			if (null != printControl)
				printControl.PrintDocument.ResolveNoteAppearance(this.PrimaryContext as Note, ref appearance, ref requestedProps);
		}
		#endregion //InitAppearance

		#endregion //Base overrides
	}
}
