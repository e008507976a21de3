/*
 * Exposes the spreadsheet's inner Implementation to WinForms callers. Property-change
 * notifications from the Implementation are forwarded under matching PropertyIds, and each
 * Implementation event is re-raised as a public event after its internal args are converted to the
 * external arg type. All raising, including the mouse and gesture overrides, goes through
 * RaiseEvent, which asks EventManager whether the event id is enabled and keeps the in-progress
 * count balanced even if a handler throws. Each public event declared here subscribes this control
 * to the matching Implementation event only while it has at least one handler of its own. Reset
 * restores the listed properties first, then appearance, workbook and undo state through
 * ResetInternal, and the Show...Dialog methods pass straight through to the Implementation.
 */
namespace Infragistics.Win.UltraWinSpreadsheet
{
    using Infragistics.Controls.Grids.Core;
    using Infragistics.Portable.Runtime;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.FormattedLinkLabel;
    using Infragistics.Win.Touch;
    using System;
    using System.ComponentModel;

    public partial class UltraSpreadsheet : UltraControlBase, IWidgetExternalObject, IUltraLicensedComponent, IGestureConsumer, ISpreadsheetView, ISupportInitialize, IImageListProvider, IIMEHostControl
    {
        /// <summary>
        /// Turns a property name raised by the inner implementation into this control's own
        /// PropertyIds value and announces it through NotifyPropChange, so listeners of the control
        /// see the change under its own ids. Matching is by exact, case-sensitive string; a name
        /// not listed, such as "Workbook", falls through the switch and raises nothing.
        /// </summary>
        private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;
            // A null or empty name is skipped. Under the PropertyChangedEventArgs convention an
            // empty name means every property changed, and that case is not forwarded here.
            if (!string.IsNullOrEmpty(propertyName))
            {
                // Example: a PropertyName of "ZoomLevel" selects the last case and calls
                // NotifyPropChange(PropertyIds.ZoomLevel); "zoomLevel" would match no case.
                switch (propertyName)
                {
                    // Each case forwards the id of the same name. A new Implementation property
                    // reaches listeners of this control only once a case for it is added here.
                    case "ActiveCell":
                        base.NotifyPropChange(PropertyIds.ActiveCell);
                        break;
                    case "ActivePane":
                        base.NotifyPropChange(PropertyIds.ActivePane);
                        break;
                    case "ActiveSelection":
                        base.NotifyPropChange(PropertyIds.ActiveSelection);
                        break;
                    case "ActiveSelectionCellRangeFormat":
                        base.NotifyPropChange(PropertyIds.ActiveSelectionCellRangeFormat);
                        break;
                    case "ActiveTable":
                        base.NotifyPropChange(PropertyIds.ActiveTable);
                        break;
                    case "ActiveWorksheet":
                        base.NotifyPropChange(PropertyIds.ActiveWorksheet);
                        break;
                    case "AllowAddWorksheet":
                        base.NotifyPropChange(PropertyIds.AllowAddWorksheet);
                        break;
                    case "AllowDeleteWorksheet":
                        base.NotifyPropChange(PropertyIds.AllowDeleteWorksheet);
                        break;
                    case "AreGridlinesVisible":
                        base.NotifyPropChange(PropertyIds.AreGridlinesVisible);
                        break;
                    case "AreHeadersVisible":
                        base.NotifyPropChange(PropertyIds.AreHeadersVisible);
                        break;
                    case "CellEditMode":
                        base.NotifyPropChange(PropertyIds.CellEditMode);
                        break;
                    case "ChartAdapter":
                        base.NotifyPropChange(PropertyIds.ChartAdapter);
                        break;
                    case "EnterKeyNavigationDirection":
                        base.NotifyPropChange(PropertyIds.EnterKeyNavigationDirection);
                        break;
                    case "FixedDecimalPlaceCount":
                        base.NotifyPropChange(PropertyIds.FixedDecimalPlaceCount);
                        break;
                    case "IsEnterKeyNavigationEnabled":
                        base.NotifyPropChange(PropertyIds.IsEnterKeyNavigationEnabled);
                        break;
                    case "IsFixedDecimalEnabled":
                        base.NotifyPropChange(PropertyIds.IsFixedDecimalEnabled);
                        break;
                    // IsInEditMode, IsRenamingWorksheet and the active pane, selection and table
                    // names are forwarded here, though Reset below has no reset call for them.
                    case "IsInEditMode":
                        base.NotifyPropChange(PropertyIds.IsInEditMode);
                        break;
                    case "IsInEndMode":
                        base.NotifyPropChange(PropertyIds.IsInEndMode);
                        break;
                    case "IsRenamingWorksheet":
                        base.NotifyPropChange(PropertyIds.IsRenamingWorksheet);
                        break;
                    case "IsUndoEnabled":
                        base.NotifyPropChange(PropertyIds.IsUndoEnabled);
                        break;
                    case "SelectedWorksheets":
                        base.NotifyPropChange(PropertyIds.SelectedWorksheets);
                        break;
                    case "SelectionMode":
                        base.NotifyPropChange(PropertyIds.SelectionMode);
                        break;
                    case "ValidationInputMessagePosition":
                        base.NotifyPropChange(PropertyIds.ValidationInputMessagePosition);
                        break;
                    case "ZoomLevel":
                        base.NotifyPropChange(PropertyIds.ZoomLevel);
                        break;
                }
            }
        }

