using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraDataGridView
{
    /// <summary>
    /// Represents a column that can display data in an <see cref="Infragistics.Win.UltraWinSchedule.UltraCalendarCombo"/>.
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(Infragistics.Win.UltraWinSchedule.UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraCalendarCombo.png")]
    public class UltraCalendarComboColumn : UltraTextEditorColumnBase
    {
        #region Private Members

        /// <summary>
        /// The column keeps its own UltraCalendarCombo only as a settings holder and editor source;
        /// every public property below reads and writes this instance, so settings and the editor
        /// share one store.
        /// </summary>
        private UltraCalendarCombo ultraCalendarCombo = new UltraCalendarCombo();
		
		/// <summary>
		/// These keys index the component's Events list; each must be a distinct object so the
		/// three events never share a handler list.
		/// </summary>
		private static readonly object EVENT_AFTERCLOSEUP		= new object( );
		private static readonly object EVENT_AFTERDROPDOWN		= new object( );
		private static readonly object EVENT_BEFOREDROPDOWN		= new object( );
        #endregion Private Members

        #region Constructor
        public UltraCalendarComboColumn() 
        {
            this.CellTemplate = new UltraCalendarComboCell();
        }

        public UltraCalendarComboColumn( System.ComponentModel.IContainer container ) : base( container )
        {
            this.CellTemplate = new UltraCalendarComboCell();
        }
        #endregion Constructor
	
        #region Base Class Overrides

        #region CreateEditor
        /// <summary>
		/// Returns a CalendarCombo.
		/// </summary>
		/// <returns>EmbeddableEditor.</returns>
		protected override EmbeddableEditorBase CreateEditor()
		{
            // The editor comes from the owned combo, so it picks up the border, appearance and
            // spin settings stored on that combo. If the cast fails the result is null.
            return ((IProvidesEmbeddableEditor)this.ultraCalendarCombo).Editor as Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboEditor;
        }
        #endregion CreateEditor

        #region InitializeEditor

        /// <summary>
        /// Called when an editor has been created or a change that would effect it has occured.
        /// </summary>
        protected override void InitializeEditor()
        {
            // The base call comes first so that Editor is set before CalendarComboEditor reads it
            // below.
            base.InitializeEditor();
			
			// These handlers forward the editor's events to this column's own events. Each
			// handler is removed before it is added, so running InitializeEditor again on the
			// same editor leaves a single subscription.
			this.CalendarComboEditor.AfterCloseUp -= new EventHandler( this.CalendarComboEditor_AfterCloseUp );
			this.CalendarComboEditor.AfterDropDown -= new EventHandler( this.CalendarComboEditor_AfterDropDown );
			this.CalendarComboEditor.BeforeDropDown -= new CancelEventHandler( this.CalendarComboEditor_BeforeDropDown );
			this.CalendarComboEditor.AfterCloseUp += new EventHandler( this.CalendarComboEditor_AfterCloseUp );
			this.CalendarComboEditor.AfterDropDown += new EventHandler( this.CalendarComboEditor_AfterDropDown );
			this.CalendarComboEditor.BeforeDropDown += new CancelEventHandler( this.CalendarComboEditor_BeforeDropDown );
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        protected override UltraColumnBase.ColumnOwner CreateOwner()
        {
            // Supplies the nested ColumnOwner so that the owner can reach this column type.
            return new ColumnOwner(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
			// Removing with a new delegate works because delegate equality compares target and
			// method. The editor is detached here before the base disposal runs.
			this.CalendarComboEditor.AfterCloseUp -= new EventHandler( this.CalendarComboEditor_AfterCloseUp );
			this.CalendarComboEditor.AfterDropDown -= new EventHandler( this.CalendarComboEditor_AfterDropDown );
			this.CalendarComboEditor.BeforeDropDown -= new CancelEventHandler( this.CalendarComboEditor_BeforeDropDown );

            base.Dispose(disposing);
        }
        #endregion InitializeEditor

        #region InitializeFrom

        /// <summary>
        /// Called when is initialized from another instance.
        /// </summary>
        /// <param name="source"></param>
        protected override void InitializeFrom(UltraColumnBase source)
        {
            // Always call base first.
            //
            base.InitializeFrom(source);

            // Only settings from another calendar combo column are copied. Other column types keep
            // only what the base class copied.
            UltraCalendarComboColumn scc = source as UltraCalendarComboColumn;

            if (scc == null)
                return;

            // For each appearance, the source's appearance is cloned when it has one, so the two
            // columns never share an appearance object. When the source has none, this column's
            // appearance is reset, which makes the target match the source instead of keeping
            // stale values.
            this.BorderStyleDropDown = scc.BorderStyleDropDown;

            if (scc.HasDateButtonAppearance)
                this.DateButtonAppearance = scc.DateButtonAppearance.Clone() as Infragistics.Win.Appearance;
            else if (this.HasDateButtonAppearance)
                this.ResetDateButtonAppearance();

            if (scc.HasDropDownAppearance)
                this.DropDownAppearance = scc.DropDownAppearance.Clone() as Infragistics.Win.Appearance;
            else if (this.HasDropDownAppearance)
                this.ResetDropDownAppearance();

            if (scc.HasDateButtonAreaAppearance)
                this.DateButtonAreaAppearance = scc.DateButtonAreaAppearance.Clone() as Infragistics.Win.Appearance;
            else if (this.HasDateButtonAreaAppearance)
                this.ResetDateButtonAreaAppearance();

            // Spin settings are plain values and are copied directly.
            this.SpinButtonIncrement = scc.SpinButtonIncrement;
            this.SpinButtonIncrementValue = scc.SpinButtonIncrementValue;
            this.SpinButtonsVisible = scc.SpinButtonsVisible;

        }
        #endregion InitializeFrom

        #endregion Base Class Overrides
	
        #region Properties
        internal Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboEditor CalendarComboEditor
		{
			// Returns null when the editor is not a CalendarComboEditor, so callers that
			// dereference it need that editor type in place.
			get{ return this.Editor as Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboEditor; }
		}

		#region Public Propereties
        #region BorderStyleDropDown

        /// <summary>
        /// Determines the border style of the editor portion of the UltraCalendarCombo control when the drop down calendar is dropped down. This is a dependent property.
        /// </summary>
        /// <remarks>
        /// <p class="body"><b>BorderStyleDropDown</b> property determines the border style of the editor portion of the UltraCalendarCombo control when the drop down calendar is dropped down.</p>
        /// <p class="body">When the mouse hovers over the UltraCalendarCombo, the appearance of the control will update based on the corresponding appearance settings in the <see cref="DropDownAppearance"/> object. In particular, the state of the <see cref="Infragistics.Win.AppearanceData.BorderColor"/> property of the <see cref="DropDownAppearance"/> will override those of the other the <see cref="Appearance"/> object. <br></br></p>
        /// <p class="body"> By default, <see cref="BorderStyleDropDown"/> property is set to <see cref="Infragistics.Win.UIElementBorderStyle.Solid"/>. Other attributes affecting the border style of the CalendarCombo are <see cref="Appearance"/> and <see cref="DropDownAppearance"/>.</p>
        /// </remarks>
        /// <example>
        /// <code>
        /// 
        /// //C#
        /// this.ultraCombo.Appearance.BorderColor = Color.Green;
        /// this.ultraCombo.DropDownAppearance.BorderColor = Color.Red;
        /// if (this.ultraCombo.IsDroppedDown == false)
        /// {
        ///     System.Threading.Thread.Sleep(3000);
        ///     this.ultraCombo.DroppedDown = true;
        /// }
        /// this.ultraCombo.BorderStyleDropDown = UIElementBorderStyle.Dashed;
        /// 
        /// 'VB
        /// Me.ultraCombo.Appearance.BorderColor = Color.Green
        /// Me.ultraCombo.DropDownAppearance.BorderColor = Color.Red
        /// If Me.ultraCombo.IsDroppedDown = False
        /// System.Threading.Thread.Sleep(3000)
        /// Me.ultraCombo.DroppedDown = True
        /// End If
        /// Me.ultraCombo.BorderStyleDropDown = UIElementBorderStyle.Dashed
        /// </code>
        /// </example>
        [LocalizedDescription("LD_UltraCalendarComboColumn_P_BorderStyleDropDown")]
        [LocalizedCategory("LC_Appearance")]
        public Infragistics.Win.UIElementBorderStyle BorderStyleDropDown
        {
            get
            {
                return this.ultraCalendarCombo.BorderStyleDropDown;
            }

            set
            {
                // Assigns only on a real change, so setting the same value again does not touch
                // the combo.
                if (value != this.ultraCalendarCombo.BorderStyleDropDown)
                {
                    this.ultraCalendarCombo.BorderStyleDropDown = value;
                }
            }
        }

        /// <summary>
        /// Returns true if the BorderStyleDropDown property should be persisted.
        /// </summary>
        protected bool ShouldSerializeBorderStyleDropDown()
        {
            // Persists only a non-Default style, so ResetBorderStyleDropDown and ShouldSerialize
            // agree on what the default is.
            return this.ultraCalendarCombo.BorderStyleDropDown != UIElementBorderStyle.Default;
        }

        /// <summary>
        /// Resets BorderStyleDropDown property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBorderStyleDropDown()
        {
            this.BorderStyleDropDown = Infragistics.Win.UIElementBorderStyle.Default;
        }

        #endregion BorderStyleDropDown

        #region BorderStyleDropDownResolved

        /// <summary>
        /// Gets the resolved value of the BorderStyleDropDown property when it is set to Default.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Infragistics.Win.UIElementBorderStyle BorderStyleDropDownResolved
        {
            get
            {
                return this.ultraCalendarCombo.BorderStyleDropDownResolved;
            }
        }

        #endregion BorderStyleDropDownResolved

        #region DateButtonAppearance

        /// <summary>
        /// Determines the appearance of the date button on the drop down calendar in a CalendarCombo. This is a dependent property.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_UltraCalendarComboColumn_P_DateButtonAppearance")]
        [LocalizedCategory("LC_Appearance")]
        public AppearanceBase DateButtonAppearance
		{
			get 
			{
                return this.ultraCalendarCombo.DateButtonAppearance;               
			}
			set
			{               
                this.ultraCalendarCombo.DateButtonAppearance = value;               
			}
		}

        /// <summary>
		/// Indicates whether the no appearance has been set for the <see cref="DateButtonAppearance"/> property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasDateButtonAppearance
		{
			get
			{
                return this.ultraCalendarCombo.HasDateButtonAppearance;
			}
		}

        /// <summary>
        /// Returns true if the DateButtonAppearance property should be persisted.
        /// </summary>
        protected bool ShouldSerializeDateButtonAppearance()
		{
			// Checking Has first avoids reading DateButtonAppearance, which could create an
			// appearance just to test it.
			return this.HasDateButtonAppearance && ultraCalendarCombo.DateButtonAppearance.ShouldSerialize();
		}

        /// <summary>
        /// Resets the DateButtonAppearance property to its default state.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDateButtonAppearance()
		{
            this.ultraCalendarCombo.ResetDateButtonAppearance();
		}

		#endregion DateButtonAppearance

		#region DateButtonAreaAppearance
		/// <summary>
		/// Determines the appearance of the date button area in the drop down calendar. This is a dependant property.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("LD_UltraCalendarComboColumn_P_DateButtonAreaAppearance")]
        [LocalizedCategory("LC_Appearance")]
        public AppearanceBase DateButtonAreaAppearance
		{
			get 
			{
                return this.ultraCalendarCombo.DateButtonAreaAppearance;
			}
			set
			{				
                this.ultraCalendarCombo.DateButtonAreaAppearance = value;				
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="DateButtonAreaAppearance"/> property is in its default state.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasDateButtonAreaAppearance
		{
			get {
                return this.ultraCalendarCombo.HasDateButtonAreaAppearance;
			}
		}
		
		/// <summary>
		/// Returns true if the DateButtonAreaAppearance property should be persisted.
		/// </summary>
		protected bool ShouldSerializeDateButtonAreaAppearance()
		{
            // The Has check runs first so that an unset appearance is not created by reading the
            // property.
            return this.HasDateButtonAreaAppearance && this.DateButtonAreaAppearance.ShouldSerialize();
		}

		/// <summary>
		/// Resets the DateButtonAreaAppearance property to its default state.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDateButtonAreaAppearance()
		{
            this.ultraCalendarCombo.ResetDateButtonAreaAppearance();
		}
		#endregion DateButtonAreaAppearance

		#region DropDownAppearance
		/// <summary>
		/// Determines the appearance of the drop down calendar. This is a dependant property.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("LD_UltraCalendarComboColumn_P_DropDownAppearance")]
        [LocalizedCategory("LC_Appearance")]
        public AppearanceBase DropDownAppearance
		{
			get
			{
                return this.ultraCalendarCombo.DropDownAppearance;
			}
			set
			{
                this.ultraCalendarCombo.DropDownAppearance = value;
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="DropDownAppearance"/> property is in its default state.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasDropDownAppearance
		{
			get 
			{
                return this.ultraCalendarCombo.HasDropDownAppearance;
			}
		}
				
		/// <summary>
		/// Returns true if the DropDownAppearance property should be persisted.
		/// </summary>
		protected bool ShouldSerializeDropDownAppearance()
		{
            // The Has check comes before the property read, so an appearance is never created only
            // to test whether it should be serialized.
            return this.HasDropDownAppearance && this.ultraCalendarCombo.DropDownAppearance.ShouldSerialize();
		}

		/// <summary>
		/// Resets the DropDownAppearance property to its default state.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDropDownAppearance()
		{
            this.ultraCalendarCombo.ResetDropDownAppearance();
		}
		#endregion DropDownAppearance

		#region SpinButtonIncrement
        /// <summary>
        /// Determines the unit of time to increment or decrement the value when a spin button is pressed and <see cref="SpinButtonsVisible"/> is True.
        /// </summary>
        [LocalizedDescription("LD_UltraCalendarComboColumn_P_SpinButtonIncrement")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(Infragistics.Win.UltraWinSchedule.SpinIncrementUnit.Days)]
        public Infragistics.Win.UltraWinSchedule.SpinIncrementUnit SpinButtonIncrement
        {
            get
            {
                return ultraCalendarCombo.SpinButtonIncrement;
            }
            set
            {
                ultraCalendarCombo.SpinButtonIncrement = value;
            }
        }
		#endregion SpinButtonIncrement

		#region SpinButtonIncrementValue
        /// <summary>
        /// Determines the number of <see cref="SpinButtonIncrement"/> units that will be added or subtracted from the current value when a spin button is pressed and <see cref="SpinButtonsVisible"/> is True.
        /// </summary>
        [LocalizedDescription("LD_UltraCalendarComboColumn_P_SpinButtonIncrementValue")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(1)]
        public int SpinButtonIncrementValue
        {
            get
            {
                return ultraCalendarCombo.SpinButtonIncrementValue;
            }
            set
            {
                ultraCalendarCombo.SpinButtonIncrementValue = value;
            }
        }
		#endregion SpinButtonIncrementValue

		#region SpinButtonsVisible
        /// <summary>
        /// Determines whether to display spin buttons that allow the user to
        /// increment or decrement the value by the amount specified in the <see cref="SpinButtonIncrement"/> property.
        /// </summary>
        /// <remarks>
        /// <para class="body">Spin buttons must be enabled on the <see cref="Appearance"/> when changing this property.</para>		
		/// </remarks>
        [LocalizedDescription("LD_UltraCalendarComboColumn_P_SpinButtonsVisible")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(false)]
        public bool SpinButtonsVisible
        {
            get
            {
                return ultraCalendarCombo.SpinButtonsVisible;
            }
            set
            {
                ultraCalendarCombo.SpinButtonsVisible = value;
            }
        }
		#endregion SpinButtonsVisible
		#endregion Public Properties

		#endregion Properties

		#region Methods
		#region OnAfterCloseUp
		/// <summary>
		/// Occurs after the drop down calendar is closed.
		/// </summary>
        /// <param name="e"><see cref="EventArgs"/></param>
		protected virtual void OnAfterCloseUp( EventArgs e )
		{
			// The handler is looked up at raise time, so handlers added or removed through the
			// event accessors take effect on the next raise.
			EventHandler d = (EventHandler)this.Events[ EVENT_AFTERCLOSEUP ];
			if ( d != null )
				d( this, e );			
		}
		#endregion OnAfterCloseUp	

		#region OnAfterDropDown
		/// <summary>
		/// Occurs after the drop down calendar is displayed.
		/// </summary>
        /// <param name="e"><see cref="EventArgs"/></param>
		protected virtual void OnAfterDropDown( EventArgs e )
		{
			EventHandler d = (EventHandler)this.Events[ EVENT_AFTERDROPDOWN ];
			if ( d != null )
				d( this, e );			
		}
		#endregion OnAfterDropDown	

		#region OnBeforeDropDown
		/// <summary>
		/// Occurs before the drop down calendar is displayed.
		/// </summary>
        /// <param name="e"><see cref="CancelEventArgs"/></param>
		protected virtual void OnBeforeDropDown( EventArgs e )
		{
			// The CancelEventArgs received from the editor is passed on unchanged, so Cancel set
			// by a handler reaches the editor. Any other EventArgs is swapped for a fresh
			// CancelEventArgs, and a Cancel set on that one is not seen by the caller.
			CancelEventHandler d = (CancelEventHandler)this.Events[ EVENT_BEFOREDROPDOWN ];
			if ( d != null )
				d( this, e as CancelEventArgs ?? new CancelEventArgs() );
		}
		#endregion OnBeforeDropDown	
        #endregion Methods

		#region Events
        #region AfterDropDown
        /// <summary>
        /// Occurs after the drop down calendar is displayed.
        /// </summary>
        /// <seealso cref="UltraCalendarCombo.BeforeDropDown"/>
        /// <seealso cref="UltraCalendarCombo.AfterCloseUp"/>
        [LocalizedDescription("LD_UltraCalendarComboColumn_E_AfterDropDown")]
		public event System.EventHandler AfterDropDown
		{
			// Handlers are kept in the component's Events list under the matching key that
			// OnAfterDropDown reads.
			add{ base.Events.AddHandler( EVENT_AFTERDROPDOWN, value );	}
			remove{ base.Events.RemoveHandler( EVENT_AFTERDROPDOWN, value ); }
        }
        #endregion AfterDropDown

        #region AfterCloseUp
        /// <summary>
        /// Occurs after the drop down calendar is closed.
        /// </summary>
        /// <seealso cref="UltraCalendarCombo.AfterDropDown"/>
        /// <seealso cref="UltraCalendarCombo.BeforeDropDown"/>
        [LocalizedDescription("LD_UltraCalendarComboColumn_E_AfterCloseUp")]
		public event System.EventHandler AfterCloseUp
		{
			add{ base.Events.AddHandler( EVENT_AFTERCLOSEUP, value );	}
			remove{ base.Events.RemoveHandler( EVENT_AFTERCLOSEUP, value ); }
        }
        #endregion AfterCloseUp

        #region BeforeDropDown
        /// <summary>
        /// Occurs before the drop down calendar is displayed.
        /// </summary>
        /// <seealso cref="UltraCalendarCombo.AfterCloseUp"/>
        /// <seealso cref="UltraCalendarCombo.AfterDropDown"/>
        [LocalizedDescription("LD_UltraCalendarComboColumn_E_BeforeDropDown")]
        public event System.ComponentModel.CancelEventHandler BeforeDropDown
        {
            add { base.Events.AddHandler(EVENT_BEFOREDROPDOWN, value); }
            remove { base.Events.RemoveHandler(EVENT_BEFOREDROPDOWN, value); }
        }
		#endregion BeforeDropDown
		#endregion Events

		#region Event Handlers
		/// <summary>
		/// Re-raises the event with this column as the sender instead of the editor.
		/// </summary>
		internal void CalendarComboEditor_AfterCloseUp(object sender, EventArgs e)
		{
			this.OnAfterCloseUp( e );
		}

		internal void CalendarComboEditor_AfterDropDown(object sender, EventArgs e)
		{
			this.OnAfterDropDown( e );
		}

		internal void CalendarComboEditor_BeforeDropDown(object sender, CancelEventArgs e)
		{
			this.OnBeforeDropDown( e );
		}		
		#endregion Event Handlers

		#region ColumnOwner Class
        /// <summary>
        /// Owner that links the grid's column infrastructure to this column type.
        /// </summary>
        protected class ColumnOwner : UltraTextEditorColumnBase.ColumnOwner
        {
			#region Constructor

            public ColumnOwner(UltraCalendarComboColumn column)
                : base(column)
            {          
			}
			#endregion Constructor
 
            #region Properties
            private UltraCalendarComboColumn UltraCalendarComboColumn
            {
                get { return this.Column as UltraCalendarComboColumn; }
            }

            
            #endregion Properties
        }
 
		#endregion ColumnOwner Class
    }
}
