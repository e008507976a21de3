#region Using directives
using System.Collections;
using System.Drawing;
using Infragistics.Shared;
#endregion

namespace Infragistics.Win.UltraWinSchedule.Printing
{
    /// <summary>
    /// UI Element to represent a memo item.
    /// </summary>
    public class MemoItemUIElement : UIElement
    {
        #region Constructor
        internal MemoItemUIElement(SchedulePrintControlUIElement parent)
            : base(parent)
        {
        }
        #endregion //Constructor

        #region Public Properties
		/// <summary>
		/// Returns the Appointment object being shown in this memo item.
		/// </summary>
		public Appointment Appointment
		{
			get 
			{ 
				return this.memoItem == null ? null : this.memoItem.Appointment; 
			}
		}
		#endregion //Public Properties
		
		#region Private Vars
		
		private MemoItem memoItem = null;
		
		#endregion //Private Vars
		
		#region Non-Public Methods
		
		internal void Initialize(MemoItem item)
		{
			this.memoItem = item;
			// The appointment becomes the element's context, or null when no item is given.
			this.PrimaryContext = item == null ? null : item.Appointment;
		}

        /// <summary>
        /// Places one label and value pair on a row and returns workRect moved down by that row's
        /// height.
        /// </summary>
        private Rectangle PositionLabelAndValueElements(ArrayList oldElements, string label, string value, int labelWidth, int valueWidth, int height, Rectangle workRect)
        {
            MemoFieldLabelUIElement labelElem = ExtractExistingElement(oldElements, typeof(MemoFieldLabelUIElement), true) as MemoFieldLabelUIElement;
            if (labelElem == null)
                labelElem = new MemoFieldLabelUIElement(this);
            labelElem.Text = label;
            labelElem.Rect = new Rectangle(workRect.X, workRect.Y, labelWidth, height);
            this.ChildElements.Add(labelElem);

            MemoFieldValueUIElement valueElem = ExtractExistingElement(oldElements, typeof(MemoFieldValueUIElement), true) as MemoFieldValueUIElement;
            if (valueElem == null)
                valueElem = new MemoFieldValueUIElement(this);
            valueElem.Text = value;
            // The value column starts 5 pixels after the label column, matching the width taken
            // off in PositionChildElements.
            valueElem.Rect = new Rectangle(workRect.X + labelWidth + 5, workRect.Y, valueWidth, height);
            this.ChildElements.Add(valueElem);

            workRect.Height -= height;
            workRect.Y += height;
            return workRect;
        }