        /// <summary>
        /// Raising goes through RaiseEvent, so the base OnMouseEnterElement runs only while
        /// MouseEnterElement is enabled in EventManager. When that id is disabled, the base call
        /// and anything it does are skipped entirely.
        /// </summary>
        protected override void OnMouseEnterElement(UIElementEventArgs e)
        {
            this.RaiseEvent<UIElementEventArgs>(UltraSpreadsheetEventIds.MouseEnterElement, e, tempArgs => base.OnMouseEnterElement(tempArgs));
        }

        /// <summary>
        /// Same pattern as mouse enter, keyed on MouseLeaveElement, so either of the two can be
        /// suppressed on its own.
        /// </summary>
        protected override void OnMouseLeaveElement(UIElementEventArgs e)
        {
            this.RaiseEvent<UIElementEventArgs>(UltraSpreadsheetEventIds.MouseLeaveElement, e, tempArgs => base.OnMouseLeaveElement(tempArgs));
        }

        /// <summary>
        /// Each gesture override uses its own event id. One gesture, for example pan, can therefore
        /// be disabled in EventManager without affecting press-and-hold, rotate, zoom or the
        /// others.
        /// </summary>
        protected override void OnPanGesture(PanGestureEventArgs e)
        {
            this.RaiseEvent<PanGestureEventArgs>(UltraSpreadsheetEventIds.PanGesture, e, tempArgs => base.OnPanGesture(tempArgs));
        }

        protected override void OnPressAndHoldGesture(PressAndHoldGestureEventArgs e)
        {
            this.RaiseEvent<PressAndHoldGestureEventArgs>(UltraSpreadsheetEventIds.PressAndHoldGesture, e, tempArgs => base.OnPressAndHoldGesture(tempArgs));
        }

        protected override void OnPressAndTapGesture(PressAndTapGestureEventArgs e)
        {
            this.RaiseEvent<PressAndTapGestureEventArgs>(UltraSpreadsheetEventIds.PressAndTapGesture, e, tempArgs => base.OnPressAndTapGesture(tempArgs));
        }

        protected override void OnRotateGesture(RotateGestureEventArgs e)
        {
            this.RaiseEvent<RotateGestureEventArgs>(UltraSpreadsheetEventIds.RotateGesture, e, tempArgs => base.OnRotateGesture(tempArgs));
        }

        protected override void OnTwoFingerTapGesture(TwoFingerTapGestureEventArgs e)
        {
            this.RaiseEvent<TwoFingerTapGestureEventArgs>(UltraSpreadsheetEventIds.TwoFingerTapGesture, e, tempArgs => base.OnTwoFingerTapGesture(tempArgs));
        }

