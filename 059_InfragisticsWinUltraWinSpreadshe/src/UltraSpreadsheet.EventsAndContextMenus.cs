/*
 * Wraps the control's internal implementation in public events, a touch-gesture consumer and a set
 * of lazily built context menus. Each public event hooks the matching implementation event only
 * while it has at least one handler. When that event fires, the internal arguments are converted
 * to the external type and raised through RaiseEvent with an UltraSpreadsheetEventIds value.
 * Gestures start in GetGestureInfo, which creates a SpreadsheetGestureManager when a touch lands
 * on a cell. IGestureConsumer.RaiseEvent then drives that manager until the gesture is cancelled
 * or OnGestureCompleted clears it. Context menus are built per area on first use, shown by
 * ShowContextMenu once edit mode ends, and have their items refreshed in contextMenu_Popup on
 * every opening.
 */
#region Using directives
using System;

using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel.Design;

using Infragistics.Win.UltraWinSpreadsheet.UIElements;
using Infragistics.Controls.Grids.Core;
using Infragistics.Win.IGControls;
using Infragistics.Win.Touch;
using Infragistics.Win.UltraWinScrollBar;

#endregion Using directives

namespace Infragistics.Win.UltraWinSpreadsheet
{
    /// <summary>
    /// Control used to display, edit and manage tabular data structures.
    /// </summary>
    public partial class UltraSpreadsheet : UltraControlBase
        , Portable.Runtime.IWidgetExternalObject
        , Infragistics.Shared.IUltraLicensedComponent
        , IGestureConsumer
        , ISpreadsheetView
    {
        #region Events

            #region EditModeValidationError

        /// <summary>
        /// Occurs when the validation process during exiting cell edit mode fails.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_EditModeValidationError")]
        public event EventHandler<SpreadsheetEditModeValidationErrorEventArgs> EditModeValidationError
        {
            // Keeps the previous handler list so the implementation event is hooked only when the
            // list goes from null to non-null; a second or third subscriber does not attach
            // OnEditModeValidationError again.
            add
            {
                var callback = this._editModeValidationError;
                this._editModeValidationError += value;
                if (this._editModeValidationError != null && callback == null)
                    this.Implementation.EditModeValidationError += this.OnEditModeValidationError;
            }
            // Unhooks only when the last handler leaves, i.e. the list goes from non-null to null;
            // removing a handler that was never added leaves the list as it was and touches
            // nothing else.
            remove
            {
                var callback = this._editModeValidationError;
                this._editModeValidationError -= value;
                if (this._editModeValidationError == null && callback != null)
                    this.Implementation.EditModeValidationError -= this.OnEditModeValidationError;
            }
        }

            #endregion //EditModeValidationError

            #region EditRangePasswordNeeded

        /// <summary>
        /// Bridges the implementation event to the public one: the internal args become the
        /// external type, base-class info is copied in, the virtual overload raises the event, and
        /// the values are copied back so the implementation reads what handlers set.
        /// </summary>
        private void OnEditRangePasswordNeeded(object sender, Infragistics.Controls.Grids.Core.SpreadsheetEditRangePasswordNeededEventArgs e)
        {
            SpreadsheetEditRangePasswordNeededEventArgs eArgs = (SpreadsheetEditRangePasswordNeededEventArgs)Portable.Runtime.WidgetUtilities.ToExternalObject(e);
            // Must run before the handlers, otherwise they would see the external object without
            // the internal values.
            eArgs.CopyFromInternalBaseClassInfo(e);

            this.OnEditRangePasswordNeeded(eArgs);

            // Runs after every handler has returned; without it a value supplied by a handler
            // would stay on the external object and never reach the implementation.
            eArgs.CopyToInternalBaseClassInfo(e);
        }

        /// <summary>
        /// Called when an <see cref="EditRangePasswordNeeded"/> event occurs.
        /// </summary>
        /// <param name="e"><see cref="SpreadsheetEditRangePasswordNeededEventArgs"/> passed to the event.</param>
        protected virtual void OnEditRangePasswordNeeded(SpreadsheetEditRangePasswordNeededEventArgs e)
        {
            // The lambda copies the field to a local before the null check, so a handler removed
            // between the check and the call cannot leave a null delegate to invoke.
            this.RaiseEvent(UltraSpreadsheetEventIds.EditRangePasswordNeeded, e, (tempArgs) =>
            {
                EventHandler<SpreadsheetEditRangePasswordNeededEventArgs> callback = this._editRangePasswordNeeded;
                if (callback != null)
                    callback(this, tempArgs);
            });
        }

        /// <summary>
        /// Occurs when a user tries to edit the value in a range protected by password.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_EditRangePasswordNeeded")]
        public event EventHandler<SpreadsheetEditRangePasswordNeededEventArgs> EditRangePasswordNeeded
        {
            // Same first-handler rule as the other events: OnEditRangePasswordNeeded is attached
            // to the implementation only when the first subscriber arrives.
            add
            {
                EventHandler<SpreadsheetEditRangePasswordNeededEventArgs> callback = this._editRangePasswordNeeded;
                this._editRangePasswordNeeded += value;
                if (this._editRangePasswordNeeded != null && callback == null)
                    this.Implementation.EditRangePasswordNeeded += this.OnEditRangePasswordNeeded;
            }
            // Detaches from the implementation once no subscribers remain, so the implementation
            // stops calling into this control for this event.
            remove
            {
                EventHandler<SpreadsheetEditRangePasswordNeededEventArgs> callback = this._editRangePasswordNeeded;
                this._editRangePasswordNeeded -= value;
                if (this._editRangePasswordNeeded == null && callback != null)
                    this.Implementation.EditRangePasswordNeeded -= this.OnEditRangePasswordNeeded;
            }
        }

            #endregion //EditRangePasswordNeeded

            #region HyperlinkExecuting

        /// <summary>
        /// Uses the same copy-in, raise, copy-back sequence as the password bridge, so changes
        /// handlers make to the hyperlink args reach the implementation's args after this returns.
        /// </summary>
        private void OnHyperlinkExecuting(object sender, Infragistics.Controls.Grids.Core.SpreadsheetHyperlinkExecutingEventArgs e)
        {
            SpreadsheetHyperlinkExecutingEventArgs eArgs = (SpreadsheetHyperlinkExecutingEventArgs)Portable.Runtime.WidgetUtilities.ToExternalObject(e);
            eArgs.CopyFromInternalBaseClassInfo(e);

            this.OnHyperlinkExecuting(eArgs);

            eArgs.CopyToInternalBaseClassInfo(e);
        }

        /// <summary>
        /// Raised when the value of the <see cref="SpreadsheetCell">cell</see> has the <see cref="SheetCell.Hyperlink"/>
        /// and it is being executed. The execution is performed when the cell is clicked or ALT+ENTER is pressed.
        /// </summary>
        /// <param name="e">An event containing information which action is executed and which cell has triggered it.</param>
        protected virtual void OnHyperlinkExecuting(SpreadsheetHyperlinkExecutingEventArgs e)
        {
            // Subscribers are called only from inside RaiseEvent, through the lambda, with the
            // event id identifying this event.
            this.RaiseEvent(UltraSpreadsheetEventIds.HyperlinkExecuting, e, (tempArgs) =>
            {
                EventHandler<SpreadsheetHyperlinkExecutingEventArgs> callback = this._hyperlinkExecuting;
                if (callback != null)
                    callback(this, tempArgs);
            });
        }

        /// <summary>
        /// Raised when the value of the <see cref="SpreadsheetCell">cell</see> has the <see cref="SheetCell.Hyperlink"/>
        /// and it is being executed. The execution is performed when the cell is clicked or ALT+ENTER is pressed.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_HyperlinkExecuting")]
        public event EventHandler<SpreadsheetHyperlinkExecutingEventArgs> HyperlinkExecuting
        {
            // Attaches OnHyperlinkExecuting to the implementation only when the handler list
            // changes from empty to non-empty.
            add
            {
                EventHandler<SpreadsheetHyperlinkExecutingEventArgs> callback = this._hyperlinkExecuting;
                this._hyperlinkExecuting += value;
                if (this._hyperlinkExecuting != null && callback == null)
                    this.Implementation.HyperlinkExecuting += this.OnHyperlinkExecuting;
            }
            // Removes the implementation hook only when this call empties the handler list.
            remove
            {
                EventHandler<SpreadsheetHyperlinkExecutingEventArgs> callback = this._hyperlinkExecuting;
                this._hyperlinkExecuting -= value;
                if (this._hyperlinkExecuting == null && callback != null)
                    this.Implementation.HyperlinkExecuting -= this.OnHyperlinkExecuting;
            }
        }

            #endregion //HyperlinkExecuting

            #region PerformedAction

        /// <summary>
        /// The implementation reports this as ActionExecuted with
        /// SpreadsheetCommandExecutedEventArgs; the converted object is cast to
        /// SpreadsheetPerformedActionEventArgs and forwarded, with no copy step before or after.
        /// </summary>
        private void OnActionExecuted(object sender, SpreadsheetCommandExecutedEventArgs e)
        {
            this.OnPerformedAction((SpreadsheetPerformedActionEventArgs)Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// Raised when the spreadsheet performs an action.
        /// </summary>
        /// <param name="e">An event containing information which action is executed and which cell has triggered it.</param>
        protected virtual void OnPerformedAction(SpreadsheetPerformedActionEventArgs e)
        {
            // Subscribers are reached through RaiseEvent with the PerformedAction id, reading the
            // handler field into a local before the null check.
            this.RaiseEvent(UltraSpreadsheetEventIds.PerformedAction, e, (tempArgs) =>
            {
                EventHandler<SpreadsheetPerformedActionEventArgs> callback = this._performedAction;
                if (callback != null)
                    callback(this, tempArgs);
            });
        }

        /// <summary>
        /// Raised when the spreadsheet performs an action.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_PerformedAction")]
        [Portable.Runtime.TSWidgetMemberName("ActionExecuted")]
        public event EventHandler<SpreadsheetPerformedActionEventArgs> PerformedAction
        {
            // The public PerformedAction event is backed by the implementation's ActionExecuted
            // event, the name also given by the TSWidgetMemberName attribute.
            add
            {
                EventHandler<SpreadsheetPerformedActionEventArgs> callback = this._performedAction;
                this._performedAction += value;
                if (this._performedAction != null && callback == null)
                    this.Implementation.ActionExecuted += this.OnActionExecuted;
            }
            // Unhooks ActionExecuted once the last PerformedAction handler is gone.
            remove
            {
                EventHandler<SpreadsheetPerformedActionEventArgs> callback = this._performedAction;
                this._performedAction -= value;
                if (this._performedAction == null && callback != null)
                    this.Implementation.ActionExecuted -= this.OnActionExecuted;
            }
        }

            #endregion //PerformedAction

            #region PerformingAction

        /// <summary>
        /// Pre-action bridge: copies info in, raises PerformingAction, then copies back, so values
        /// handlers set on the external args reach the implementation's
        /// SpreadsheetCommandExecutingEventArgs.
        /// </summary>
        private void OnActionExecuting(object sender, SpreadsheetCommandExecutingEventArgs e)
        {
            SpreadsheetPerformingActionEventArgs eArgs = (SpreadsheetPerformingActionEventArgs)Portable.Runtime.WidgetUtilities.ToExternalObject(e);
            eArgs.CopyFromInternalBaseClassInfo(e);

            this.OnPerformingAction(eArgs);

            eArgs.CopyToInternalBaseClassInfo(e);
        }

        /// <summary>
        /// Raised before the spreadsheet performs an action.
        /// </summary>
        /// <param name="e">An event containing information which action is requested by the user.</param>
        protected virtual void OnPerformingAction(SpreadsheetPerformingActionEventArgs e)
        {
            // Subscribers run inside RaiseEvent with the PerformingAction id.
            this.RaiseEvent(UltraSpreadsheetEventIds.PerformingAction, e, (tempArgs) =>
            {
                EventHandler<SpreadsheetPerformingActionEventArgs> callback = this._performingAction;
                if (callback != null)
                    callback(this, tempArgs);
            });
        }

        /// <summary>
        /// Raised before the spreadsheet performs an action.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_PerformingAction")]
        [Portable.Runtime.TSWidgetMemberName("ActionExecuting")]
        public event EventHandler<SpreadsheetPerformingActionEventArgs> PerformingAction
        {
            // PerformingAction is backed by the implementation's ActionExecuting event; only the
            // first subscriber causes the hook.
            add
            {
                EventHandler<SpreadsheetPerformingActionEventArgs> callback = this._performingAction;
                this._performingAction += value;
                if (this._performingAction != null && callback == null)
                    this.Implementation.ActionExecuting += this.OnActionExecuting;
            }
            // Drops the ActionExecuting hook when the list becomes null.
            remove
            {
                EventHandler<SpreadsheetPerformingActionEventArgs> callback = this._performingAction;
                this._performingAction -= value;
                if (this._performingAction == null && callback != null)
                    this.Implementation.ActionExecuting -= this.OnActionExecuting;
            }
        }

            #endregion //PerformingAction

            #region SelectionChanged

        /// <summary>
        /// Casts the converted selection args to the public type and forwards them; there is no
        /// copy step around this call.
        /// </summary>
        private void OnSelectionChanged(object sender, Infragistics.Controls.Grids.Core.SpreadsheetSelectionChangedEventArgs e)
        {
            this.OnSelectionChanged((SpreadsheetSelectionChangedEventArgs)Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// Occurs after the selection in the spreadsheet has changed.
        /// </summary>
        /// <param name="e">An event that contains information about the selection.</param>
        protected virtual void OnSelectionChanged(SpreadsheetSelectionChangedEventArgs e)
        {
            // Subscribers run inside RaiseEvent with the SelectionChanged id.
            this.RaiseEvent(UltraSpreadsheetEventIds.SelectionChanged, e, (tempArgs) =>
            {
                EventHandler<SpreadsheetSelectionChangedEventArgs> callback = this._selectionChanged;
                if (callback != null)
                    callback(this, tempArgs);
            });
        }

        /// <summary>
        /// Occurs after the selection in the spreadsheet has changed.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_SelectionChanged")]
        public event EventHandler<SpreadsheetSelectionChangedEventArgs> SelectionChanged
        {
            // Hooks the implementation's SelectionChanged on the first subscriber only.
            add
            {
                EventHandler<SpreadsheetSelectionChangedEventArgs> callback = this._selectionChanged;
                this._selectionChanged += value;
                if (this._selectionChanged != null && callback == null)
                    this.Implementation.SelectionChanged += this.OnSelectionChanged;
            }
            // Unhooks when the last subscriber leaves.
            remove
            {
                EventHandler<SpreadsheetSelectionChangedEventArgs> callback = this._selectionChanged;
                this._selectionChanged -= value;
                if (this._selectionChanged == null && callback != null)
                    this.Implementation.SelectionChanged -= this.OnSelectionChanged;
            }
        }

            #endregion //SelectionChanged

            #region UserPromptDisplaying

        /// <summary>
        /// Casts the converted prompt args to the public type and passes them to the virtual
        /// overload; no base-class info is copied here.
        /// </summary>
        private void OnUserPromptDisplaying(object sender, Infragistics.Controls.Grids.Core.SpreadsheetUserPromptDisplayingEventArgs e)
        {
            this.OnUserPromptDisplaying((SpreadsheetUserPromptDisplayingEventArgs)Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// Raised when a user prompt will be display, related for example to entering a bad value for a cell with data validation. 
        /// You can suppress it or provide different user input.
        /// </summary>
        /// <param name="e">An event containing information with the user prompt.</param>
        protected virtual void OnUserPromptDisplaying(SpreadsheetUserPromptDisplayingEventArgs e)
        {
            // Subscribers run inside RaiseEvent with the UserPromptDisplaying id.
            this.RaiseEvent(UltraSpreadsheetEventIds.UserPromptDisplaying, e, (tempArgs) =>
            {
                EventHandler<SpreadsheetUserPromptDisplayingEventArgs> callback = this._userPromptDisplaying;
                if (callback != null)
                    callback(this, tempArgs);
            });
        }

        /// <summary>
        /// Raised when a user prompt will be display, related for example to entering a bad value for a cell with data validation. 
        /// You can suppress it or provide different user input.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_UserPromptDisplaying")]
        public event EventHandler<SpreadsheetUserPromptDisplayingEventArgs> UserPromptDisplaying
        {
            // Hooks the implementation's UserPromptDisplaying on the first subscriber only.
            add
            {
                EventHandler<SpreadsheetUserPromptDisplayingEventArgs> callback = this._userPromptDisplaying;
                this._userPromptDisplaying += value;
                if (this._userPromptDisplaying != null && callback == null)
                    this.Implementation.UserPromptDisplaying += this.OnUserPromptDisplaying;
            }
            // Unhooks when the last subscriber leaves.
            remove
            {
                EventHandler<SpreadsheetUserPromptDisplayingEventArgs> callback = this._userPromptDisplaying;
                this._userPromptDisplaying -= value;
                if (this._userPromptDisplaying == null && callback != null)
                    this.Implementation.UserPromptDisplaying -= this.OnUserPromptDisplaying;
            }
        }

            #endregion //UserPromptDisplaying

            #region WorkbookDirtied

        /// <summary>
        /// Casts the converted dirtied args to the public type and forwards them unchanged.
        /// </summary>
        private void OnWorkbookDirtied(object sender, Infragistics.Controls.Grids.Core.SpreadsheetWorkbookDirtiedEventArgs e)
        {
            this.OnWorkbookDirtied((SpreadsheetWorkbookDirtiedEventArgs)Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// Raised when the content of the spreadsheet is changed in UI.
        /// </summary>
        /// <param name="e">An event that contains information about changes.</param>
        protected virtual void OnWorkbookDirtied(SpreadsheetWorkbookDirtiedEventArgs e)
        {
            // Subscribers run inside RaiseEvent with the WorkbookDirtied id.
            this.RaiseEvent(UltraSpreadsheetEventIds.WorkbookDirtied, e, (tempArgs) =>
            {
                EventHandler<SpreadsheetWorkbookDirtiedEventArgs> callback = this._workbookDirtied;
                if (callback != null)
                    callback(this, tempArgs);
            });
        }

        /// <summary>
        /// Raised when the content of the spreadsheet is changed in UI.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_WorkbookDirtied")]
        public event EventHandler<SpreadsheetWorkbookDirtiedEventArgs> WorkbookDirtied
        {
            // Hooks the implementation's WorkbookDirtied on the first subscriber only.
            add
            {
                EventHandler<SpreadsheetWorkbookDirtiedEventArgs> callback = this._workbookDirtied;
                this._workbookDirtied += value;
                if (this._workbookDirtied != null && callback == null)
                    this.Implementation.WorkbookDirtied += this.OnWorkbookDirtied;
            }
            // Unhooks when the last subscriber leaves.
            remove
            {
                EventHandler<SpreadsheetWorkbookDirtiedEventArgs> callback = this._workbookDirtied;
                this._workbookDirtied -= value;
                if (this._workbookDirtied == null && callback != null)
                    this.Implementation.WorkbookDirtied -= this.OnWorkbookDirtied;
            }
        }

        #endregion //WorkbookDirtied

        #endregion // Events

        #region Properties

        #region About
        /// <summary>
        /// Returns the about information collection for this control.
        /// </summary>
        [DesignOnly(true)]
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_About")]
        [LocalSR.LocalizedCategory("LC_Design")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ParenthesizePropertyName(true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object About
        {
            // This needs to be Object type, but we need a custom editor get
            // launched from the property window in the VS environment. 
            get { return null; }
        }
        #endregion //About

        /// <summary>
        /// Exposes the license field only through the explicit interface, so it does not appear
        /// among the control's public members.
        /// </summary>
        Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
        {
            get { return this.license; }
        } 
        #endregion //Properties

        #region IGestureConsumer Members

        /// <summary>
        /// Returns 1 whatever the item count, orientation or container, so the gesture layer treats
        /// every conversion as one scroll unit.
        /// </summary>
        int IGestureConsumer.ConvertItemsToScrollUnits(UIElement containerElement, System.Windows.Forms.Orientation orientation, int items)
        {
            return 1;
        }

        /// <summary>
        /// Likewise ignores the pixel distance and returns 1.
        /// </summary>
        int IGestureConsumer.ConvertPixelsToScrollUnits(UIElement containerElement, System.Windows.Forms.Orientation orientation, int pixels)
        {
            return 1;
        }

        /// <summary>
        /// Decides whether a touch at clientPos starts a gesture here: null declines, a GestureInfo
        /// with GestureModes.None claims the point without gestures, and a full GestureInfo over a
        /// cell also creates the manager that later events drive.
        /// </summary>
        GestureInfo IGestureConsumer.GetGestureInfo(Point clientPos)
        {
            // No gestures while hosted in a designer.
            if (this.IsDesignMode)
                return null;

            // A non-null manager means a gesture is already in progress, so a second one is
            // declined until OnGestureCompleted or a cancelled start clears it.
            if (this.SpreadsheetGestureManager != null)
                return null;

            // A cell hit yields SpreadsheetCellHitTestResult; any other non-null result, such as a
            // header, falls through both branches and returns null.
            SpreadsheetHitTestResult result = this.HitTest(clientPos);

            SpreadsheetCellHitTestResult cellResult = result as SpreadsheetCellHitTestResult;

            GestureInfo gestureInfo = null;

            UIElement rootUIElement = this.UIElement;

            // Only when the hit test finds nothing are the UI elements under the point examined.
            if (result == null)
            {
                // Walks from the deepest element at the point up through its parents to the root,
                // so a touch on any child of a scroll bar, splitter or tab item is still caught.
                for (UIElement element = rootUIElement.ElementFromPoint(clientPos); element != null; element = element.Parent)
                {
                    // A GestureInfo with no scroll bars and GestureModes.None claims the touch
                    // without enabling any gesture, leaving scroll bars to handle it.
                    if (element is ScrollBarUIElement)
                    {
                        gestureInfo = new GestureInfo(null, null, GestureModes.None, null);
                        return gestureInfo;
                    }
                    else if (element is NameBoxSplitterUIElement || element is TabAreaSplitterUIElement || element is TabItemUIElement)
                    {
                        // Splitters and sheet tabs are claimed the same way, with no gesture
                        // modes.
                        gestureInfo = new GestureInfo(null, null, GestureModes.None, null);
                        return gestureInfo;
                    }
                }
            }

            // For a cell, gestures scroll the pane that contains it.
            if (cellResult != null)
            {
                // Finds the pane element whose context is the hit-tested pane; its ancestor area
                // element owns the scroll bars.
                var paneElement = rootUIElement?.GetDescendant(typeof(SpreadsheetPaneUIElement), cellResult.Pane)
                    as SpreadsheetPaneUIElement;

                var spreadsheetAreaUIElement = paneElement.GetAncestor(typeof(SpreadsheetAreaUIElement)) as SpreadsheetAreaUIElement;

                ScrollBarUIElement scrollBarElement = null;
                // The column scroll region supplies the horizontal bar and the row scroll region
                // the vertical one; a missing bar leaves that ScrollBarInfo null.
                scrollBarElement = spreadsheetAreaUIElement.GetScrollBar(cellResult.Pane.ColumnScrollRegion.Implementation.ScrollInfo);
                var horizontalScrollBarInfo = scrollBarElement?.ScrollBarInfo;
                scrollBarElement = spreadsheetAreaUIElement.GetScrollBar(cellResult.Pane.RowScrollRegion.Implementation.ScrollInfo);
                var verticalScrollBarInfo = scrollBarElement?.ScrollBarInfo;

                // Cells accept panning, press-and-hold, tap and tap-as-right-click.
                GestureModes gestureMode =
                    GestureModes.Pan |
                    GestureModes.PanShortestScrollDistance |
                    GestureModes.PressAndHold |
                    GestureModes.Tap |
                    GestureModes.TapRightClick;

                gestureInfo = new GestureInfo(horizontalScrollBarInfo, verticalScrollBarInfo, gestureMode, paneElement);

                // Creating the manager here, with OnGestureCompleted as its callback, is what
                // makes later RaiseEvent calls route into it.
                this.SpreadsheetGestureManager = new SpreadsheetGestureManager(paneElement, this.OnGestureCompleted, false);
            }

            // Null when the hit test found something other than a cell, or nothing claimable under
            // the point.
            return gestureInfo;
        }

        /// <summary>
        /// Declines drag selection: both out values are null and false is returned for any modifier
        /// keys.
        /// </summary>
        bool IGestureConsumer.StartDragSelection(UIElement containerElement, Keys modifierKeys,
           out IEnumerable<Infragistics.Shared.ISelectableItem> initialSelection, out Type selectableItemType)
        {
            initialSelection = null;
            selectableItemType = null;

            return false;
        }

        /// <summary>
        /// Reports press-and-hold as supported at every point; when no manager exists, RaiseEvent
        /// hides the press-and-hold indicator instead.
        /// </summary>
        bool IGestureConsumer.SupportsPressAndHold(Point clientPos)
        {
            return true;
        }

        /// <summary>
        /// Panning is offered only inside a spreadsheet pane; for any other container no actions
        /// are returned.
        /// </summary>
        SupportedPanningActions IGestureConsumer.GetSupportedPanningActions(UIElement containerElement, Point clientPos)
        {
            var spreadsheetPaneUIElement = containerElement as SpreadsheetPaneUIElement;

            if(spreadsheetPaneUIElement is null)
            {
                // Zero is the empty set of SupportedPanningActions flags.
                return 0;
            }

            // Within a pane, both shortest-distance panning and time-based panning are allowed.
            return
                SupportedPanningActions.PanShortestScrollDistance |
                SupportedPanningActions.PanTime;
        }

        /// <summary>
        /// Returns false for every gesture.
        /// </summary>
        bool IGestureConsumer.PerformDefaultAction(GestureEventArgs eventArgs)
        {
            return false;
        }

        /// <summary>
        /// Raises the public gesture event first, then, if a gesture session exists, routes the
        /// args by type to the manager; each branch returns so that only one branch runs.
        /// </summary>
        void IGestureConsumer.RaiseEvent(GestureEventIds eventId, EventArgs args)
        {
            this.RaiseGestureEventInternal(eventId, args);

            if (this.SpreadsheetGestureManager != null)
            {
                // Status queries only set the press-and-hold delay to 500 and go no further.
                if (eventId == GestureEventIds.QueryStatus)
                {
                    GestureQueryStatusEventArgs queryArgs = args as GestureQueryStatusEventArgs;
                    queryArgs.PressAndHoldDelay = 500;

                    return;
                }

                // A cancelled start discards the manager, so the next touch can start a new
                // gesture in GetGestureInfo; otherwise the manager starts with the gesture type
                // and location.
                GestureStartingEventArgs startargs = args as GestureStartingEventArgs;
                if (null != startargs)
                {
                    if (startargs.Cancel)
                    {
                        this.SpreadsheetGestureManager = null;
                        return;
                    }

                    this.SpreadsheetGestureManager.Start(
                        startargs.Gesture,
                        startargs.Location);

                    return;
                }

                // Completion ends the manager; the property is cleared when the manager calls
                // OnGestureCompleted or when a start is cancelled.
                GestureCompletedEventArgs completedargs = args as GestureCompletedEventArgs;
                if (null != completedargs)
                {
                    this.SpreadsheetGestureManager.End();
                    return;
                }

                // Args that are not GestureEventArgs are ignored; the rest go to HandleGesture.
                GestureEventArgs gestureargs = args as GestureEventArgs;
                if (null == gestureargs)
                    return;

                this.SpreadsheetGestureManager.HandleGesture(gestureargs);
            }
            else
            {
                // Without a session, any press-and-hold args have ShowIndicator set to false;
                // other args are ignored by EnsurePressHoldIndicatorHidden.
                this.EnsurePressHoldIndicatorHidden(args as PressAndHoldGestureEventArgs);
            }
        }

        /// <summary>
        /// Reports the resolved setting rather than a stored flag.
        /// </summary>
        bool IGestureConsumer.GesturesEnabled
        {
            get { return this.GesturesEnabledResolved; }
        }

        /// <summary>
        /// Nothing is done here; gesture sessions begin in GetGestureInfo and on the
        /// GestureStarting args in RaiseEvent.
        /// </summary>
        void IGestureConsumer.StartGesture(Gesture gesture)
        {
        }

        /// <summary>
        /// Non-null while a gesture session is tracked; it gates both GetGestureInfo and the
        /// routing in RaiseEvent.
        /// </summary>
        private SpreadsheetGestureManager SpreadsheetGestureManager { get; set; }

        /// <summary>
        /// Given to the manager as its completion callback; clearing the property lets
        /// GetGestureInfo create a manager for the next touch.
        /// </summary>
        private void OnGestureCompleted()
        {
            this.SpreadsheetGestureManager = null;
        }

        /// <summary>
        /// Accepts null so callers can pass the result of an as-cast directly.
        /// </summary>
        private void EnsurePressHoldIndicatorHidden(PressAndHoldGestureEventArgs args)
        {
            if (args == null) return;
            args.ShowIndicator = false;
        }

        #endregion // IGestureConsumer Members   

        #region Private Methods

        #region AutoFilterMenu
        /// <summary>
        /// Built on first read, with its items taken from MenuBuilder's filter items; unlike the
        /// area menus it is not created by CreateContextMenu, so contextMenu_Popup is not attached
        /// to it.
        /// </summary>
        private AutoFilterContextMenu AutoFilterMenu
        {
            get
            {
                if (this.autoFilterMenu == null)
                {
                    this.autoFilterMenu = new AutoFilterContextMenu();
                    this.autoFilterMenu.Style = MenuStyle.Office2007;

                    this.autoFilterMenu.MenuItems.AddRange(this.MenuBuilder.CreateFilterMenuItems());
                }

                return this.autoFilterMenu;
            }
        }
        #endregion //AutoFilterMenu

        #region CellContextMenu
        /// <summary>
        /// Each area menu below is created once through CreateContextMenu and cached in its field;
        /// later reads return the same instance.
        /// </summary>
        private IGContextMenu CellContextMenu
        {
            get
            {
                if (this.cellContextMenu == null)
                    this.cellContextMenu = this.CreateContextMenu(SpreadsheetContextMenuArea.Cell);

                return this.cellContextMenu;
            }
        }
        #endregion //CellContextMenu

        #region CellDropDown
        /// <summary>
        /// Created on first read with this control as its owner and cached.
        /// </summary>
        private CellDropDownManager CellDropDown
        {
            get
            {
                if (this.cellDropDown == null)
                    this.cellDropDown = new CellDropDownManager(this);

                return this.cellDropDown;
            }
        }
        #endregion //CellDropDown

        #region ColumnContextMenu

        private IGContextMenu ColumnContextMenu
        {
            get
            {
                if (this.columnContextMenu == null)
                    this.columnContextMenu = this.CreateContextMenu(SpreadsheetContextMenuArea.Column);

                return this.columnContextMenu;
            }
        }
        #endregion //ColumnContextMenu

        #region FormulaTextBoxContextMenu

        /// <summary>
        /// Internal so the formula bar editor can use it; contextMenu_Popup identifies this menu by
        /// reference.
        /// </summary>
        internal IGContextMenu FormulaTextBoxContextMenu
        {
            get
            {
                if (this.formulaTextBoxContextMenu == null)
                    this.formulaTextBoxContextMenu = this.CreateContextMenu(SpreadsheetContextMenuArea.FormulaBarEditor);

                return this.formulaTextBoxContextMenu;
            }
        }
        #endregion //FormulaTextBoxContextMenu

        #region InPlaceEditorContextMenu

        /// <summary>
        /// Internal for the in-place editor; contextMenu_Popup also identifies this menu by
        /// reference.
        /// </summary>
        internal IGContextMenu InPlaceEditorContextMenu
        {
            get
            {
                if (this.inPlaceEditorContextMenu == null)
                    this.inPlaceEditorContextMenu = this.CreateContextMenu(SpreadsheetContextMenuArea.InPlaceEditor);

                return this.inPlaceEditorContextMenu;
            }
        }
        #endregion //InPlaceEditorContextMenu

        #region MenuBuilder
        /// <summary>
        /// Created on first read; CreateContextMenu fills the same field directly, so both paths
        /// share one builder.
        /// </summary>
        private IGContextMenuBuilder MenuBuilder
        {
            get
            {
                if (this.menuBuilder == null)
                    this.menuBuilder = new IGContextMenuBuilder(this);

                return this.menuBuilder;
            }
        }
        #endregion //MenuBuilder

        #region RowContextMenu
        private IGContextMenu RowContextMenu
        {
            get
            {
                if (this.rowContextMenu == null)
                    this.rowContextMenu = this.CreateContextMenu(SpreadsheetContextMenuArea.Row);

                return this.rowContextMenu;
            }
        }
        #endregion //RowContextMenu

        #region SelectAllContextMenu
        private IGContextMenu SelectAllContextMenu
        {
            get
            {
                if (this.selectAllContextMenu == null)
                    this.selectAllContextMenu = this.CreateContextMenu(SpreadsheetContextMenuArea.SelectAllButton);

                return this.selectAllContextMenu;
            }
        }
        #endregion //SelectAllContextMenu

        #region TabContextMenu
        private IGContextMenu TabContextMenu
        {
            get
            {
                if (this.tabContextMenu == null)
                    this.tabContextMenu = this.CreateContextMenu(SpreadsheetContextMenuArea.Tab);

                return this.tabContextMenu;
            }
        }
        #endregion //TabContextMenu

        #region TableCellContextMenu
        private IGContextMenu TableCellContextMenu
        {
            get
            {
                if (this.tableCellContextMenu == null)
                    this.tableCellContextMenu = this.CreateContextMenu(SpreadsheetContextMenuArea.TableCell);

                return this.tableCellContextMenu;
            }
        }
        #endregion //TableCellContextMenu

        /// <summary>
        /// Builds an Office2007-style menu for one area, wires contextMenu_Popup, and fills it with
        /// the builder's items for that area.
        /// </summary>
        private IGContextMenu CreateContextMenu(SpreadsheetContextMenuArea area)
        {
            // The field is set here rather than through MenuBuilder, and contextMenu_Popup later
            // reads the field directly, relying on this step.
            if (this.menuBuilder == null)
                this.menuBuilder = new IGContextMenuBuilder(this);

            IGContextMenu contextMenu = new IGContextMenu();

            // Attached to every area menu so items are refreshed each time it opens.
            contextMenu.Popup += new EventHandler(contextMenu_Popup);

            contextMenu.Style = MenuStyle.Office2007;

            // The control's area enum is cast by value to the core enum, so both enums must keep
            // matching numeric values.
            MenuItem[] menuItems = this.menuBuilder.CreateMenuItems((Infragistics.Controls.Grids.Core.SpreadsheetContextMenuArea)area);

            foreach (MenuItem mi in menuItems)
                contextMenu.MenuItems.Add(mi);

            return contextMenu;
        }

        /// <summary>
        /// Converts a fractional point with Point.Ceiling, rounding each coordinate up: (10.2, 4.0)
        /// becomes (11, 4).
        /// </summary>
        private bool ShowContextMenu(SpreadsheetContextMenuArea spreadsheetContextMenuArea,
            IGContextMenu contextMenu, UIElement element, PointF relativePoint)
        {
            return this.ShowContextMenu(spreadsheetContextMenuArea, contextMenu, element, Point.Ceiling(relativePoint));
        }

        /// <summary>
        /// Returns false without showing anything when edit mode cannot be left; otherwise raises
        /// the opening notification and shows the menu.
        /// </summary>
        private bool ShowContextMenu(SpreadsheetContextMenuArea spreadsheetContextMenuArea,
            IGContextMenu contextMenu, UIElement element, Point relativePoint)
        {
            // The menu opens only after the current edit has been committed.
            if (this.Implementation.TryExitEditMode(true) == false)
                return false;

            // Raised before Show, so the menu reflects changes made during the notification.
            this.OnContextMenuOpening(contextMenu, spreadsheetContextMenuArea, element);

            // The relative point is offset from the element's top-left in control coordinates: an
            // element at (100, 40) with relative (5, 8) shows the menu at (105, 48).
            Point absPoint = element.Rect.Location;
            absPoint.Offset(relativePoint);

            contextMenu.Show(this, absPoint);

            return true;
        }

        /// <summary>
        /// Runs on every opening of an area menu: raises the opening notification for the two
        /// editor menus, then refreshes item state and separators.
        /// </summary>
        private void contextMenu_Popup(object sender, EventArgs e)
        {
            ContextMenu contextMenu = sender as ContextMenu;

            // Area menus shown by ShowContextMenu already raised OnContextMenuOpening; these two
            // editor menus raise it here, without an element. Reading either property creates that
            // menu if it does not exist yet.
            if (object.ReferenceEquals(contextMenu, this.InPlaceEditorContextMenu))
                this.OnContextMenuOpening(contextMenu as IGContextMenu, SpreadsheetContextMenuArea.InPlaceEditor, null);
            else if (object.ReferenceEquals(contextMenu, this.FormulaTextBoxContextMenu))
                this.OnContextMenuOpening(contextMenu as IGContextMenu, SpreadsheetContextMenuArea.FormulaBarEditor, null);

            // Item state is recomputed on every opening, then separators are rechecked against the
            // items now visible.
            this.menuBuilder.InitializeItems(contextMenu.MenuItems.OfType<MenuItem>());
            this.menuBuilder.VerifyMenuSeparatorVisibility(contextMenu.MenuItems.OfType<MenuItem>());
        } 
        #endregion // Private Methods

        /// <summary>
        /// Returns SpreadsheetUtilities.NullBool for every command, ignoring the parameter and
        /// source element.
        /// </summary>
        Nullable<bool> ISpreadsheetView.BeforeExecuteCommand(Infragistics.Controls.Grids.Core.SpreadsheetCommandType command, object commandParameter, object sourceElement)
        {
            return Infragistics.Controls.Grids.Core.SpreadsheetUtilities.NullBool;
        }

    }
}
