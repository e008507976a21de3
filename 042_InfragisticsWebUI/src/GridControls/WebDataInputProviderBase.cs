/*
 * Shared base for grid editors that host a control from an external data-input assembly.
 * Subclasses supply only Name, which completes TypeName, while the assembly names and client class
 * name are fixed here for all of them. Appearance properties forward to GetEditorProp and
 * SetEditorProp with short paths, either at the editor's top level or under Font. Each getter
 * falls back to the value in its DefaultValue attribute when the stored object is null or of
 * another type, so unset properties are not serialized.
 */
using System;
using System.Web.UI;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI.WebControls;

using Infragistics.Web.UI;
using Infragistics.Shared;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Abstract, so only a subclass that implements Name can be created.
	/// </summary>
	public abstract class WebDataInputProviderBase : ExternalEditorProvider
	{
		#region Abstract Members

		/// <summary>
		/// Hidden from the property grid and skipped by designer serialization, because each
		/// subclass fixes it in code rather than letting markup set it.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[System.ComponentModel.Browsable( false )]
		public abstract string Name
		{
			get;
		}

		public override string AssemblyName
		{
			get { return "Fensarix.WebUI.WebDataInput.v11.2"; }
		}

		public override string QualifiedAssemblyName
		{
			get { return string.Concat( this.AssemblyName, ", Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb" ); }
		}

		public override string TypeName
		{
			// Concatenates the namespace prefix with Name. For example, a Name of Foo yields a
			// type name ending in WebDataInput.Foo, and a null Name yields only the prefix ending
			// in a dot, since string concatenation treats null as empty.
			get { return "Infragistics.WebUI.WebDataInput." + this.Name; }
		}

		#endregion // Abstract Members

		protected override string ClientObjectClassName
		{
			// Every subclass shares this client class name, unlike TypeName, which varies with
			// Name.
			get { return "Infragistics.Web.UI.TextEditProvider"; }
		}

		#region  BackColor (DefaultValue(typeof(Color), Empty))
		[LocalizedDescription( "LD_WDG_WDIPB_P_BackColor" )]
		[Editor(
			"Infragistics.Web.UI.Design.ColorUITypeEditor," +
			"Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( typeof( Color ), "" )]
		[NotifyParentProperty( true )]
		public Color BackColor
		{	
			get
			{
				// A one-name path sets the color directly on the editor control; ForeColor and the
				// border properties below do the same.
				object o = this.GetEditorProp( "BackColor" );
				if ( !( o is Color ) )
					return Color.Empty;

				return (Color)o;
			}
			set
			{
				this.SetEditorProp( value, "BackColor" );
			}
		}
		#endregion //BackColor
	
		#region  ForeColor (DefaultValue(typeof(Color), Empty))
		[LocalizedDescription( "LD_WDG_WDIPB_P_ForeColor" )]
		[Editor(
			"Infragistics.Web.UI.Design.ColorUITypeEditor," +
			"Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( typeof( Color ), "" )]
		[NotifyParentProperty( true )]
		public Color ForeColor
		{
			get
			{
				object o = this.GetEditorProp( "ForeColor" );
				if ( !( o is Color ) )
					return Color.Empty;

				return (Color)o;
			}
			set
			{
				this.SetEditorProp( value, "ForeColor" );
			}
		}
		#endregion //ForeColor

		#region BorderColor (DefaultValue(typeof(Color), Empty))
		[LocalizedDescription( "LD_WDG_WDIPB_P_BorderColor" )]
		[Editor(
		   "Infragistics.Web.UI.Design.ColorUITypeEditor," +
			"Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( typeof( Color ), "" )]
		[NotifyParentProperty( true )]
		public Color BorderColor
		{
			get
			{
				object o = this.GetEditorProp( "BorderColor" );
				if ( !( o is Color ) )
					return Color.Empty;

				return (Color)o;
			}
			set
			{
				this.SetEditorProp( value, "BorderColor" );
			}
		}
		#endregion // BorderColor
	
		#region BorderWidth (DefaultValue(typeof(Unit), ""))
		[LocalizedDescription( "LD_WDG_WDIPB_P_BorderWidth" )]
		[DefaultValue( typeof( Unit ), "" )]
		[NotifyParentProperty( true )]
		public Unit BorderWidth
		{
			get
			{
				object o = this.GetEditorProp( "BorderWidth" );
				if ( !( o is Unit ) )
					return Unit.Empty;

				return (Unit)o;
			}
			set
			{
				this.SetEditorProp( value, "BorderWidth" );
			}
		}
		#endregion // BorderWidth
	
		#region BorderStyle (DefaultValue(typeof(BorderStyle), NotSet))
		[LocalizedDescription( "LD_WDG_WDIPB_P_BorderStyle" )]
		[DefaultValue( typeof( BorderStyle ), "NotSet" )]
		[NotifyParentProperty( true )]
		public BorderStyle BorderStyle
		{
			get
			{
				object o = this.GetEditorProp( "BorderStyle" );
				if ( !( o is BorderStyle ) )
					return BorderStyle.NotSet;

				return (BorderStyle)o;
			}
			set
			{
				this.SetEditorProp( value, "BorderStyle" );
			}
		}
		#endregion // BorderStyle
	
		#region  FontSize (DefaultValue(typeof(FontUnit), Empty))
		[LocalizedDescription( "LD_WDG_WDIPB_P_FontSize" )]
		[DefaultValue( typeof( FontUnit ), "" )]
		[NotifyParentProperty( true )]
		public FontUnit FontSize
		{
			get
			{
				// The four font properties use two-name paths through the editor's Font object, so
				// they all change that one nested object.
				object o = this.GetEditorProp( "Font", "Size" );
				if ( !( o is FontUnit ) )
					return FontUnit.Empty;

				return (FontUnit)o;
			}
			set
			{
				this.SetEditorProp( value, "Font", "Size" );
			}
		}
		#endregion // FontSize

		#region FontName (DefaultValue(""))
		[LocalizedDescription( "LD_WDG_WDIPB_P_FontName" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		public string FontName
		{
			get
			{
				object o = this.GetEditorProp( "Font", "Name" );
				// A stored null, or any non-string, reads as an empty string, matching
				// DefaultValue("").
				if ( !( o is string ) )
					return "";

				return (string)o;
			}
			set
			{
				this.SetEditorProp( value, "Font", "Name" );
			}
		}
		#endregion // FontName

		#region FontBold (DefaultValue(false))
		[LocalizedDescription( "LD_WDG_WDIPB_P_FontBold" )]
		[DefaultValue( false )]
		[NotifyParentProperty( true )]
		public bool FontBold
		{
			get
			{
				object o = this.GetEditorProp( "Font", "Bold" );
				if ( !( o is bool ) )
					return false;

				return (bool)o;
			}
			set
			{
				this.SetEditorProp( value, "Font", "Bold" );
			}
		}
		#endregion // FontBold

		#region FontItalic (DefaultValue(false))
		[LocalizedDescription( "LD_WDG_WDIPB_P_FontItalic" )]
		[DefaultValue( false )]
		[NotifyParentProperty( true )]
		public bool FontItalic
		{
			get
			{
				object o = this.GetEditorProp( "Font", "Italic" );
				if ( !( o is bool ) )
					return false;

				return (bool)o;
			}
			set
			{
				this.SetEditorProp( value, "Font", "Italic" );
			}
		}
		#endregion // FontItalic

		#region HorizontalAlign (DefaultValue(typeof(HorizontalAlign), NotSet))
		[LocalizedDescription( "LD_WDG_WDIPB_P_HorizontalAlign" )]
		[DefaultValue( typeof( HorizontalAlign ), "NotSet" )]
		[NotifyParentProperty( true )]
		public virtual HorizontalAlign HorizontalAlign
		{
			get
			{
				object o = this.GetEditorProp( "HorizontalAlign" );
				if ( !( o is HorizontalAlign ) )
					return HorizontalAlign.NotSet;

				return (HorizontalAlign)o;
			}
			set
			{
				this.SetEditorProp( value, "HorizontalAlign" );
			}
		}
		#endregion // HorizontalAlign
	}
}
