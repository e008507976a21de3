#region Using directives
using System;
using System.Drawing;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.TimelineView;
#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// A simple UI element used to draw a grab handle over the end of an activity.
	/// </summary>
	public class ActivityGrabHandleUIElement : UIElement
	{
		#region Private Members

		private ActivityUIElementBase activityElement = null;

		#endregion // Private Members

			#region Constructor

		#region ActivityGrabHandleUIElement
		/// <summary>
        /// Initializes a new <see cref="ActivityGrabHandleUIElement"/>
        /// </summary>
        /// <param name="parent">Parent element</param>
		/// <param name="activityElement">The associated ActivityUIElement</param>
		public ActivityGrabHandleUIElement( ActivityAreaUIElement parent, ActivityUIElementBase activityElement )
			: base ( parent )
		{
			this.Initialize( activityElement );
		}
		#endregion // ActivityGrabHandleUIElement

			#endregion // Constructor

		#region Methods

		#region Initialize
		/// <summary>
		/// Performs initialization of the element.
		/// </summary>
		/// <param name="activityElement">The associated ActivityUIElementBase</param>
		public void Initialize( ActivityUIElementBase activityElement )
		{
			// Rejecting null here keeps activityElement non-null, which InitAppearance depends on.
			if ( null == activityElement )
				throw new System.ArgumentNullException( "activityElement" );

			this.activityElement = activityElement;
		}
		#endregion // Initialize

		#endregion // Methods

        #region Base Class Overrides

            #region BorderStyle
        /// <summary>
        /// Determines what the element's default border style is.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return UIElementBorderStyle.Solid;
            }
            set
            {
                throw new NotSupportedException();
            }
        } 
            #endregion // BorderStyle

            #region InitAppearance

        /// <summary>
        /// Used by derived classes to supply the AppearanceData
        /// </summary>
        /// <param name="appearance"><see cref="AppearanceData"/> object to be set with initial values</param>
        /// <param name="requestedProps">Flags to indicate which properties are required</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			// Only back and border colors are taken from the activity; every other requested
			// property is dropped before its appearance is resolved.
			requestedProps &= (AppearancePropFlags.BackColor | AppearancePropFlags.BorderColor);
					
			activityElement.InternalInitAppearance( ref appearance, ref requestedProps );
		}

		#endregion // InitAppearance

            #region Contains

        /// <summary>
        /// Grab handles only draw, so they ignore the mouse: a press on one reaches the activity's border under it.
        /// </summary>
        public override bool Contains( Point point, bool ignoreClipping )
        {
            return false;
        }

            #endregion // Contains

        #endregion // Base Class Overrides

		#region Internal Methods

		internal static Rectangle GetBounds( ActivityUIElementBase activityElement, bool start, int size )
		{
			if ( activityElement == null )
				return Rectangle.Empty;

			// No handle is shown on an end whose time lies outside the visible range.
			if ( ( start && !activityElement.StartTimeVisible ) || ( !start && !activityElement.EndTimeVisible ) )
				return Rectangle.Empty;

			Rectangle bounds = activityElement.Rect;
			// The handle is square, so it is dropped entirely when it is taller than the activity.
			if ( size > bounds.Height )
				return Rectangle.Empty;

			int middle = bounds.Top + bounds.Height / 2;
			int halfSize = size / 2;

			Rectangle resolved = bounds;
			// The handle is centered on the activity's edge. Example: size 7 gives halfSize 3; for
			// Left 100 the start handle's X is 97, and for Right 200 the end handle's X is 196,
			// because the last pixel column is Right - 1.
			resolved.X = start ? bounds.Left - halfSize : bounds.Right - 1 - halfSize;
			resolved.Y = middle - halfSize;
			resolved.Size = new Size( size, size );

			return resolved;
		}
		#endregion // Internal Methods
	}
}
