using System;
using System.Web;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Web.Security;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Holds no state of its own: every property reads and writes the owning tree's RunBot store,
	/// so two instances built on the same control see the same values.
	/// </summary>
	public class DragDropSettings
	{
		/// <summary>
		/// These keys share the RunBot store with the rest of the control, so each must stay unique
		/// across it or settings overwrite one another.
		/// </summary>
		private const string AllowDropID = "T14";
		private const string EnableDragDropID = "T13";
		private const string EnableExpandOnDropID = "D01";
		private const string ExpandDelayID = "D02";
		private const string DragMarkupCssClassID = "D03";
		private const string DropTargetCssClassID = "D04";

		/// <summary>
		/// Created once per settings object and never replaced, because DropIndicator has no setter
		/// and is persisted as inner content.
		/// </summary>
		private DropIndicator _dropIndicator;
		private WebDataTree _control;

		/// <summary>
		/// The control must not be null, since every property dereferences its RunBot store.
		/// </summary>
		public DragDropSettings(WebDataTree control)
		{
			_control = control;
			this._dropIndicator = new DropIndicator(control);
		}

		/// <summary>
		/// Determines if the control allows nodes to be dragged.
		/// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_DT_P_EnableDragDrop"),
		DefaultValue(false),
		NotifyParentProperty(true),
		PersistenceMode( PersistenceMode.Attribute )]
		public bool EnableDragDrop
		{
			get
			{
				// The default given here must match the DefaultValue attribute and the check in
				// IsEmpty, or designer persistence and IsEmpty will disagree.
				return this._control.RunBot.GetValue( EnableDragDropID, false );
			}

			set
			{
				this._control.RunBot.SetValue( EnableDragDropID, value );
			}
		}

		/// <summary>
		/// Determines if the control allows nodes to be drop into it.
		/// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_DT_P_AllowDrop"),
		DefaultValue(false),
		NotifyParentProperty(true),
		PersistenceMode( PersistenceMode.Attribute )]
		public bool AllowDrop
		{
			get
			{
				return this._control.RunBot.GetValue( AllowDropID, false );
			}

			set
			{
				this._control.RunBot.SetValue(AllowDropID, value);
			}
		}

		/// <summary>
		/// Determines if the control shows the drop indicator when nodes are dragged over it.
		/// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_DT_P_EnableDropInsertion"),
		DefaultValue(true),
		NotifyParentProperty(true),
		PersistenceMode( PersistenceMode.Attribute )]
		public bool EnableDropInsertion
		{
			get
			{
				// Keyed by a WebDataTreeProps value rather than a string ID like the neighbouring
				// properties.
				return this._control.RunBot.GetValue( (int)WebDataTreeProps.EnableDropInsertion, true );
			}

			set
			{
				this._control.RunBot.SetValue( (int)WebDataTreeProps.EnableDropInsertion, value );
			}
		}

		/// <summary>
		/// Determines if a collapsed node is automatically expanded when a node is dragged over it.
		/// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_DT_P_EnableExpandOnDrop"),
		DefaultValue(true),
		NotifyParentProperty(true),
		PersistenceMode( PersistenceMode.Attribute )]
		public bool EnableExpandOnDrop
		{
			get
			{
				return this._control.RunBot.GetValue( EnableExpandOnDropID, true );
			}

			set
			{
				this._control.RunBot.SetValue(EnableExpandOnDropID, value);
			}
		}

		/// <summary>
		/// Determines how the drag action is initiated.
		/// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_DT_P_DragMode"),
		DefaultValue(DragDropMode.Default),
		NotifyParentProperty(true),
		PersistenceMode( PersistenceMode.Attribute )]
		public DragDropMode DragDropMode
		{
			get
			{
				// The cast assumes the stored value is a DragDropMode, and Default is returned
				// when nothing has been set.
				return (DragDropMode)this._control.RunBot.GetValue( (int)WebDataTreeProps.DragDropMode, DragDropMode.Default );
			}

			set
			{
				this._control.RunBot.SetValue( (int)WebDataTreeProps.DragDropMode, value );
			}
		}

		
		/// <summary>
		/// Gets or sets the CssClass that is attatched to the Drag Markup.
		/// </summary>
		[LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DT_DDS_P_DragMarkupCssClass"),
		DefaultValue(""),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.Attribute)]
		public string DragMarkupCssClass
		{
			get
			{
				// An empty string means no class is attached; IsEmpty compares against
				// string.Empty, so storing null would count as modified.
				return this._control.RunBot.GetValue(DragMarkupCssClassID, "");
			}
			set
			{
				this._control.RunBot.SetValue(DragMarkupCssClassID, value);
			}
		}

		/// <summary>
		/// Gets or sets the CssClass that is attatched when a Node is being droped into.
		/// </summary>
		[LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DT_DDS_P_DropTargetCssClass"),
		DefaultValue(""),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.Attribute)]
		public string DropTargetCssClass
		{
			get
			{
				return this._control.RunBot.GetValue(DropTargetCssClassID, "");
			}
			set
			{
				this._control.RunBot.SetValue(DropTargetCssClassID, value);
			}
		}

		/// <summary>
		/// Gets or sets the delay amount that is waited before node is expanded.
		/// </summary>
		[LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DT_DDS_P_ExpandDelay"),
		DefaultValue(1000),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.Attribute)]
		public int ExpandDelay
		{
			get
			{
				// The delay is taken as given, so zero or negative values are stored without any
				// check.
				return _control.RunBot.GetValue(ExpandDelayID, 1000);
			}
			set
			{
				this._control.RunBot.SetValue(ExpandDelayID, value);
			}
		}

		/// <summary>
		/// Exposes the DropIndicator that is attached to these settings.
		/// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_DT_P_DropIndicator"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public DropIndicator DropIndicator        
		{
			get
			{
				return this._dropIndicator;
			} 
		}
		/// <summary>
		/// Gets if the saveable properties of this object are set to their default values.
		/// </summary>
		[Browsable(false)]
		public bool IsEmpty
		{
			get
			{
				// Each default tested here must match its getter's fallback: false, false, true,
				// true, Default, empty, empty, 1000, and an empty DropIndicator. Changing a
				// default in one place only makes IsEmpty wrong.
				return !this.EnableDragDrop &&
					!this.AllowDrop &&
					this.EnableDropInsertion &&
					this.EnableExpandOnDrop &&
					this.DragDropMode == DragDropMode.Default &&
					this.DragMarkupCssClass == string.Empty &&
					this.DropTargetCssClass == string.Empty && 
					this.ExpandDelay == 1000 &&
					this.DropIndicator.IsEmpty;
			}
		}
		/// <summary>
		/// Returns a string value for this object if it has been modified from the default state. 
		/// </summary>
		public override string ToString()
		{
			// Returns an empty string in the default state so the designer's property grid shows
			// the expandable object blank until something changes.
			if ( this.IsEmpty )
				return String.Empty;

			return SR.GetString("LD_HasData");
		}
	}

	/// <summary>
	/// Shares the owning tree's RunBot store, using the "DI" keys so they stay apart from the
	/// DragDropSettings keys.
	/// </summary>
	public class DropIndicator
	{
		private const string VisibleID = "DI01";
		private const string InsertBeforeTextFormatStringID = "DI02";
		private const string InsertAfterTextFormatStringID = "DI03";
		private const string InsertBetweenTextFormatStringID = "DI04";
		private const string MoveToTextFormatStringID = "DI05";
		private const string CopyToTextFormatStringID = "DI06";
		private const string CssClassID = "DI07";
		private WebDataTree _control;

		public DropIndicator(WebDataTree control)
		{
			this._control = control;
		}

		/// <summary>
		/// Gets or sets whether the drop indicator is visible while dragging a node over the control.
		/// </summary>
		[LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DT_DDS_P_ShowDropIndicator"),
		DefaultValue(true),
		Browsable(true),
		NotifyParentProperty(true)]        
		public bool Visible
		{
			get
			{
				return this._control.RunBot.GetValue(VisibleID, true);
			}
			set
			{
				this._control.RunBot.SetValue(VisibleID, value);
			}
		}

		/// <summary>
		/// Gets or sets the css class that is attatched to the Drop Indicator.
		/// </summary>
		[LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DT_DDS_P_DropIndicatorCssClass"),
		DefaultValue(""),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode( PersistenceMode.Attribute )]
		public string CssClass
		{
			get
			{
				return this._control.RunBot.GetValue(CssClassID, "");
			}
			set
			{
				this._control.RunBot.SetValue(CssClassID, value);
			}
		}

		[LocalizedCategory("LC_Appearance"),
		LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString"),
		LocalizedDescription("LD_DT_DI_D_InsertBeforeTextFormatString"),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode( PersistenceMode.Attribute )]
		public string InsertBeforeTextFormatString
		{
			get
			{
				// The fallback is the localized resource text, so the default depends on the
				// current culture and cannot be written as a constant DefaultValue.
				return this._control.RunBot.GetValue(InsertBeforeTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString"));
			}
			set
			{
				this._control.RunBot.SetValue(InsertBeforeTextFormatStringID, value);
			}
		}

		[LocalizedCategory("LC_Appearance"),
		LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString"),
		LocalizedDescription("LD_DT_DI_D_InsertAfterTextFormatString"),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode( PersistenceMode.Attribute )]		
		public string InsertAfterTextFormatString
		{
			get
			{
				return this._control.RunBot.GetValue(InsertAfterTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString"));
			}
			set
			{
				this._control.RunBot.SetValue(InsertAfterTextFormatStringID, value);
			}
		}

		[LocalizedCategory("LC_Appearance"),
		LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString"),
		LocalizedDescription("LD_DT_DI_D_InsertBetweenTextFormatString"),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode( PersistenceMode.Attribute )]
		public string InsertBetweenTextFormatString
		{
			get
			{
				return this._control.RunBot.GetValue(InsertBetweenTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString"));
			}
			set
			{
				this._control.RunBot.SetValue(InsertBetweenTextFormatStringID, value);
			}
		}

		[LocalizedCategory("LC_Appearance"),
		LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorMoveToTextFormatString"),
		LocalizedDescription("LD_DT_DI_D_MoveToTextFormatString"),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode( PersistenceMode.Attribute )]
		public string MoveToTextFormatString
		{
			get
			{
				return this._control.RunBot.GetValue(MoveToTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorMoveToTextFormatString"));
			}
			set
			{
				this._control.RunBot.SetValue(MoveToTextFormatStringID, value);
			}
		}

		[LocalizedCategory("LC_Appearance"),
		LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorCopyToTextFormatString"),
		LocalizedDescription("LD_DT_DI_D_CopyToTextFormatString"),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode( PersistenceMode.Attribute )]
		public string CopyToTextFormatString
		{
			get
			{
				return this._control.RunBot.GetValue(CopyToTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorCopyToTextFormatString"));
			}
			set
			{
				this._control.RunBot.SetValue(CopyToTextFormatStringID, value);
			}
		}

		/// <summary>
		/// Gets if the saveable properties of this object are set to their default values.
		/// </summary>
		[Browsable(false)]
		public bool IsEmpty
		{
			get
			{
				// The text defaults are looked up again through SR.GetString, so this check
				// follows the same culture as the getters. A value set explicitly to the localized
				// default still counts as empty.
				return
					this.Visible &&
					this.CssClass == string.Empty &&
					this.InsertBeforeTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString") &&
					this.InsertAfterTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString") && 
					this.InsertBetweenTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString") && 
					this.MoveToTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorMoveToTextFormatString") &&
					this.CopyToTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorCopyToTextFormatString");
			}
		}

		/// <summary>
		/// Returns a string value for this object if it has been modified from the default state. 
		/// </summary>
		public override string ToString()
		{
			if ( this.IsEmpty )
				return String.Empty;

			return SR.GetString("LD_HasData");
		}
	}    
}
