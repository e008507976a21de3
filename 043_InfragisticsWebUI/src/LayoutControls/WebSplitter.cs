using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	#region SplitterClientEvents
	/// <summary>
	/// Exposes client-side events specific to WebSplitter.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SplitterClientEvents : ClientEventsBase
	{
		/// <summary>
		/// The IDs start at 3 and run in the same order as the names in _namesLocal, so a new event
		/// needs a new ID and a name at the matching position.
		/// </summary>
		private const int SplitterBarMouseDownID = 3;
		private const int SplitterBarMouseUpID = 4;
		private const int SplitterBarMouseOverID = 5;
		private const int SplitterBarMouseOutID = 6;
		private const int SplitterBarMovingID = 7;
		private const int SplitterBarPositionChangingID = 8;
		private const int SplitterBarPositionChangedID = 9;
		private const int CollapseButtonMouseOverID = 10;
		private const int CollapseButtonMouseOutID = 11;
		private const int CollapsingID = 12;
		private const int CollapsedID = 13;
		private const int ExpandingID = 14;
		private const int ExpandedID = 15;
		private const int LoadedID = 16;

		/// <summary>
		/// This must equal the number of entries in _namesLocal (14).
		/// </summary>
		private const int NumberOfPropertiesLocal = 14;

		/// <summary>
		/// This is the first local ID (3) plus the 14 local events, so 17. A subclass adding events
		/// would number its own IDs from here.
		/// </summary>
		protected const int NumberOfProperties = 17;

		/// <summary>
		/// The order here must match the ID constants above, from SplitterBarMouseDown (3) through
		/// Loaded (16).
		/// </summary>
		private static string[] _namesLocal = {
											"SplitterBarMouseDown",
											"SplitterBarMouseUp",
											"SplitterBarMouseOver",
											"SplitterBarMouseOut",
											"SplitterBarMoving",
											"SplitterBarPositionChanging",
											"SplitterBarPositionChanged",
											"CollapseButtonMouseOver",
											"CollapseButtonMouseOut",
											"Collapsing",
											"Collapsed",
											"Expanding",
											"Expanded",
											"Loaded"
										};

		private SplitterAutoPostBackFlags _autoPostBack;

		#region Constructors

		internal protected SplitterClientEvents(WebSplitter owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The local names are registered once per instance, after the base constructor has set
			// up the owner and view state tracking.
			AddNames(_namesLocal);
		}		
		#endregion //Constructors

		#region Public Properties

		/// <summary>
		/// The name of the javascript event handler to be invoked when the mouse button is pressed down with the mouse over the splitter bar of the WebSplitter. 
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseDown")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string SplitterBarMouseDown
		{
			get
			{
				return this.GetProperty(SplitterBarMouseDownID);
			}
			set
			{
				this.SetProperty(SplitterBarMouseDownID, value);
			}
		}
		
		/// <summary>
		/// The name of the javascript event handler to be invoked when the mouse button is released with the mouse over the splitter bar of the WebSplitter.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseUp")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string SplitterBarMouseUp
		{
			get
			{
				return this.GetProperty(SplitterBarMouseUpID);
			}
			set
			{
				this.SetProperty(SplitterBarMouseUpID, value);
			}
		}

		/// <summary>
		/// The name of the javascript event handler to be invoked when the mouse hovers over the splitter bar of the WebSplitter.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOver")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string SplitterBarMouseOver
		{
			get
			{
				return this.GetProperty(SplitterBarMouseOverID);
			}
			set
			{
				this.SetProperty(SplitterBarMouseOverID, value);
			}
		}

		/// <summary>
		/// The name of the javascript event handler to be invoked when the mouse moves off the splitter bar of the WebSplitter.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOut")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string SplitterBarMouseOut
		{
			get
			{
				return this.GetProperty(SplitterBarMouseOutID);
			}
			set
			{
				this.SetProperty(SplitterBarMouseOutID, value);
			}
		}

		/// <summary>
		/// The name of the javascript event handler to be invoked when the splitter bar of the WebSplitter is being dragged using the mouse.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMoving")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string SplitterBarMoving
		{
			get
			{
				return this.GetProperty(SplitterBarMovingID);
			}
			set
			{
				this.SetProperty(SplitterBarMovingID, value);
			}
		}


		/// <summary>
		/// The name of the javascript event handler to be invoked when the splitter bar of the WebSplitter position is changing.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanging")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string SplitterBarPositionChanging
		{
			get
			{
				return this.GetProperty(SplitterBarPositionChangingID);
			}
			set
			{
				this.SetProperty(SplitterBarPositionChangingID, value);
			}
		}

		/// <summary>
		/// The name of the javascript event handler to be invoked when the splitter bar of the WebSplitter has changed its position.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanged")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionEventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string SplitterBarPositionChanged
		{
			get
			{
				return this.GetProperty(SplitterBarPositionChangedID);
			}
			set
			{
				this.SetProperty(SplitterBarPositionChangedID, value);
			}
		}
		
		/// <summary>
		/// The name of the javascript event handler to be invoked when the mouse hovers over the collapse button of the WebSplitter.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOver")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string CollapseButtonMouseOver
		{
			get
			{
				return this.GetProperty(CollapseButtonMouseOverID);
			}
			set
			{
				this.SetProperty(CollapseButtonMouseOverID, value);
			}
		}

		/// <summary>
		/// The name of the javascript event handler to be invoked when the mouse moves off the collapse button of the WebSplitter.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOut")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string CollapseButtonMouseOut
		{
			get
			{
				return this.GetProperty(CollapseButtonMouseOutID);
			}
			set
			{
				this.SetProperty(CollapseButtonMouseOutID, value);
			}
		}

		/// <summary>
		/// The name of the javascript event handler to be invoked before a WebSplitter collapses.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_Collapsing")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string Collapsing
		{
			get
			{
				return this.GetProperty(CollapsingID);
			}
			set
			{
				this.SetProperty(CollapsingID, value);
			}
		}

		/// <summary>
		/// The name of Javascript event handler to be invoked when a WebSplitter has collapsed.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_Collapsed")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string Collapsed
		{
			get
			{
				return this.GetProperty(CollapsedID);
			}
			set
			{
				this.SetProperty(CollapsedID, value);
			}
		}

		/// <summary>
		/// The name of the javascript event handler to be invoked when a collapsed WebSplitter before it expands.
		/// </summary>		
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanding")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string Expanding
		{
			get
			{
				return this.GetProperty(ExpandingID);
			}
			set
			{
				this.SetProperty(ExpandingID, value);
			}
		}

		/// <summary>
		/// The name of the javascript event handler to invoked when the WebSplitter has expanded.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanded")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string Expanded
		{
			get
			{
				return this.GetProperty(ExpandedID);
			}
			set
			{
				this.SetProperty(ExpandedID, value);
			}
		}

		/// <summary>
		/// The name of the javascript event handler to be invoked when the WebSplitter render succesfully.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SplitterClientEvents_P_Loaded")]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string Loaded
		{
			get
			{
				return this.GetProperty(LoadedID);
			}
			set
			{
				this.SetProperty(LoadedID, value);
			}
		}	

		#endregion //Public Properties

		#region Private/Internal/Protected Properties

		/// <summary>
		/// The owner's flags are read on first use and kept in this instance, so later reads return
		/// the cached value.
		/// </summary>
		private SplitterAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (null == _autoPostBack)
				{
					// The cast assumes the owner passed to the constructor is a WebSplitter, which
					// the constructor's parameter type ensures.
					_autoPostBack = ((WebSplitter)this.Owner).AutoPostBackFlags;
				}
				return _autoPostBack;
			}
		}

		#endregion //Private/Internal/Protected Properties

		#region Private/Internal/Protected Methods
		
		/// <summary>
		/// Only Collapsed, Expanded and SplitterBarPositionChanged can cause a postback. Each uses
		/// the owner's flag for that event, and every other event, including the Collapsing and
		/// Expanding cancel events, always returns Off.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			switch (indexOfClientEventName)
			{
				case SplitterClientEvents.CollapsedID:
					return this.AutoPostBackFlags.Collapsed;
				case SplitterClientEvents.ExpandedID:
					return this.AutoPostBackFlags.Expanded;
				case SplitterClientEvents.SplitterBarPositionChangedID:
					return this.AutoPostBackFlags.SplitterBarPositionChanged;
				default:
					return AutoPostBackFlag.Off;
			}
		}
		#endregion //Private/Internal/Protected Methods

	}
	#endregion //SplitterClientEvents

	#region SplitterPane

	/// <summary>
	/// Represents individual splitter pane that displays content in WebSplitter.
	/// </summary>
	[ToolboxItem(false)]
	public class SplitterPane : ContentPane
	{
		/// <summary>
		/// Represents the margin settings on the pane.
		/// </summary>
		internal int MarginFlag = 0;

		/// <summary>
		/// The initial size of the pane.
		/// </summary>
		internal string InitialSize = string.Empty;

		#region Properties

		/// <summary>
		/// Gets or sets whether the splitter pane will be visible after databinding.
		/// This property is not available for this control.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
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

		/// <summary>
		/// CSS Style Class for the individual layout pane.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_SplitterPane_P_CssClass")]
		[NotifyParentProperty(true)]
		public string CssClass
		{
			get
			{
				return base.CssClass;
			}
			set
			{
				base.CssClass = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the pane is collapsed.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_SplitterPane_P_Collapsed")]
		[NotifyParentProperty(true)]
		public bool Collapsed
		{
			get
			{
				// Slots 5 to 10 hold the pane's own values. PropCount returns 11 so that slot 10
				// is included, and any new slot must raise it.
				return this.GetValue(5, false);
			}
			set
			{
				this.SetValue(5, value);
			}
		}

		/// <summary>
		/// Gets or sets the direction (if any) in which the splitter pane will collapse.
		/// </summary>
		[DefaultValue(CollapseDirection.None)]
		[LocalizedDescription("LD_SplitterPane_P_CollapsedDirection")]
		[NotifyParentProperty(true)]
		public CollapseDirection CollapsedDirection
		{
			get
			{
				// The value is stored as an int, and None is the default when nothing has been
				// set.
				return (CollapseDirection)this.GetValue(6, (int)CollapseDirection.None);
			}
			set
			{
				this.SetValue(6, value);
			}
		}

		/// <summary>
		/// Gets or sets if this pane will be locked at its current size.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_SplitterPane_P_Locked")]
		[NotifyParentProperty(true)]
		public bool Locked
		{
			get
			{
				return this.GetValue(7, false);
			}
			set
			{
				this.SetValue(7, value);
			}
		}

		/// <summary>
		/// Gets or sets the maximum size of this pane that will be displayed.
        /// Only unit types valid in this context are supported.
		/// </summary>
		[DefaultValue(typeof(Unit), "")]
		[LocalizedDescription("LD_SplitterPane_P_MaxSize")]
		[NotifyParentProperty(true)]
		public Unit MaxSize
		{
			get
			{
				// The size setters below store their values as invariant-culture strings. The
				// getter returns Unit.Empty when the slot is unset.
				return this.GetValue(8, Unit.Empty, false);
			}
			set
			{
				// An empty Unit skips validation and is stored as an empty string, which clears
				// the limit.
				if (!value.IsEmpty)
				{
					string exceptionMessage;
					
					// The sign is checked before the unit type. A negative value in any unit fails
					// here and gets the negative-value message.
					if (value.Value < 0.0)
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_MaxSizeNegativeException");
						// If the resource lookup returns null or an empty string, this built-in
						// English text is used instead.
						if (exceptionMessage == null || exceptionMessage.Length == 0)
						{
							exceptionMessage = "SplitterPane.MaxSize property can not be set to negative value";
						}
						throw new ArgumentException(exceptionMessage);
					}
                    else if (!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_MaxSizeUnitException");
						if (exceptionMessage == null || exceptionMessage.Length == 0)
						{
							exceptionMessage = "SplitterPane.MaxSize property can be set only to UnitType Pixel or Percentage";
						}
						throw new ArgumentException(exceptionMessage);
					}
				}

				// The invariant culture keeps the decimal separator fixed. For example, 33.5% is
				// stored as "33.5%" under every server culture.
				this.SetValue(8, value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Gets or sets the minimum size of this pane that will be displayed.
		/// Only unit types valid in this context are supported.
		/// </summary>
		[DefaultValue(typeof(Unit), "10px")]
		[LocalizedDescription("LD_SplitterPane_P_MinSize")]
		[NotifyParentProperty(true)]
		public Unit MinSize
		{
			get
			{
				// When no value is set, MinSize falls back to 10 pixels, which matches the
				// DefaultValue attribute of "10px".
				return this.GetValue(9, Unit.Pixel(10), false);
			}
			set
			{
				// The rules match MaxSize: empty is allowed, negative values throw, and only Pixel
				// or Percentage units are accepted.
				if (!value.IsEmpty)
				{
					string exceptionMessage;
					
					if (value.Value < 0.0)
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_MinSizeNegativeException");
						if (exceptionMessage == null || exceptionMessage.Length == 0)
						{
							exceptionMessage = "SplitterPane.MinSize property can not be set to negative value";
						}
						throw new ArgumentException(exceptionMessage);
					}
                    else if (!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_MinSizeUnitException");
						if (exceptionMessage == null || exceptionMessage.Length == 0)
						{
							exceptionMessage = "SplitterPane.MinSize property can be set only to UnitType Pixel or Percentage";
						}
						throw new ArgumentException(exceptionMessage);
					}
				}

				// Storing an empty string makes the getter return its 10px default again.
				this.SetValue(9, value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Gets or sets the current size of this pane that will be displayed.
		/// </summary>
        [DefaultValue(typeof(Unit), "")]
		[LocalizedDescription("LD_SplitterPane_P_Size")]
		[NotifyParentProperty(true)]
		public Unit Size
		{
			get
			{
				// Size has no default, so Unit.Empty means the pane has no explicit size.
				return this.GetValue(10, Unit.Empty, false);
			}
			set
			{
				// The rules match MaxSize and MinSize: empty is allowed, negative values throw,
				// and only Pixel or Percentage units are accepted.
				if (!value.IsEmpty)
				{
					string exceptionMessage;
					
					if (value.Value < 0.0)
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_SizeNegativeException");
						if (exceptionMessage == null || exceptionMessage.Length == 0)
						{
							exceptionMessage = "SplitterPane.Size property can not be set to negative value";
						}
						throw new ArgumentException(exceptionMessage);
					}
                    else if (!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_SizeUnitException");
						if (exceptionMessage == null || exceptionMessage.Length == 0)
						{
							exceptionMessage = "SplitterPane.Size property can be set only to UnitType Pixel or Percentage";
						}
						throw new ArgumentException(exceptionMessage);
					}
				}

				// For example, Unit.Pixel(200) is stored as "200px" and Unit.Percentage(25) as
				// "25%".
				this.SetValue(10, value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture));
			}
		}

		#endregion // Properties

		#region Base Class Overrides

		#region PropCount

		/// <summary>
		/// Returns the number of properties owned by this instance.
		/// </summary>
		protected override int PropCount
		{
			get
			{
				// This must stay above the highest slot index used by this class, which is 10.
				return 11;
			}
		}

		#endregion // PropCount

		#region SaveClientProperties

		/// <summary>
		/// Allows to save client only properties. Called only when SaveCurrentValuesToViewState is invoked on the associated manager.
		/// </summary>
		protected override void SaveClientProperties()
		{
			// Size is written only when InitialSize is non-empty, so a pane with no initial size
			// sends no "size" entry.
			if (this.InitialSize.Length > 0)
				this.WriteClientOnlyProperty("size", this.InitialSize);

			// Margin is written only for positive flags, so zero, the default, and negative values
			// are left out.
			if (this.MarginFlag > 0)
				this.WriteClientOnlyProperty("margin", this.MarginFlag);

			// The base class writes its client properties after the pane's own.
			base.SaveClientProperties();
		}

		#endregion // SaveClientProperties

		#endregion //Base Class Overrides
	}
	#endregion // SplitterPane

	#region SplitterPaneCollection
	/// <summary>
	/// A collection of <see cref="SplitterPane"></see> objects.
	/// </summary>
	public class SplitterPaneCollection : LayoutPaneCollection
	{
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public SplitterPaneCollection()
		{
		}
		#endregion // Constructor
		
		#region Properties

		/// <summary>
		/// This returns null if the owning control is not a WebSplitter.
		/// </summary>
		internal WebSplitter WebSplitter
		{
			get
			{
				return this.ControlMain as WebSplitter;
			}
		}

		#region Index

		/// <summary>
		/// Returns a <see cref="SplitterPane"></see> object corresponding to an index in the collection.
		/// </summary>
		public new SplitterPane this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if the base list holds an item that is not
				// a SplitterPane.
				return (SplitterPane)base[index];
			}
			set
			{
				base[index] = value;
			}
		}

		#endregion // Index
		#endregion // Properties

		#region Base Class Overrides


		#region Add
		/// <summary>
		/// Adds a new SplitterPane to the collection.
		/// </summary>
		/// <returns>SplitterPane</returns>
		public SplitterPane Add()
		{
			// The cast relies on CreateLayoutPane returning a SplitterPane for this collection.
			// The new pane is added before it is returned.
			SplitterPane newPane = (SplitterPane)this.CreateLayoutPane();
			this.Add(newPane);
			return newPane;
		}

		/// <summary>
		/// Adds a SplitterPane to the collection.
		/// </summary>
		/// <param name="pane">The SplitterPane to add.</param>
		public void Add(SplitterPane pane)
		{
			// Add and Insert go through the internal base methods, so panes added either way are
			// handled by the same base logic.
			this.InternalAdd(pane);
		}

		#endregion // Add
		#region Insert
		/// <summary>
		/// Inserts a new SplitterPane into the collection.
		/// </summary>
		/// <param name="index">The zero-based index to insert at.</param>
		/// <param name="pane">The <see cref="SplitterPane"></see> to insert.</param>
		public void Insert(int index, SplitterPane pane)
		{
			this.InternalInsert(index, pane);
		}
		#endregion // Insert
		#region Remove
		/// <summary>
		/// Removes a SplitterPane from the collection.
		/// </summary>
		/// <param name="pane">The SplitterPane to remove</param>
		public void Remove(SplitterPane pane)
		{
			base.Remove(pane);
		}
		#endregion // Remove
		#region IndexOf
		/// <summary>
		/// Returns the zero-based index of the SplitterPane in the collection.
		/// </summary>
		/// <param name="pane">The SplitterPane whose index you want.</param>
		/// <returns>The index of the <see cref="SplitterPane"></see></returns>
		public int IndexOf(SplitterPane pane)
		{
			return base.IndexOf(pane);
		}
		#endregion // IndexOf
		#region Contains

		/// <summary>
		/// Determines whether the collection contains a pane.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"></see> to find.</param>
		/// <returns>true if the pane exists in the collection.</returns>
		public bool Contains(SplitterPane pane)
		{
			return base.Contains(pane);
		}

		#endregion // Contains

		#endregion //Base Class Overrides
	}
	#endregion // SplitterPaneCollection
}
