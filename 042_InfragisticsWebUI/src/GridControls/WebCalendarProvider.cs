/*
 * Configures an external calendar control as a grid editor for DateTime columns, naming its
 * assembly and type for the ExternalEditorProvider base. Each settable property declared here
 * stores its value through SetEditorProp, with a path of property names such as Layout,
 * CalendarStyle, BackColor, and reads it back through GetEditorProp with the same path. Getters
 * type-check the returned object and fall back to a fixed value when it is null or of another
 * type. Where a DefaultValue attribute is present, that fallback equals the attribute's value, so
 * unset properties are not serialized. Culture adds normalization against the thread culture.
 */
using System;
using System.Web.UI;
using System.Drawing;
using System.Reflection;
using System.Drawing.Design;
using System.Globalization;
using System.ComponentModel;
using System.Web.UI.WebControls;

using Infragistics.Web.UI;

using Infragistics.Shared;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// An Obsolete attribute with only a message makes each reference compile with a warning, not
	/// an error.
	/// </summary>
	[Obsolete( "This class is obsolete. Use the MonthCalendarProvider instead." )]
	public class WebCalendarProvider : ExternalEditorProvider
	{
		public WebCalendarProvider() : base()
		{
		}

		public WebCalendarProvider( string id ) : base()
		{
			// A null or empty id leaves ID as the base class set it.
			if ( id != null && id.Length > 0 )
				this.ID = id;
		}

		public override string AssemblyName
		{
			get { return "Fensarix.WebUI.WebDateChooser.v11.2"; }
		}

		public override string QualifiedAssemblyName
		{
			// Appends a hard-coded version, culture and public-key suffix to AssemblyName to form
			// a fully qualified assembly name. The suffix must be kept in step with the assembly
			// actually deployed.
			get { return string.Concat( this.AssemblyName, ", Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb" ); }
		}

		public override string TypeName
		{
			// Full type name of the calendar control inside that assembly; together with
			// QualifiedAssemblyName it identifies the external editor.
			get { return "Infragistics.WebUI.WebSchedule.WebCalendar"; }
		}

		protected override void InitializeEditor()
		{
			// Goes through the BackColor property below, so it writes White to Layout,
			// CalendarStyle, BackColor, which is the same value the getter falls back to and
			// DefaultValue declares.
			this.BackColor = Color.White;
		}

		protected override string ClientObjectClassName
		{
			get { return "Infragistics.Web.UI.CalendarProvider"; }
		}

		protected override bool CanEditType( Type t )
		{
			// Only an exact System.DateTime full name matches; a nullable DateTime column has a
			// different FullName and is rejected.
			switch ( t.FullName )
			{
				case "System.DateTime":

					return true;
			}

			return false;
		}

		#region MaxDate (DefaultValue(DateTime.MinValue))
		[LocalizedDescription( "LD_WDG_WCP_P_MaxDate" )]
		[DefaultValue( typeof( DateTime ), "" )]
		[NotifyParentProperty( true )]
		public DateTime MaxDate
		{
			get
			{
				// Anything that is not a DateTime, including null, reads as DateTime.MinValue; the
				// empty DefaultValue string also converts to DateTime.MinValue, so an unset
				// MaxDate is not serialized.
				object o = this.GetEditorProp( "Layout", "MaxDate" );
				if ( !( o is DateTime ) )
					return DateTime.MinValue;

				return (DateTime)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "MaxDate" );
			}
		}
		#endregion // MaxDate

		#region MinDate (DefaultValue(DateTime.MinValue))
		[LocalizedDescription( "LD_WDG_WCP_P_MinDate" )]
		[DefaultValue( typeof( DateTime ), "" )]
		[NotifyParentProperty( true )]
		public DateTime MinDate
		{
			get
			{
				// Uses the same fallback as MaxDate, so when both are unset they read as equal,
				// each DateTime.MinValue.
				object o = this.GetEditorProp( "Layout", "MinDate" );
				if ( !( o is DateTime ) )
					return DateTime.MinValue;

				return (DateTime)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "MinDate" );
			}
		}
		#endregion // MinDate

		#region BackColor (DefaultValue(typeof(Color), "White"))
		[LocalizedDescription( "LD_WDG_WCP_P_BackColor" )]
		[Editor(
			"Infragistics.Web.UI.Design.ColorUITypeEditor," +
			"Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof( UITypeEditor ) )]
		[DefaultValue( typeof( Color ), "White" )]
		[NotifyParentProperty( true )]
		public Color BackColor
		{
			get
			{
				// The White fallback matches InitializeEditor and DefaultValue, so a freshly
				// initialized provider reports no change to BackColor.
				object o = this.GetEditorProp( "Layout", "CalendarStyle", "BackColor" );
				if ( !( o is Color ) )
					return Color.White;

				return (Color)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "CalendarStyle", "BackColor" );
			}
		}
		#endregion // BackColor

		#region ForeColor (DefaultValue(typeof(Color), Empty)
		[LocalizedDescription( "LD_WDG_WCP_P_ForeColor" )]
		[Editor(
			"Infragistics.Web.UI.Design.ColorUITypeEditor," +
			"Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof( UITypeEditor ) )]
		[DefaultValue( typeof( Color ), "" )]
		[NotifyParentProperty( true )]
		public Color ForeColor
		{
			get
			{
				// The empty DefaultValue string converts to Color.Empty, the same value returned
				// when no Color is stored.
				object o = this.GetEditorProp( "Layout", "CalendarStyle", "ForeColor" );
				if ( !( o is Color ) )
					return Color.Empty;

				return (Color)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "CalendarStyle", "ForeColor" );
			}
		}
		#endregion //ForeColor

		#region BorderColor (DefaultValue(typeof(Color), Empty)
		[LocalizedDescription( "LD_WDG_WCP_P_BorderColor" )]
		[Editor(
			"Infragistics.Web.UI.Design.ColorUITypeEditor," +
			"Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof( UITypeEditor ) )]
		[DefaultValue( typeof( Color ), "" )]
		[NotifyParentProperty( true )]
		public Color BorderColor
		{
			get
			{
				// The border properties share the Layout, CalendarStyle path with the two colors
				// above, so all five style the same nested object.
				object o = this.GetEditorProp( "Layout", "CalendarStyle", "BorderColor" );
				if ( !( o is Color ) )
					return Color.Empty;

				return (Color)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "CalendarStyle", "BorderColor" );
			}
		}
		#endregion // BorderColor

		#region BorderWidth (DefaultValue(typeof(Unit), ""))
		[LocalizedDescription( "LD_WDG_WCP_P_BorderWidth" )]
		[DefaultValue( typeof( Unit ), "" )]
		[NotifyParentProperty( true )]
		public Unit BorderWidth
		{
			get
			{
				object o = this.GetEditorProp( "Layout", "CalendarStyle", "BorderWidth" );
				if ( !( o is Unit ) )
					return Unit.Empty;

				return (Unit)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "CalendarStyle", "BorderWidth" );
			}
		}
		#endregion // BorderWidth

		#region BorderStyle (DefaultValue(typeof(BorderStyle), NotSet))
		[LocalizedDescription( "LD_WDG_WCP_P_BorderStyle" )]
		[DefaultValue( typeof( BorderStyle ), "NotSet" )]
		[NotifyParentProperty( true )]
		public BorderStyle BorderStyle
		{
			get
			{
				object o = this.GetEditorProp( "Layout", "CalendarStyle", "BorderStyle" );
				if ( !( o is BorderStyle ) )
					return BorderStyle.NotSet;

				return (BorderStyle)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "CalendarStyle", "BorderStyle" );
			}
		}
		#endregion // BorderStyle

		#region DayFontSize (DefaultValue(FontUnit.Empty))
		[LocalizedDescription( "LD_WDG_WCP_P_FontSize" )]
		[DefaultValue( typeof( FontUnit ), "" )]
		[NotifyParentProperty( true )]
		public FontUnit DayFontSize
		{
			get
			{
				// This property and the three Font properties below read and write under Layout,
				// DayStyle, Font, not under CalendarStyle like the color and border properties.
				object o = this.GetEditorProp( "Layout", "DayStyle", "Font", "Size" );
				if ( !( o is FontUnit ) )
					return FontUnit.Empty;

				return (FontUnit)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "DayStyle", "Font", "Size" );
			}
		}
		#endregion // DayFontSize
	
		#region FontName (DefaultValue(""))
		[LocalizedDescription( "LD_WDG_WCP_P_FontName" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		public string FontName
		{
			get
			{
				object o = this.GetEditorProp( "Layout", "DayStyle", "Font", "Name" );
				// A stored null, or any non-string, reads back as string.Empty, matching
				// DefaultValue("").
				if ( !( o is string ) )
					return string.Empty;

				return (string)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "DayStyle", "Font", "Name" );
			}
		}
		#endregion // FontName

		#region FontBold (DefaultValue(false))
		[LocalizedDescription( "LD_WDG_WCP_P_FontBold" )]
		[DefaultValue( false )]
		[NotifyParentProperty( true )]
		public bool FontBold
		{
			get
			{
				object o = this.GetEditorProp( "Layout", "DayStyle", "Font", "Bold" );
				// Anything other than a stored bool reads as false, and so does FontItalic.
				if ( !( o is bool ) )
					return false;

				return (bool)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "DayStyle", "Font", "Bold" );
			}
		}
		#endregion // FontBold

		#region FontItalic (DefaultValue(false))
		[LocalizedDescription( "LD_WDG_WCP_P_FontItalic" )]
		[DefaultValue( false )]
		[NotifyParentProperty( true )]
		public bool FontItalic
		{
			get
			{
				object o = this.GetEditorProp( "Layout", "DayStyle", "Font", "Italic" );
				if ( !( o is bool ) )
					return false;

				return (bool)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "DayStyle", "Font", "Italic" );
			}
		}
		#endregion // FontItalic

		#region Culture (DefaultValue(CultureInfo.CurrentCulture)
		/// <summary>
		/// Gets or sets the culture.
		/// </summary>
		/// <value>The culture.</value>
		[Editor( typeof( UITypeEditor ), typeof( System.ComponentModel.CultureInfoConverter ) )]
		[LocalizedDescription( "LD_WDG_WCP_P_Culture" )]
		[NotifyParentProperty( true )]
		public CultureInfo Culture
		{
			get
			{
				// Returns null rather than a culture when nothing usable is stored; as the setter
				// shows, null stands for the current thread culture.
				object o = this.GetEditorProp( "Layout", "Culture" );
				if ( !( o is CultureInfo ) )
					return null;

				return (CultureInfo)o;
			}
			set
			{
				// Storing the thread's current culture becomes storing null. For example, on an
				// en-US thread, setting en-US persists as unset, while fr-FR is stored as given;
				// CultureInfo.Equals compares the culture name and compare info.
				if ( value != null && value.Equals( System.Threading.Thread.CurrentThread.CurrentCulture ) )
					value = null;

				this.SetEditorProp( value, "Layout", "Culture" );
			}
		}

		/// <summary>
		/// Culture has no DefaultValue attribute, so the designer relies on the
		/// ShouldSerializeCulture and ResetCulture naming convention; EditorBrowsable Never hides
		/// both from IntelliSense.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeCulture()
		{
			CultureInfo culture = this.Culture;
			// The check uses whatever culture the current thread has at call time, so one stored
			// value can be serialized on one thread and skipped on another.
			if ( culture == null || culture.Equals( System.Threading.Thread.CurrentThread.CurrentCulture ) )
				return false;
			else
				return true;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetCulture()
		{
			// Clears the stored culture so the getter returns null again.
			this.SetEditorProp( null, "Layout", "Culture" );
		}
		#endregion // Culture

		/// <summary>
		/// Gets/Sets ShowNextPrevMonth
		/// </summary>
		[DefaultValue( true )]
		[LocalizedDescription( "LD_WDG_WCP_P_ShowNextPrevMonth" )]
		[NotifyParentProperty( true )]
		public bool ShowNextPrevMonth
		{
			get
			{
				object val = this.GetEditorProp( "Layout", "ShowNextPrevMonth" );
				// Anything other than a stored bool reads as true, matching DefaultValue(true);
				// ShowTitle, ShowMonthDropDown, ShowYearDropDown and ShowFooter below follow the
				// same rule.
				if ( !( val is bool ) )
					return true;
				return (bool)val;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "ShowNextPrevMonth" );
			}
		}


		#region ShowTitle (DefaultValue(true))
		[LocalizedDescription( "LD_WDG_WCP_P_ShowTitle" )]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		public bool ShowTitle
		{
			get
			{
				object o = this.GetEditorProp( "Layout", "ShowTitle" );
				if ( !( o is bool ) )
					return true;

				return (bool)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "ShowTitle" );
			}
		}
		#endregion // ShowTitle

		#region ShowMonthDropDown (DefaultValue(true))

		[LocalizedDescription( "LD_WDG_WCP_P_ShowMonthDropDown" )]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		public bool ShowMonthDropDown
		{
			get
			{
				object o = this.GetEditorProp( "Layout", "ShowMonthDropDown" );
				if ( !( o is bool ) )
					return true;

				return (bool)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "ShowMonthDropDown" );
			}
		}
		#endregion // ShowMonthDropDown

		#region ShowYearDropDown (DefaultValue(true))
		[LocalizedDescription( "LD_WDG_WCP_P_ShowYearDropDown" )]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		public bool ShowYearDropDown
		{
			get
			{
				object o = this.GetEditorProp( "Layout", "ShowYearDropDown" );
				if ( !( o is bool ) )
					return true;

				return (bool)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "ShowYearDropDown" );
			}
		}
		#endregion // ShowYearDropDown

		#region ShowFooter (DefaultValue(true))
		[LocalizedDescription( "LD_WDG_WCP_P_ShowFooter" )]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		public bool ShowFooter
		{
			get
			{
				object o = this.GetEditorProp( "Layout", "ShowFooter" );
				if ( !( o is bool ) )
					return true;

				return (bool)o;
			}
			set
			{
				this.SetEditorProp( value, "Layout", "ShowFooter" );
			}
		}
		#endregion // ShowFooter

		#region Width (DefaultValue(typeof(Unit), ""))
		[LocalizedDescription( "LD_WDG_WCP_P_Width" )]
		[DefaultValue( typeof( Unit ), "" )]
		[NotifyParentProperty( true )]
		public Unit Width
		{
			get
			{
				// Width and Height use a one-name path, so they set the editor's own top-level
				// properties rather than anything under Layout.
				object o = this.GetEditorProp( "Width" );
				if ( !( o is Unit ) )
					return Unit.Empty;

				return (Unit)o;
			}
			set
			{
				this.SetEditorProp( value, "Width" );
			}
		}
		#endregion // Width

		#region Height (DefaultValue(typeof(Unit), ""))
		[LocalizedDescription( "LD_WDG_WCP_P_Height" )]
		[DefaultValue( typeof( Unit ), "" )]
		[NotifyParentProperty( true )]
		public Unit Height
		{
			get
			{
				object o = this.GetEditorProp( "Height" );
				if ( !( o is Unit ) )
					return Unit.Empty;

				return (Unit)o;
			}
			set
			{
				this.SetEditorProp( value, "Height" );
			}
		}
		#endregion // Height
	}
}