        /// <summary>
        /// With ZoomGesture disabled, base.OnZoomGesture is never reached, so a zoom gesture has no
        /// effect through this path.
        /// </summary>
        protected override void OnZoomGesture(ZoomGestureEventArgs e)
        {
            this.RaiseEvent<ZoomGestureEventArgs>(UltraSpreadsheetEventIds.ZoomGesture, e, tempArgs => base.OnZoomGesture(tempArgs));
        }

        /// <summary>
        /// Central gate for every event raised by this class. It calls raiseEvent(args) only when
        /// EventManager reports eventId as enabled, and it brackets the call with an in-progress
        /// increment and decrement for that id.
        /// </summary>
        private void RaiseEvent<TArgs>(UltraSpreadsheetEventIds eventId, TArgs args, Action<TArgs> raiseEvent)
        {
            // When the id is disabled the method returns at once. The callback is not invoked and
            // args is left untouched, so callers such as the EditModeEntering bridge copy back
            // unchanged values.
            if (EventManager.IsEnabled(eventId))
            {
                try
                {
                    // The count is raised inside the try, and the matching decrement is in the
                    // finally. A handler that throws therefore still leaves the count back at its
                    // starting value, and the exception then reaches the caller.
                    EventManager.IncrementInProgress(eventId);
                    raiseEvent(args);
                }
                finally
                {
                    // Runs on both the normal and the exceptional path, which keeps increments and
                    // decrements paired one for one per call.
                    EventManager.DecrementInProgress(eventId);
                }
            }
        }

        /// <summary>
        /// Restores the public properties to their defaults one by one, then calls ResetInternal
        /// for appearance, look, image, gesture, border, workbook and undo state. Overrides that
        /// add properties should call this base method so the full set is still reset.
        /// </summary>
        public virtual void Reset()
        {
            this.ResetActiveCell();
            this.ResetActiveWorksheet();
            this.ResetAllowAddWorksheet();
            this.ResetAllowDeleteWorksheet();
            this.ResetAreGridlinesVisible();
            this.ResetAreHeadersVisible();
            this.ResetChartAdapter();
            this.ResetEnterKeyNavigationDirection();
            this.ResetFixedDecimalPlaceCount();
            this.ResetIsEnterKeyNavigationEnabled();
            this.ResetIsFixedDecimalEnabled();
            this.ResetIsInEndMode();
            this.ResetIsUndoEnabled();
            this.ResetSelectedWorksheets();
            this.ResetSelectionMode();
            this.ResetValidationInputMessagePosition();
            this.ResetZoomLevel();
            // ResetInternal runs last, after all the property resets listed above.
            this.ResetInternal();
        }

        /// <summary>
        /// Resets the non-property state in the order written: image transparent color,
        /// appearances, scroll bar and spreadsheet looks, formula bar, image list, gestures and
        /// border, and finally the workbook and then the undo manager.
        /// </summary>
        private void ResetInternal()
        {
            this.ResetImageTransparentColor();
            this.ResetAppearances();
            this.ResetAppearance();
            this.ResetScrollBarLook();
            this.ResetSpreadsheetLook();
            this.ResetFormulaBar();
            this.ResetImageList();
            this.ResetGesturesEnabled();
            this.ResetBorderStyle();
            this.ResetWorkbook();
            this.ResetUndoManager();
        }

        /// <summary>
        /// The option is converted to the core enum by a plain cast. A C# enum cast keeps the
        /// underlying number, so Custom maps to whichever core member has the same numeric value,
        /// and the two enums must keep matching values. Callers that omit the option get Custom.
        /// </summary>
        public void ShowFilterDialogForTable(Infragistics.Documents.Excel.WorksheetTableColumn worksheetTableColumn, SpreadsheetFilterDialogOption spreadsheetFilterDialogOption = SpreadsheetFilterDialogOption.Custom)
        {
            this.Implementation.ShowFilterDialogForTable(worksheetTableColumn, (Infragistics.Controls.Grids.Core.Dialogs.SpreadsheetFilterDialogOption) spreadsheetFilterDialogOption);
        }

