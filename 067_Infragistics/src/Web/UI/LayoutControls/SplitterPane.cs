using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Represents a splitter pane portion of the WebSplitter control. The pane itself can contain other panes, or nested WebSplitter control.
	/// </summary>
	public class SplitterPane : ContentPane
	{
		#region Members

        /// <summary>
        /// This is sent to the client only when it is greater than zero. Zero, the default, writes
        /// nothing.
        /// </summary>
        internal int MarginFlag = 0;
        /// <summary>
        /// This is sent to the client as "size" only when it is not empty. The default empty string
        /// writes nothing.
        /// </summary>
        internal string InitialSize = string.Empty;

        /// <summary>
        /// These IDs continue the numbering used by the ContentPane base class, starting at 5.
        /// LastIndex must stay one past the highest ID, because PropCount reports it as the number
        /// of stored slots.
        /// </summary>
        private static class PropertyIds
        {
            public const int Collapsed = 5;
            public const int CollapsedDirection = 6;
            public const int Locked = 7;
            public const int MaxSize = 8;
            public const int MinSize = 9;
            public const int Size = 10;
            /// <summary>
            /// This is one past Size (10), so the store has 11 slots, indexed 0 to 10.
            /// </summary>
            public const int LastIndex = 11;
        }

		#endregion Members

		#region Properties

		#region Public Properties

		#region Visible

		/// <summary>
		/// Overridden. Always visible to browser.
		/// </summary>
		/// <value></value>
		/// <remarks>
		/// <p class="body">The <see cref="Visible"/> is always returns true for this instance. The pane is never if visible to the web browser, since the panes 
		/// are wrapped in DIVS, which are part of the <see cref="WebSplitter"/> control itself. The styles for these hidden 
		/// divs are recalculated on the client to reflect pane positioning. The actual visibility of the panes happens on the client.</p>
		/// </remarks>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		#endregion Visible

        #region CssClass

        /// <summary>
        /// Used to apply Cascading Style Sheet (CSS) classes to individual panes. 
        /// The style class should be available to be rendered in the references of the page.
        /// </summary>
        /// <remarks>
        /// <p class="body">CssClass property defines CSS class of the parent split panel. </p>
        /// </remarks>        
        [DefaultValue("")]
        [LocalizedDescription("LD_SplitterPane_P_CssClass")]
        [NotifyParentProperty(true)]
        public string CssClass
        {
            get { return base.CssClass; }
            set { base.CssClass = value; }
        }

        #endregion //CssClass

        #region Collapsed

        /// <summary>
		/// Gets or sets a value that determines whether the pane is collapsed. 
		/// </summary>
		/// <value>true if the SplitterPane control is collapsed; otherwise, false.</value>
		/// <remarks>
		/// <p class="body">Returns a value that indicates whether the pane is in collapsed state.</p>
		/// <p class="note"><b>Note:</b> When pane is collapsed it is collapsed in the direction specified by <see cref="CollapsedDirection"/> property. 
		/// Splitter bars are shared between adjacent panes. So you can't collapse first pane in the forward direction, etc.</p>
		/// </remarks>
		[DefaultValue( false )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_SplitterPane_P_Collapsed" )]
		public bool Collapsed
		{
			get
			{
				return this.GetValue( PropertyIds.Collapsed, false );
			}
			set
			{
				this.SetValue( PropertyIds.Collapsed, value );
			}
		}

		#endregion Collapsed

		#region CollapsedDirection

		/// <summary>
		/// Indicates in which direction pane should be collapsed.
		/// </summary>
		/// <value>Enumeration value controlling direction.</value>
		/// <remarks>
		/// <p class="body">Gets or sets enumeration value that actually determines pane collapsing direction. <see cref="CollapseDirection"/> enumeration provides
		/// types of items permitted.</p>
		/// <p class="note"><b>Note: </b> The values are taken into account only in runtime. In design mode such settings will not have any effect on display.</p>
		/// </remarks>
		[DefaultValue( CollapseDirection.None )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_SplitterPane_P_CollapsedDirection" )]
		public CollapseDirection CollapsedDirection
		{
			get
			{
				// The stored value is read with a default of 0 and then cast to the enum. An unset
				// pane therefore returns the enum member whose value is 0.
				return (CollapseDirection)this.GetValue( PropertyIds.CollapsedDirection, 0 );
			}
			set
			{
				this.SetValue( PropertyIds.CollapsedDirection, value );
			}
		}

		#endregion CollapsedDirection

        #region Locked

		/// <summary>
		/// Gets or sets a value that determines whether the SplitterPane control is locked.
		/// </summary>
		/// <value>true if pane is locked; otherwise, false.</value>
		/// <remarks>
		/// <p class="body">Returns a value indicating whether pane is locked flag. If pane is locked user can't collapse or expand it. The pane is locked
		/// indefinitely.</p>
		/// </remarks>
		[DefaultValue( false )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_SplitterPane_P_Locked" )]
		public bool Locked
		{
			get
			{
				return this.GetValue( PropertyIds.Locked, false );

			}
			set
			{
				this.SetValue( PropertyIds.Locked, value );
            }
		}

		#endregion Locked

		#region MaxSize

        /// <summary>
        /// Gets or sets the maximum size of the SplitterPane control in the web browser display.
        /// </summary>
        /// <value>A <see cref="Unit"/> that represents the maximum height or width of the pane in the browser. The default value is empty.</value>
        /// <remarks>
        /// <p class="body">Returns a value indicating the maximum size of the pane. When MaxSize property is not used pane can grow infinitely.
        /// When pane size is specified as percentage then MaxSize value should be also specified as percent.</p>
        /// <p class="note"><b>Note: </b> MaxSize property is taken into account only in run-time. In design time you can use
        /// Live Preview to see the effect. MaxSize can also be set by user using bar drag and drop or <see cref="WebSplitter"/> resizing.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( typeof( Unit ), "" )]
		[LocalizedDescription( "LD_SplitterPane_P_MaxSize" )]
		public Unit MaxSize
		{
            get
            {
                // Sizes are stored as invariant-culture strings and read back as a Unit, so the
                // same value round-trips on any server culture. Empty means that no limit has been
                // set.
                return this.GetValue( PropertyIds.MaxSize, Unit.Empty, false);
            }
			set
			{
				// An empty Unit skips validation and clears the stored value, which restores the
				// default.
				if ( !value.IsEmpty )
				{
					if ( value.Value < 0 )
					{
						throw new ArgumentException( "SplitterPane.MaxSize property can not be set to negative value" );
					}

                    // Only pixel and percent units get past this check. Units such as em or pt
                    // throw an exception even when they are not negative.
                    if ( !value.Type.Equals( UnitType.Pixel ) && !value.Type.Equals( UnitType.Percentage ) )
					{
						throw new ArgumentException( "SplitterPane.MaxSize property can not be set only to UnitType Pixel or Percentage" );
					}
				}

				// Formatting with the invariant culture keeps "12.5%" from being written as
				// "12,5%" on cultures that use a comma as the decimal separator.
				this.SetValue( PropertyIds.MaxSize, ( value.IsEmpty ) ? String.Empty : value.ToString( CultureInfo.InvariantCulture ) );
			}
		}

		#endregion MaxSize

		#region MinSize

        /// <summary>
        /// Gets or sets the minimum size of the SplitterPane control in the web browser display.
        /// </summary>
        /// <value>A <see cref="Unit"/> that represents the minimum height or width of the pane in the browser. The default value is 10.</value>
        /// <remarks>
        /// <p class="body">Returns minimum size of the SplitterPane control.</p>
        /// <p class="note"><b>Note: </b> MinSize property is taken into account only in run-time. In design time you can use
        /// Live Preview to see the effect. MinSize can also be set by user using bar drag and drop or <see cref="WebSplitter"/> resizing.</p>
        /// </remarks>
		[LocalizedDescription( "LD_SplitterPane_P_MinSize" )]
		[DefaultValue( typeof( Unit ), "10px" )]
		[NotifyParentProperty( true )]
		public Unit MinSize
		{
			get
			{
                // When no value is stored, reads return 10px. Setting MinSize to an empty Unit
                // stores an empty string, and the getter decides what that reads back as.
                return this.GetValue(PropertyIds.MinSize, Unit.Pixel(10), false);
			}
			set
			{
				if ( !value.IsEmpty )
				{
					if ( value.Value < 0 )
					{
						throw new ArgumentException( "SplitterPane.MinSize property can not be set to negative value" );
					}

					if ( !value.Type.Equals( UnitType.Pixel ) && !value.Type.Equals( UnitType.Percentage ) )
					{
						throw new ArgumentException( "SplitterPane.MinSize property can not be set only to UnitType Pixel or Percentage" );
					}
				}

                this.SetValue(PropertyIds.MinSize, (value.IsEmpty) ? String.Empty : value.ToString(CultureInfo.InvariantCulture));
			}
		}

		#endregion MinSize

		#region Size

        /// <summary>
        /// Gets or sets the size of the SplitterPane control in the web browser display.
        /// </summary>
        /// <value>Size of the pane.</value>
        /// <remarks>
        /// <p class="body">
        /// Returns the size of the SplitterPane control. Depending on the setting of the <see cref="WebSplitterBase.Orientation"/> property, 
        /// the value is represented either as width or height.</p>
        /// </remarks>
		[DefaultValue( typeof( Unit ), "" )]
		[LocalizedDescription( "LD_SplitterPane_P_Size" )]
		[NotifyParentProperty( true )]
		public Unit Size
		{
            get
            {
                return this.GetValue(PropertyIds.Size, Unit.Empty, false);
            }
			set
			{
				// The checks are the same as for MaxSize and MinSize. A negative value, or a unit
				// other than pixel or percent, throws before anything is stored.
				if ( !value.IsEmpty )
				{
					if ( value.Value < 0 )
					{
						throw new ArgumentException( "SplitterPane.Size property can not be set to negative value" );
					}

					if ( !value.Type.Equals( UnitType.Pixel ) && !value.Type.Equals( UnitType.Percentage ) )
					{
						throw new ArgumentException( "SplitterPane.Size property can not be set only to UnitType Pixel or Percentage" );
					}
				}
                
                this.SetValue(PropertyIds.Size, (value.IsEmpty) ? String.Empty : value.ToString(CultureInfo.InvariantCulture));
			}
		}
		#endregion Size

		#endregion Public Properties

		#region Base Class Overrides

		#region PropCount

		/// <summary>
		/// Gets number of properties changeable and stored per instance, not class.
		/// </summary>
		protected override int PropCount
		{
			get
			{
				return PropertyIds.LastIndex;
			}
		}

		#endregion PropCount

        protected override void SaveClientProperties()
        {
            // The client-only values are written before the base properties, and only when they
            // carry data. Defaults add nothing to the client state.
            if (this.InitialSize.Length > 0) this.WriteClientOnlyProperty("size", this.InitialSize);
            if (this.MarginFlag > 0) this.WriteClientOnlyProperty("margin", this.MarginFlag);
            base.SaveClientProperties();
        }

		#endregion Base Class Overrides

		#endregion Properties
	}
}