        /// <summary>
        /// Called to reposition element's child elements (if any), should 
        /// be overridden by derived classes that have embeded elements.
        /// </summary>
        protected override void PositionChildElements()
        {
            // Store off old elements so that existing ones can be reused
            //	instead of making new ones where possible.
            ArrayList oldElements = childElementsCollection;
            // Clearing the field makes ChildElements start a new list, while old elements stay
            // available for reuse.
            childElementsCollection = null;
            this.ChildElements.Clear();

            MemoItem item = this.memoItem;
            if (item == null)
                return;

            Rectangle clipRect = this.RectInsideBorders;
            Rectangle workRect = clipRect;

            int labelColumnWidth = item.LabelColumnWidth;

            // Leave 5 pixels between label and value columns
            int valueColumnWidth = clipRect.Width - (labelColumnWidth + 5);

            if (item.TitleHeight > 0)
            {
                MemoTitleUIElement elem = ExtractExistingElement(oldElements, typeof(MemoTitleUIElement), true) as MemoTitleUIElement;
                if (elem == null)
                    elem = new MemoTitleUIElement(this);
                elem.Text = item.OwnerName;
                elem.Rect = new Rectangle(clipRect.X, clipRect.Y, clipRect.Width, item.TitleHeight);
                this.ChildElements.Add(elem);

                // Border is 4 pixels, leave 11 more to add to the horizontal lines look
                workRect.Height -= item.TitleHeight + 15;
                workRect.Y += item.TitleHeight + 15;
            }

            // Elements are laid out in the memo in the following order:
            //    Subject
            //    Location
            //    <blank line>
            //    Start
            //    End
            //    <blank line>
            //    Recurrence
            //    Recurrence pattern
            //    <blank line>
            //    Description

            if (item.SubjectHeight > 0)
            {
                workRect = PositionLabelAndValueElements(oldElements, SR.GetString("PrintMemoLabel_Subject"), item.Subject, labelColumnWidth, valueColumnWidth, item.SubjectHeight, workRect);
            }

            if (item.LocationHeight > 0)
            {
                workRect = PositionLabelAndValueElements(oldElements, SR.GetString("PrintMemoLabel_Location"), item.Location, labelColumnWidth, valueColumnWidth, item.LocationHeight, workRect);
            }

            // A blank gap is added only when the group above printed at least one field.
            if (item.LocationHeight > 0 || item.SubjectHeight > 0)
            {
                // Leave a blank line before the next group of fields
                workRect.Height -= 15;
                workRect.Y += 15;
            }

            if (item.StartHeight > 0)
            {
                workRect = PositionLabelAndValueElements(oldElements, SR.GetString("PrintMemoLabel_Start"), item.Start, labelColumnWidth, valueColumnWidth, item.StartHeight, workRect);
            }

            if (item.EndHeight > 0)
            {
                workRect = PositionLabelAndValueElements(oldElements, SR.GetString("PrintMemoLabel_End"), item.End, labelColumnWidth, valueColumnWidth, item.EndHeight, workRect);
            }

            if (item.StartHeight > 0 || item.EndHeight > 0)
            {
                // Leave a blank line before the next group of fields
                workRect.Height -= 15;
                workRect.Y += 15;
            }

            if (item.RecurrenceHeight > 0)
            {
                workRect = PositionLabelAndValueElements(oldElements, SR.GetString("PrintMemoLabel_Recurrence"), item.Recurrence, labelColumnWidth, valueColumnWidth, item.RecurrenceHeight, workRect);
            }

            if (item.RecurrencePatternHeight > 0)
            {
                workRect = PositionLabelAndValueElements(oldElements, SR.GetString("PrintMemoLabel_RecurrencePattern"), item.RecurrencePattern, labelColumnWidth, valueColumnWidth, item.RecurrencePatternHeight, workRect);
            }

            if (item.RecurrenceHeight > 0 || item.RecurrencePatternHeight > 0)
            {
                // Leave a blank line before the description
                workRect.Height -= 15;
                workRect.Y += 15;
            }

            if (item.DescriptionHeight > 0)
			{
                MemoFieldDescriptionUIElement descElem = ExtractExistingElement(oldElements, typeof(MemoFieldDescriptionUIElement), true) as MemoFieldDescriptionUIElement;
                if (descElem == null)
                    descElem = new MemoFieldDescriptionUIElement(this);
                descElem.Text = item.Description;
                // The description spans the full width with no label.
                descElem.Rect = new Rectangle(workRect.X, workRect.Y, workRect.Width, item.DescriptionHeight);
                this.ChildElements.Add(descElem);
			}
        }

		#endregion
    }

	/// <summary>
	/// A specialized text element to represent a title in a memo print representation.
	/// </summary>
    public class MemoTitleUIElement : TextUIElement
	{
        /// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">The parent element.</param>
		public MemoTitleUIElement(MemoItemUIElement parent)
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
			PrintControl.PrintDocument.ResolveMemoTitleAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>
		/// Draws the borders.
		/// </summary>
		/// <param name="drawParams">A UIElementDrawParams struct providing drawing context.</param>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			Rectangle adjustedRect = this.Rect;
			// The border is a solid 4-pixel bar painted at the bottom of the title using the
			// border color.
			adjustedRect.Y			+= adjustedRect.Height - 4;
			adjustedRect.Height		= 4;
		
			AppearanceData appearance = new AppearanceData();
			appearance.BackColor	= drawParams.AppearanceData.BorderColor;

			Rectangle clipRect = Rectangle.Intersect( adjustedRect, drawParams.InvalidRect );

			DrawUtility.DrawBackColor(this.Control, drawParams.Graphics,
				ref appearance, adjustedRect, clipRect, true, drawParams.AlphaBlendMode
				, ((UltraSchedulePrintControl)drawParams.ControlElement.Control).PrintDocument.PrintColorStyle
                );
		}

		/// <summary>
		/// Returns the rectangle that the insides of this element must occupy, inclusive of padding and border.  This
		/// rect usually conicides with the element's rect, but allows for decorative borders.
		/// </summary>		
		public override Rectangle RectInsideBorders
		{
			get 
			{ 
				Rectangle adjustedRect = this.Rect;
				// Text stays above the 4-pixel bar that DrawBorders paints.
				adjustedRect.Height -= 4;
				return adjustedRect;
			}
		}
	}
}