        /// <summary>
        /// relativeColumnIndex is passed on unchanged with no range check here, and the option is
        /// cast by underlying value as in the table overload.
        /// </summary>
        public void ShowFilterDialogForWorksheet(int relativeColumnIndex, SpreadsheetFilterDialogOption spreadsheetFilterDialogOption = SpreadsheetFilterDialogOption.Custom)
        {
            this.Implementation.ShowFilterDialogForWorksheet(relativeColumnIndex, (Infragistics.Controls.Grids.Core.Dialogs.SpreadsheetFilterDialogOption) spreadsheetFilterDialogOption);
        }

        /// <summary>
        /// Pass-through with no conversion; the column object is handed to the Implementation as
        /// given.
        /// </summary>
        public void ShowTopOrBottomDialogForTable(Infragistics.Documents.Excel.WorksheetTableColumn worksheetTableColumn)
        {
            this.Implementation.ShowTopOrBottomDialogForTable(worksheetTableColumn);
        }

        /// <summary>
        /// Pass-through; the index is not validated here.
        /// </summary>
        public void ShowTopOrBottomDialogForWorksheet(int relativeColumnIndex)
        {
            this.Implementation.ShowTopOrBottomDialogForWorksheet(relativeColumnIndex);
        }

        /// <summary>
        /// Bridge subscribed to the Implementation's event by the ActiveCellChanged accessor. It
        /// converts the internal args with WidgetUtilities.ToExternalObject and casts the result;
        /// if the object returned is not of the external type, the cast throws
        /// InvalidCastException.
        /// </summary>
        private void OnActiveCellChanged(object sender, Infragistics.Controls.Grids.Core.SpreadsheetActiveCellChangedEventArgs e)
        {
            this.OnActiveCellChanged((SpreadsheetActiveCellChangedEventArgs) WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// Override point for derived controls. The handler field is copied into a local before the
        /// null check, so a handler removed on another thread between the check and the call cannot
        /// cause a NullReferenceException.
        /// </summary>
        protected virtual void OnActiveCellChanged(SpreadsheetActiveCellChangedEventArgs e)
        {
            this.RaiseEvent<SpreadsheetActiveCellChangedEventArgs>(UltraSpreadsheetEventIds.ActiveCellChanged, e, delegate (SpreadsheetActiveCellChangedEventArgs tempArgs) {
                EventHandler<SpreadsheetActiveCellChangedEventArgs> activeCellChangedHandler = this._activeCellChanged;
                if (activeCellChangedHandler != null)
                {
                    activeCellChangedHandler(this, tempArgs);
                }
            });
        }

        /// <summary>
        /// The accessors attach this control to the Implementation lazily. On the first add the
        /// earlier value is null and the new value is not, so exactly one subscription is made. A
        /// second add sees a non-null earlier value and makes none, so each Implementation event
        /// calls the bridge once. Adding null leaves the field null, so nothing is subscribed.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_ActiveCellChanged")]
        public event EventHandler<SpreadsheetActiveCellChangedEventArgs> ActiveCellChanged
        {
            add
            {
                EventHandler<SpreadsheetActiveCellChangedEventArgs> activeCellChangedHandler = this._activeCellChanged;
                this._activeCellChanged += value;
                if ((this._activeCellChanged != null) && (activeCellChangedHandler == null))
                {
                    // A new delegate instance is created here, and a separate one is created again
                    // for removal. Removal still works because delegate equality compares the
                    // target and the method.
                    this.Implementation.ActiveCellChanged += new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetActiveCellChangedEventArgs>(this.OnActiveCellChanged);
                }
            }
            remove
            {
                EventHandler<SpreadsheetActiveCellChangedEventArgs> activeCellChangedHandler = this._activeCellChanged;
                this._activeCellChanged -= value;
                // Unsubscribes only when this remove took the field from non-null to null, that
                // is, when the last handler left. Removing a handler that was never added leaves
                // the field as it was and changes nothing.
                if ((this._activeCellChanged == null) && (activeCellChangedHandler != null))
                {
                    this.Implementation.ActiveCellChanged -= new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetActiveCellChangedEventArgs>(this.OnActiveCellChanged);
                }
            }
        }

        /// <summary>
        /// Same conversion bridge as for the active cell, for pane changes.
        /// </summary>
        private void OnActivePaneChanged(object sender, Infragistics.Controls.Grids.Core.SpreadsheetActivePaneChangedEventArgs e)
        {
            this.OnActivePaneChanged((SpreadsheetActivePaneChangedEventArgs) WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// Raised under the ActivePaneChanged id; it is skipped entirely while that id is disabled.
        /// </summary>
        protected virtual void OnActivePaneChanged(SpreadsheetActivePaneChangedEventArgs e)
        {
            this.RaiseEvent<SpreadsheetActivePaneChangedEventArgs>(UltraSpreadsheetEventIds.ActivePaneChanged, e, delegate (SpreadsheetActivePaneChangedEventArgs tempArgs) {
                EventHandler<SpreadsheetActivePaneChangedEventArgs> activePaneChangedHandler = this._activePaneChanged;
                if (activePaneChangedHandler != null)
                {
                    activePaneChangedHandler(this, tempArgs);
                }
            });
        }

        /// <summary>
        /// Same lazy attach and detach pattern as ActiveCellChanged. The Implementation
        /// subscription exists only while at least one handler is attached.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_ActivePaneChanged")]
        public event EventHandler<SpreadsheetActivePaneChangedEventArgs> ActivePaneChanged
        {
            add
            {
                EventHandler<SpreadsheetActivePaneChangedEventArgs> activePaneChangedHandler = this._activePaneChanged;
                this._activePaneChanged += value;
                if ((this._activePaneChanged != null) && (activePaneChangedHandler == null))
                {
                    this.Implementation.ActivePaneChanged += new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetActivePaneChangedEventArgs>(this.OnActivePaneChanged);
                }
            }
            remove
            {
                EventHandler<SpreadsheetActivePaneChangedEventArgs> activePaneChangedHandler = this._activePaneChanged;
                this._activePaneChanged -= value;
                if ((this._activePaneChanged == null) && (activePaneChangedHandler != null))
                {
                    this.Implementation.ActivePaneChanged -= new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetActivePaneChangedEventArgs>(this.OnActivePaneChanged);
                }
            }
        }

        /// <summary>
        /// Converts internal table-change args to the external type before raising.
        /// </summary>
        private void OnActiveTableChanged(object sender, Infragistics.Controls.Grids.Core.SpreadsheetActiveTableChangedEventArgs e)
        {
            this.OnActiveTableChanged((SpreadsheetActiveTableChangedEventArgs) WidgetUtilities.ToExternalObject(e));
        }

        protected virtual void OnActiveTableChanged(SpreadsheetActiveTableChangedEventArgs e)
        {
            this.RaiseEvent<SpreadsheetActiveTableChangedEventArgs>(UltraSpreadsheetEventIds.ActiveTableChanged, e, delegate (SpreadsheetActiveTableChangedEventArgs tempArgs) {
                EventHandler<SpreadsheetActiveTableChangedEventArgs> activeTableChangedHandler = this._activeTableChanged;
                if (activeTableChangedHandler != null)
                {
                    activeTableChangedHandler(this, tempArgs);
                }
            });
        }

        /// <summary>
        /// Lazy subscription keyed on the _activeTableChanged field going from null to non-null,
        /// and back.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_ActiveTableChanged")]
        public event EventHandler<SpreadsheetActiveTableChangedEventArgs> ActiveTableChanged
        {
            add
            {
                EventHandler<SpreadsheetActiveTableChangedEventArgs> activeTableChangedHandler = this._activeTableChanged;
                this._activeTableChanged += value;
                if ((this._activeTableChanged != null) && (activeTableChangedHandler == null))
                {
                    this.Implementation.ActiveTableChanged += new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetActiveTableChangedEventArgs>(this.OnActiveTableChanged);
                }
            }
            remove
            {
                EventHandler<SpreadsheetActiveTableChangedEventArgs> activeTableChangedHandler = this._activeTableChanged;
                this._activeTableChanged -= value;
                if ((this._activeTableChanged == null) && (activeTableChangedHandler != null))
                {
                    this.Implementation.ActiveTableChanged -= new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetActiveTableChangedEventArgs>(this.OnActiveTableChanged);
                }
            }
        }

        /// <summary>
        /// Converts internal worksheet-change args to the external type before raising.
        /// </summary>
        private void OnActiveWorksheetChanged(object sender, Infragistics.Controls.Grids.Core.SpreadsheetActiveWorksheetChangedEventArgs e)
        {
            this.OnActiveWorksheetChanged((SpreadsheetActiveWorksheetChangedEventArgs) WidgetUtilities.ToExternalObject(e));
        }

        protected virtual void OnActiveWorksheetChanged(SpreadsheetActiveWorksheetChangedEventArgs e)
        {
            this.RaiseEvent<SpreadsheetActiveWorksheetChangedEventArgs>(UltraSpreadsheetEventIds.ActiveWorksheetChanged, e, delegate (SpreadsheetActiveWorksheetChangedEventArgs tempArgs) {
                EventHandler<SpreadsheetActiveWorksheetChangedEventArgs> activeWorksheetChangedHandler = this._activeWorksheetChanged;
                if (activeWorksheetChangedHandler != null)
                {
                    activeWorksheetChangedHandler(this, tempArgs);
                }
            });
        }

        /// <summary>
        /// First add subscribes and last remove unsubscribes, following the same pattern as the
        /// other events.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_ActiveWorksheetChanged")]
        public event EventHandler<SpreadsheetActiveWorksheetChangedEventArgs> ActiveWorksheetChanged
        {
            add
            {
                EventHandler<SpreadsheetActiveWorksheetChangedEventArgs> activeWorksheetChangedHandler = this._activeWorksheetChanged;
                this._activeWorksheetChanged += value;
                if ((this._activeWorksheetChanged != null) && (activeWorksheetChangedHandler == null))
                {
                    this.Implementation.ActiveWorksheetChanged += new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetActiveWorksheetChangedEventArgs>(this.OnActiveWorksheetChanged);
                }
            }
            remove
            {
                EventHandler<SpreadsheetActiveWorksheetChangedEventArgs> activeWorksheetChangedHandler = this._activeWorksheetChanged;
                this._activeWorksheetChanged -= value;
                if ((this._activeWorksheetChanged == null) && (activeWorksheetChangedHandler != null))
                {
                    this.Implementation.ActiveWorksheetChanged -= new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetActiveWorksheetChangedEventArgs>(this.OnActiveWorksheetChanged);
                }
            }
        }

        /// <summary>
        /// One-way bridge. Nothing is copied back to the internal args after the handlers run,
        /// unlike the Entering and Exiting bridges below.
        /// </summary>
        private void OnEditModeEntered(object sender, Infragistics.Controls.Grids.Core.SpreadsheetEditModeEnteredEventArgs e)
        {
            this.OnEditModeEntered((SpreadsheetEditModeEnteredEventArgs) WidgetUtilities.ToExternalObject(e));
        }

        protected virtual void OnEditModeEntered(SpreadsheetEditModeEnteredEventArgs e)
        {
            this.RaiseEvent<SpreadsheetEditModeEnteredEventArgs>(UltraSpreadsheetEventIds.EditModeEntered, e, delegate (SpreadsheetEditModeEnteredEventArgs tempArgs) {
                EventHandler<SpreadsheetEditModeEnteredEventArgs> editModeEnteredHandler = this._editModeEntered;
                if (editModeEnteredHandler != null)
                {
                    editModeEnteredHandler(this, tempArgs);
                }
            });
        }

        /// <summary>
        /// Lazy Implementation subscription, following the same pattern as the other events.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_EditModeEntered")]
        public event EventHandler<SpreadsheetEditModeEnteredEventArgs> EditModeEntered
        {
            add
            {
                EventHandler<SpreadsheetEditModeEnteredEventArgs> editModeEnteredHandler = this._editModeEntered;
                this._editModeEntered += value;
                if ((this._editModeEntered != null) && (editModeEnteredHandler == null))
                {
                    this.Implementation.EditModeEntered += new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetEditModeEnteredEventArgs>(this.OnEditModeEntered);
                }
            }
            remove
            {
                EventHandler<SpreadsheetEditModeEnteredEventArgs> editModeEnteredHandler = this._editModeEntered;
                this._editModeEntered -= value;
                if ((this._editModeEntered == null) && (editModeEnteredHandler != null))
                {
                    this.Implementation.EditModeEntered -= new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetEditModeEnteredEventArgs>(this.OnEditModeEntered);
                }
            }
        }

        /// <summary>
        /// Two-way bridge for a pre-change event. Base-class info is copied into the external args,
        /// the handlers run, and the info is copied back so that what handlers set reaches the
        /// internal args e passed in by the Implementation.
        /// </summary>
        private void OnEditModeEntering(object sender, Infragistics.Controls.Grids.Core.SpreadsheetEditModeEnteringEventArgs e)
        {
            SpreadsheetEditModeEnteringEventArgs args = (SpreadsheetEditModeEnteringEventArgs) WidgetUtilities.ToExternalObject(e);
            // Copy-in happens before raising, so handlers read the current base-class values
            // rather than the defaults of the converted object.
            args.CopyFromInternalBaseClassInfo(e);
            this.OnEditModeEntering(args);
            // Copy-back runs only if OnEditModeEntering returns normally. If a handler throws,
            // this line is skipped and e keeps its earlier values. If the event id is disabled,
            // the values copied back are the ones copied in.
            args.CopyToInternalBaseClassInfo(e);
        }

        protected virtual void OnEditModeEntering(SpreadsheetEditModeEnteringEventArgs e)
        {
            this.RaiseEvent<SpreadsheetEditModeEnteringEventArgs>(UltraSpreadsheetEventIds.EditModeEntering, e, delegate (SpreadsheetEditModeEnteringEventArgs tempArgs) {
                EventHandler<SpreadsheetEditModeEnteringEventArgs> editModeEnteringHandler = this._editModeEntering;
                if (editModeEnteringHandler != null)
                {
                    editModeEnteringHandler(this, tempArgs);
                }
            });
        }

        /// <summary>
        /// Lazy subscription; the two-way bridge above is attached only while handlers exist.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_EditModeEntering")]
        public event EventHandler<SpreadsheetEditModeEnteringEventArgs> EditModeEntering
        {
            add
            {
                EventHandler<SpreadsheetEditModeEnteringEventArgs> editModeEnteringHandler = this._editModeEntering;
                this._editModeEntering += value;
                if ((this._editModeEntering != null) && (editModeEnteringHandler == null))
                {
                    this.Implementation.EditModeEntering += new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetEditModeEnteringEventArgs>(this.OnEditModeEntering);
                }
            }
            remove
            {
                EventHandler<SpreadsheetEditModeEnteringEventArgs> editModeEnteringHandler = this._editModeEntering;
                this._editModeEntering -= value;
                if ((this._editModeEntering == null) && (editModeEnteringHandler != null))
                {
                    this.Implementation.EditModeEntering -= new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetEditModeEnteringEventArgs>(this.OnEditModeEntering);
                }
            }
        }

        /// <summary>
        /// One-way bridge with no copy-back, matching EditModeEntered.
        /// </summary>
        private void OnEditModeExited(object sender, Infragistics.Controls.Grids.Core.SpreadsheetEditModeExitedEventArgs e)
        {
            this.OnEditModeExited((SpreadsheetEditModeExitedEventArgs) WidgetUtilities.ToExternalObject(e));
        }

        protected virtual void OnEditModeExited(SpreadsheetEditModeExitedEventArgs e)
        {
            this.RaiseEvent<SpreadsheetEditModeExitedEventArgs>(UltraSpreadsheetEventIds.EditModeExited, e, delegate (SpreadsheetEditModeExitedEventArgs tempArgs) {
                EventHandler<SpreadsheetEditModeExitedEventArgs> editModeExitedHandler = this._editModeExited;
                if (editModeExitedHandler != null)
                {
                    editModeExitedHandler(this, tempArgs);
                }
            });
        }

        /// <summary>
        /// Lazy Implementation subscription, following the same pattern as the other events.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_EditModeExited")]
        public event EventHandler<SpreadsheetEditModeExitedEventArgs> EditModeExited
        {
            add
            {
                EventHandler<SpreadsheetEditModeExitedEventArgs> editModeExitedHandler = this._editModeExited;
                this._editModeExited += value;
                if ((this._editModeExited != null) && (editModeExitedHandler == null))
                {
                    this.Implementation.EditModeExited += new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetEditModeExitedEventArgs>(this.OnEditModeExited);
                }
            }
            remove
            {
                EventHandler<SpreadsheetEditModeExitedEventArgs> editModeExitedHandler = this._editModeExited;
                this._editModeExited -= value;
                if ((this._editModeExited == null) && (editModeExitedHandler != null))
                {
                    this.Implementation.EditModeExited -= new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetEditModeExitedEventArgs>(this.OnEditModeExited);
                }
            }
        }

        /// <summary>
        /// Two-way bridge that mirrors EditModeEntering. Info is copied in, the event is raised,
        /// and the info is copied back into e on a normal return.
        /// </summary>
        private void OnEditModeExiting(object sender, Infragistics.Controls.Grids.Core.SpreadsheetEditModeExitingEventArgs e)
        {
            SpreadsheetEditModeExitingEventArgs args = (SpreadsheetEditModeExitingEventArgs) WidgetUtilities.ToExternalObject(e);
            args.CopyFromInternalBaseClassInfo(e);
            // Handlers see args already filled by CopyFromInternalBaseClassInfo. Any change they
            // make to that base-class info is carried back on the next line.
            this.OnEditModeExiting(args);
            args.CopyToInternalBaseClassInfo(e);
        }

        protected virtual void OnEditModeExiting(SpreadsheetEditModeExitingEventArgs e)
        {
            this.RaiseEvent<SpreadsheetEditModeExitingEventArgs>(UltraSpreadsheetEventIds.EditModeExiting, e, delegate (SpreadsheetEditModeExitingEventArgs tempArgs) {
                EventHandler<SpreadsheetEditModeExitingEventArgs> editModeExitingHandler = this._editModeExiting;
                if (editModeExitingHandler != null)
                {
                    editModeExitingHandler(this, tempArgs);
                }
            });
        }

        /// <summary>
        /// Lazy Implementation subscription, following the same pattern as the other events.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_E_EditModeExiting")]
        public event EventHandler<SpreadsheetEditModeExitingEventArgs> EditModeExiting
        {
            add
            {
                EventHandler<SpreadsheetEditModeExitingEventArgs> editModeExitingHandler = this._editModeExiting;
                this._editModeExiting += value;
                if ((this._editModeExiting != null) && (editModeExitingHandler == null))
                {
                    this.Implementation.EditModeExiting += new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetEditModeExitingEventArgs>(this.OnEditModeExiting);
                }
            }
            remove
            {
                EventHandler<SpreadsheetEditModeExitingEventArgs> editModeExitingHandler = this._editModeExiting;
                this._editModeExiting -= value;
                if ((this._editModeExiting == null) && (editModeExitingHandler != null))
                {
                    this.Implementation.EditModeExiting -= new EventHandler<Infragistics.Controls.Grids.Core.SpreadsheetEditModeExitingEventArgs>(this.OnEditModeExiting);
                }
            }
        }

        /// <summary>
        /// One-way bridge that converts the validation-error args and raises them without copying
        /// anything back into e.
        /// </summary>
        private void OnEditModeValidationError(object sender, Infragistics.Controls.Grids.Core.SpreadsheetEditModeValidationErrorEventArgs e)
        {
            this.OnEditModeValidationError((SpreadsheetEditModeValidationErrorEventArgs) WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// Raised under the EditModeValidationError id. The handler snapshot guards against the
        /// field being cleared between the check and the call.
        /// </summary>
        protected virtual void OnEditModeValidationError(SpreadsheetEditModeValidationErrorEventArgs e)
        {
            this.RaiseEvent<SpreadsheetEditModeValidationErrorEventArgs>(UltraSpreadsheetEventIds.EditModeValidationError, e, delegate (SpreadsheetEditModeValidationErrorEventArgs tempArgs) {
                EventHandler<SpreadsheetEditModeValidationErrorEventArgs> editModeValidationErrorHandler = this._editModeValidationError;
                if (editModeValidationErrorHandler != null)
                {
                    editModeValidationErrorHandler(this, tempArgs);
                }
            });
        }
    }
}
