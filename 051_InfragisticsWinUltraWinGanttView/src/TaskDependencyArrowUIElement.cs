using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Imaging;
using Infragistics.Shared;
using Infragistics.Win.UltraWinScrollBar;

using Infragistics.Win;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinGanttView.UIElements
{
    /// <summary>
    /// TaskDependencyArrowUIElement
    /// </summary>
    public class TaskDependencyArrowUIElement : TaskDependencyUIElementBase
    {
        internal static readonly Size ArrowSize = new Size(8, 9);
        /// <summary>
        /// TaskDependencyArrowUIElement.ElementSize
        /// </summary>
        public static readonly Size ElementSize = ArrowSize;
        private const int ShaftWidth = 3;
        private const int ArrowWidth = 5;

        #region Constructors

        /// <summary>
        /// Initializes a new <see cref="TaskDependencyArrowUIElement"/> as a child of the specified
        /// <see cref="TaskAreaUIElement"/> for the specified predecessor, dependent and dependency type.
        /// </summary>
        /// <param name="parent">The parent ui element</param>
        /// <param name="predecessor">The predecessor</param>
        /// <param name="dependent">The dependent</param>
        /// <param name="dependencyType">The dependency type</param>
        public TaskDependencyArrowUIElement(TaskAreaUIElement parent, Task predecessor, Task dependent, TaskDependencyType dependencyType)
            : base(parent, predecessor, dependent, dependencyType)
        {
        }

        #endregion // Constructors

        #region Base Class Overrides

        #region Element

        internal override TaskElement Element
        {
            get
            {
                // FinishToFinish and StartToFinish links end at the dependent's finish and point
                // left; every other type, including any new enum value, points right.
                switch (this.DependencyType)
                {
                		case TaskDependencyType.FinishToFinish: 
                		case TaskDependencyType.StartToFinish:
                        return TaskElement.LinkArrowLeft;
                    default:
                        return TaskElement.LinkArrowRight;
                }
            }
        }

        #endregion // Element

        #region PositionChildElements

        /// <summary>
        /// Positions the child elements.
        /// </summary>
        protected override void PositionChildElements()
        {
            UltraGanttView ganttView = this.GanttView;
            if (ganttView == null)
                return;

            Rectangle rect = this.RectInsideBorders;
            UIElementsCollection childElements = this.ChildElements;

            // Clearing the cached collection before repositioning means the image child is only
            // kept when an image resolves below; otherwise the element ends up with no children.
            this.childElementsCollection = null;

            // get the image first. if there is no image, then don't create
            //
            AppearanceData appearance = new AppearanceData();
            // Only the image is requested, so the appearance resolution does the minimum work
            // needed to decide whether an image child is required.
            AppearancePropFlags requestProps = AppearancePropFlags.Image;

            this.InitAppearance(ref appearance, ref requestProps);

            Image image = appearance.Image as Image;
            if (null != image)
                TaskConstituentUIElementBase.PositionImageElement(this, image, rect, childElements, null);
        }

        #endregion // PositionChildElements

        #region InitAppearance

        /// <summary>
        /// Initializes the appearance from appropriate theme component.
        /// </summary>		
        protected override void InitAppearance(ref AppearanceData appearance,
            ref AppearancePropFlags requestedProps)
        {
            UltraGanttView ganttView = this.GanttView;
            if (ganttView == null)
                return;

            TaskDependencyType dependencyType = this.DependencyType;
            TaskElement element = this.Element;
            Task dependent = this.Dependent;
			GanttViewTaskState taskState = ganttView.GetTaskState(dependent);
            // The appearance depends on the dependent task and its current state, so the arrow's
            // look follows the task it points into rather than the predecessor.
            ganttView.AppearanceManager.ResolveLinkElementAppearance(dependent, element, taskState, ref appearance, ref requestedProps);
        }
        #endregion // InitAppearance

        #region DrawForeground

        /// <summary>
        /// DrawForeground
        /// </summary>
        /// <param name="drawParams">Parameter containing the details required to draw</param>
        protected override void DrawForeground( ref UIElementDrawParams drawParams )
        {
			// If an Image was specified in the applied appearance use the Image drawing on the base class
			//
			if ( drawParams.AppearanceData.Image is Image )
			{
				// An image replaces the drawn arrow entirely, so none of the path drawing below
				// runs when an image is present.
				base.DrawForeground( ref drawParams );
				return;
			}

            Rectangle rect = this.Rect;
            Color foreColor = drawParams.AppearanceData.ForeColor;
            Color borderColor = drawParams.AppearanceData.BorderColor;
            Graphics gr = drawParams.Graphics;

            TaskDependencyType dependencyType = this.DependencyType;
            // This must agree with the Element property: the two types treated here as
            // left-to-right are exactly those that map to LinkArrowRight.
            bool isLeftToRight = 
                dependencyType == TaskDependencyType.StartToStart ||
                dependencyType == TaskDependencyType.FinishToStart;

            Point deadCenter = TaskDrawingUtilities.GetDeadCenter(rect);
            // This is the ShaftWidth constant; the shaft plus the triangle fill the element's
            // width, so with the 8-pixel ArrowSize the triangle gets 5 pixels, which matches
            // ArrowWidth.
            int shaftWidth = ShaftWidth;	
			SmoothingMode origSmoothingMode = gr.SmoothingMode;

            // The triangle is placed on the side away from the shaft: shifted right by the shaft
            // width when pointing right, and left in place when pointing left.
            Rectangle arrowRect = rect;
            if (isLeftToRight)
                arrowRect.X += shaftWidth;
            arrowRect.Width -= shaftWidth;

            // The smoothing mode is changed on a shared Graphics, so it is restored in finally
            // even if drawing throws.
            try
            {
                gr.SmoothingMode = SmoothingMode.AntiAlias;
                Pen pen = drawParams.GetPen(DrawCache.PenType.Border, borderColor);
                Brush brush = drawParams.TextBrush;

                using (GraphicsPath gp = new GraphicsPath())
                {
                    if (isLeftToRight)
                    {
                        // The tip sits at the right edge on the vertical centre; for example, a
                        // rect at Y=0 with height 9 puts the tip at Y=4.
                        gp.AddLine(arrowRect.X, arrowRect.Y, arrowRect.Right, deadCenter.Y);
                        gp.AddLine(arrowRect.Right, deadCenter.Y, arrowRect.X, arrowRect.Bottom);
                        gp.AddLine(arrowRect.X, arrowRect.Bottom, arrowRect.X, arrowRect.Y);
                    }
                    else
                    {
                        gp.AddLine(arrowRect.X, deadCenter.Y, arrowRect.Right, arrowRect.Y);
                        gp.AddLine(arrowRect.Right, arrowRect.Y, arrowRect.Right, arrowRect.Bottom);
                        gp.AddLine(arrowRect.Right, arrowRect.Bottom, arrowRect.X, deadCenter.Y);
                    }

                    // Filling first and then stroking keeps the border on top of the fill.
                    gr.FillPath(brush, gp);
                    gr.DrawPath(pen, gp);

                    if (isLeftToRight)
                    {
						// The shaft runs from the element's left edge to the base of the triangle,
						// joining the link line to the arrow.
						gr.DrawLine( pen, rect.Left, deadCenter.Y, rect.Left + shaftWidth, deadCenter.Y );
					}
                    else
                    {
                        gr.DrawLine(pen, arrowRect.Right, deadCenter.Y, arrowRect.Right + shaftWidth, deadCenter.Y);
                    }
                }
            }
            finally
            {
                gr.SmoothingMode = origSmoothingMode;
            }
        }
        #endregion // DrawForeground

        #region UIRole
		/// <summary>
		/// Returns the <see cref="Infragistics.Win.AppStyling.UIRole"/> of the <see cref="TaskDependencyArrowUIElement"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		///	Returns <b>null</b> if the element type doesn't have a mapping to a <see cref="UltraGanttViewRole"/>.
		/// </para>
		/// </remarks>
		public override UIRole UIRole
		{
			get
			{
				UltraGanttView ganttView = this.GanttView;
				// GanttView is not null-checked here, unlike the other members, so this getter
				// assumes the element is attached to a view.
				UltraGanttViewRole componentRole = ganttView.ComponentRole as UltraGanttViewRole;

				// If the componentRole is null, there is no point in moving foward.
				if ( componentRole == null )
					return base.UIRole;

				TaskElement element = this.Element;
				GanttViewApplicationStylingRole? roleId = GanttViewAppearanceManager.RoleIdFromElement(element);

				// A null role (as opposed to the base role) tells the styling system that this
				// element has no mapping.
				if (false == roleId.HasValue)
					return null;

				return componentRole.GetRole(roleId.Value);
			}
		}
		#endregion // UIRole
        #endregion // Base Class Overrides
    }
}
