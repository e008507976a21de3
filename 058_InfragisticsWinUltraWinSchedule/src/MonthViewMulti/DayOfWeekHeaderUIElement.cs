using System;
using System.Drawing;
using Infragistics.Win;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>
	/// UIElement for a single day of week header.
	/// </summary>
	public class DayOfWeekHeaderUIElement : TextUIElement
	{
		#region Static Vars

		internal static AppearanceData defaultAppData;

		#endregion //Static Vars

		#region Private Members

		private DayOfWeek dayOfWeek = null;
		private UltraMonthViewMultiBase monthViewMulti = null;

		#endregion //Private Members

		#region Constructor

		public DayOfWeekHeaderUIElement( UIElement parent, DayOfWeek dayOfWeek ) : base( parent, string.Empty )
		{
			this.dayOfWeek = dayOfWeek;
			this.PrimaryContext = dayOfWeek;
			this.monthViewMulti = (UltraMonthViewMultiBase)this.ControlElement.UltraControl;
			this.Text = this.monthViewMulti.GetDayOfWeekCaption( this.dayOfWeek );
		}

		#endregion //Constructor

		#region Static Constructor

		static DayOfWeekHeaderUIElement()
		{
			// These are the default appearance values for all day-of-week headers, shared by every
			// instance.
			defaultAppData = new AppearanceData();
			defaultAppData.BackColor = Color.Transparent;
			defaultAppData.BorderColor = SystemColors.WindowText;
			defaultAppData.TextHAlign	= HAlign.Center;
			defaultAppData.TextVAlign	= VAlign.Middle;
		}

		#endregion Static Constructor

		#region Reset

		internal void Reset( DayOfWeek dayOfWeek )
		{
			this.dayOfWeek = dayOfWeek;
			this.PrimaryContext = dayOfWeek;
			this.Text = this.monthViewMulti.GetDayOfWeekCaption( this.dayOfWeek );
		}

		#endregion Reset

		#region DayOfWeek

		public DayOfWeek DayOfWeek
		{
			get
			{
				return this.dayOfWeek;
			}
		}

		#endregion //DayOfWeek

		#region BorderStyle

		public override UIElementBorderStyle BorderStyle 
		{
			get
			{
				return UIElementBorderStyle.Solid;
			}
		}
		#endregion //BorderStyle

		#region BorderSides

		public override Border3DSide BorderSides
		{
			get
			{
				return Border3DSide.Bottom;
			}
		}

		#endregion //BorderSides

		#region InitAppearance

		/// <summary>
		/// Called to initialize the appearance.Note:All proeprties must be set as it is not guaranteed calling requestes to invoke them.
		/// </summary>
		/// <param name="appearance">The AppearanceData instance that should be initialized. </param>
		/// <param name="requestedProps">The AppearancePropFlags enum that specifies which properties are being requested. </param>
		/// <remarks>
		/// This method is not only called to initialize the data it is called to merge in data into it. MergeData will only copy over properties that have not already been set. 
		/// As the object parameters can be unknown objects implementers should call MergeData on the individual objects and use the requestedProps parameter method 
		/// to let the method know which propeties they care about. Implementers should also unset flags in the requrestedProps parameter when they have set the property.
		/// <br /><br />
		/// Note: All properties must be set as it is not guaranteed callers to invoke them.
		/// </remarks>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Enabled is refreshed on every appearance pass, so a change to the day's Enabled
			// state shows on the next draw.
			this.Enabled = this.dayOfWeek.Enabled;

			this.monthViewMulti.ResolveDayOfWeekHeaderAppearance( this.dayOfWeek.DayOfTheWeek, ref appearance, ref requestedProps, false );
		}
		#endregion //InitAppearance

		#region DrawBackColor

		protected override void  DrawBackColor(ref UIElementDrawParams drawParams)
		{
			drawParams.DrawBackColor( this.RectInsideBorders );
		}

		#endregion //DrawBackColor

		#region SelectableItem

		/// <summary>
		/// Returns the ISelectableItem object which this element represents.
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get
			{
				Month selectableItem = null;


				// We will select the month if the user can select the month.
				//
				if(this.monthViewMulti.AllowMonthSelection)
				{
					// When month selection is allowed, clicking a header selects the containing
					// month. Otherwise the selection is deferred to the parent element.
					selectableItem = ((MonthUIElement)this.GetAncestor( typeof ( MonthUIElement ) )).VisibleMonth.Month;

					if ( this.monthViewMulti.UseAlternateSelectedDateRanges )
						return selectableItem.AlternateSelectableItem;

					return selectableItem;
				}
				else if(this.Parent != null)
					return this.Parent.SelectableItem;

				return null;
			}
		}

		#endregion SelectableItem

        #region AdjustTextDisplayRect

        protected override void AdjustTextDisplayRect(ref Rectangle displayRect)
        {
            AppearanceData appearance = new AppearanceData();
            AppearancePropFlags requestedProps = AppearancePropFlags.TextHAlign | AppearancePropFlags.TextVAlign;	
            // The text rectangle is widened, then shifted by the control's text adjustment
            // according to the resolved alignment. Left keeps X and Middle keeps Y. Any other
            // value shifts like Right and Bottom.
            Size monthTextSizeAjustment = this.monthViewMulti.MonthSizeInfo.TextUIElementAdjustment;            

            // Only the alignment flags are requested, so this call resolves alignment and leaves
            // the element's drawing appearance untouched.
            this.InitAppearance(ref appearance, ref requestedProps);            

            // Widen the text area. This is helpful in cases where the text is clipped.
            displayRect.Width += monthTextSizeAjustment.Width;

            switch (appearance.TextHAlign)
            {
                case Infragistics.Win.HAlign.Left:
                    break;

                case Infragistics.Win.HAlign.Center:
                    displayRect.X -= monthTextSizeAjustment.Width;
                    break;

                case Infragistics.Win.HAlign.Default:
                case Infragistics.Win.HAlign.Right:
                default:
                    displayRect.X -= monthTextSizeAjustment.Width;
                    break;
            }

            // Move the text area too.
            switch (appearance.TextVAlign)
            {
                case Infragistics.Win.VAlign.Top:
                    displayRect.Y -= monthTextSizeAjustment.Height;
                    break;

                case Infragistics.Win.VAlign.Middle:
                    break;
                
                case Infragistics.Win.VAlign.Default:
                case Infragistics.Win.VAlign.Bottom:
                default:
                    displayRect.Y += monthTextSizeAjustment.Height;
                    break;
            }
        }

        #endregion AdjustTextDisplayRect

		#region DrawForeground

		/// <summary>
		/// Called to draw the primary foreground of the element.
		/// </summary>
		/// <param name="drawParams">Drawing param information.</param>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			if ( this.monthViewMulti.OverrideFontSettings )
				this.monthViewMulti.InitializeFontOverride( ref drawParams.AppearanceData );

			base.DrawForeground (ref drawParams);

		}

		#endregion DrawForeground


		#region UIRole property

		/// <summary>
		/// Returns the actual UIRole that the element uses for styling.  The actual component role
		/// will be determined as well as the UIRole/style that the element will use.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get 
			{
				UltraScheduleControlBase scheduleControl = UltraMonthViewMultiBase.GetMonthViewMultiBase(this.Control);

				UltraScheduleControlRoleBase controlRole = (scheduleControl != null ? scheduleControl.ScheduleControlRole : null);

				ScheduleControlBaseApplicationStylingRole schedulingControlRole = ScheduleControlBaseApplicationStylingRole.ScheduleDayOfWeekHeader;

				// controlRole is used without a null check, so this expects a schedule control
				// ancestor to be found.
				return controlRole.GetRole( schedulingControlRole );
			}
		}
		#endregion UIRole property

		#region DrawsImageBackground

		protected override bool DrawsImageBackground
		{
			get { return true; }
		}
		#endregion DrawsImageBackground
	}
}
