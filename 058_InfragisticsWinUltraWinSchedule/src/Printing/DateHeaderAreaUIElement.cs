using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Describes an element containing and formatting various <see cref="TextUIElement"/>'s that display dates and day names.
	/// </summary>
	public class DateHeaderAreaUIElement : UIElement
	{
		#region Member Variables

		private DateHeaderInfo headerInfo;
		
		private DateHeaderAreaDateUIElement dateCaptionElement = null;
		private DateHeaderDayNameUIElement dayCaptionElement = null;

		private ScheduleControlPlaceHolderUIElement monthViewMultiElement = null;
		#endregion //Member Variables

		#region Constructor
		internal DateHeaderAreaUIElement(UIElement parent) : base(parent) { }
		#endregion //Constructor

		#region Internal Properties

		internal UltraSchedulePrintControl PrintControl { get { return this.Control as UltraSchedulePrintControl; } }
		internal UltraSchedulePrintDocument PrintDocument { get { return this.PrintControl.PrintDocument; } }
		internal DateHeaderInfo HeaderInfo { get { return this.headerInfo; } set { this.headerInfo = value; } }
		#endregion //Internal Properties

		#region Private Properties
		private DateHeaderAreaDateUIElement DateCaptionElement
		{
			get
			{
				if (null == this.dateCaptionElement)
					this.dateCaptionElement = new DateHeaderAreaDateUIElement(this);

				return this.dateCaptionElement;
			}
		}

		private DateHeaderDayNameUIElement DayCaptionElement
		{
			get
			{
				if (null == this.dayCaptionElement)
					this.dayCaptionElement = new DateHeaderDayNameUIElement(this);

				return this.dayCaptionElement;
			}
		}

		private ScheduleControlPlaceHolderUIElement MonthViewMultiElement
		{
			get
			{
				if (null == this.monthViewMultiElement)
					this.monthViewMultiElement = new ScheduleControlPlaceHolderUIElement(this, SchedulePlaceHolderType.MonthViewMultiDateHeader);

				return this.monthViewMultiElement;
			}
		}

		#endregion //Private Properties

		#region Base overrides

		#region BorderStyle
		/// <summary>
		/// Gets / sets the border type to use for the element. Default is in effect unless
		/// a specific element has overriden this property. If the border style is other 
		/// than Default, then the UIElement will automatically adjust the Rect property 
		/// to account for the border.
		/// </summary>
		/// <remarks>
		/// <para class="note"><b>Note:</b> Setting UIElement.BorderStyle to System.Windows.Forms.BorderStyle.None
		/// means draw no border, which is different from setting UIElement.BorderStyle to Default which means 
		/// use default. The default value of UIElementBorderStyle.Default usually means that no border is to be 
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
				return UIElementBorderStyle.Solid;
			}
			set
			{
				// The border is fixed as solid, so setting it is rejected.
				throw new NotSupportedException();
			}
		}
		#endregion //BorderStyle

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
			this.PrintDocument.ResolveDateHeaderAreaAppearance(ref appearance, ref requestedProps);
		}
		#endregion //InitAppearance

		#region PositionChildElements

		/// <summary>
		/// Positions the child elements of this element.
		/// </summary>
		protected override void PositionChildElements()
		{
			Rectangle bounds = this.RectInsideBorders;
			DateHeaderInfo headerInfo = this.headerInfo;

			// HeaderInfo must be assigned by the parent before positioning; without it the element
			// shows no children and keeps its old ones.
			Debug.Assert(headerInfo != null, "The 'DateHeaderInfo' for the 'DateHeaderAreaUIElement' was not available during the positioning of the elements.");

			if (headerInfo == null)
				return;

			// Padding shrinks the area before the caption and calendar elements are placed in it.
			if (headerInfo.HasPadding)
				bounds = headerInfo.Padding.AdjustRect(bounds, false);

			this.ChildElements.Clear();

			if (headerInfo.IncludeMonthViewMulti && headerInfo.DisplayMonthViewMulti)
			{
				// The multi-month calendar is placed at its own size against the right edge and
				// centered vertically, then its width is taken from the caption area.
				Rectangle placeholderBounds = new Rectangle(Point.Empty, headerInfo.MonthViewMultiSize);
				DrawUtility.AdjustHAlign(HAlign.Right, ref placeholderBounds, bounds);
				DrawUtility.AdjustVAlign(VAlign.Middle, ref placeholderBounds, bounds);

				this.MonthViewMultiElement.Rect = placeholderBounds;
				this.ChildElements.Add(this.MonthViewMultiElement);

				bounds.Width -= placeholderBounds.Width;
			}

			// Captions are hidden, but the calendar placeholder added above still shows.
			if (!headerInfo.DisplayDateCaptions)
				return;

			if (null != headerInfo.DateCaption)
			{
				int dateHeight = headerInfo.DateCaptionHeight;
				Rectangle dateBounds = new Rectangle(bounds.Left, bounds.Top, bounds.Width, dateHeight);
				DateCaptionElement.Rect = dateBounds;
				DateCaptionElement.Text = headerInfo.DateCaption;
				DateCaptionElement.MultiLine = true;
				this.ChildElements.Add(DateCaptionElement);

				// Each caption pushes the next one down by its height, so the date caption always
				// sits above the day name.
				bounds.Y += dateHeight;
				bounds.Height -= dateHeight;
			}

			if (null != headerInfo.DayCaption)
			{
				int dayHeight = headerInfo.DayCaptionHeight;
				Rectangle dayBounds = new Rectangle(bounds.Left, bounds.Top, bounds.Width, dayHeight);
				DayCaptionElement.Rect = dayBounds;
				DayCaptionElement.Text = headerInfo.DayCaption;
				this.ChildElements.Add(DayCaptionElement);

				bounds.Y += dayHeight;
				bounds.Height -= dayHeight;
			}
		}

		#endregion //PositionChildElements

		#endregion //Base overrides
	}
}
