namespace Infragistics.WebUI.Util.Serialization
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Xml;

	/// <summary>
	/// What a preset holds.
	/// </summary>
	public enum PresetType
	{
		All,
		Appearance,
		Behavior
	}

	/// <summary>
	/// Implemented by the controls whose settings can be saved to and loaded from presets; the
	/// filter document names the properties a preset may hold (all, when there is none).
	/// </summary>
	public interface ISupportPresetSerialization
	{
		XmlDocument FilterDocument { get; }
	}

	/// <summary>
	/// Saves a control's settings to a preset and loads them back: each browsable, writable
	/// property whose value differs from its default and converts to text, as
	/// &lt;Preset Name=".." Description=".." Type=".."&gt;&lt;Property Name=".." Value=".."/&gt;.
	/// </summary>
	public sealed class Serializer
	{
		private Serializer() { }

		public static void SavePreset( ISupportPresetSerialization control, string filePath, string name, string desc, PresetType presetType )
		{
			using ( StreamWriter writer = new StreamWriter( filePath ) )
				SavePreset( control, writer, name, desc, presetType );
		}

		public static void SavePreset( ISupportPresetSerialization control, Stream stream, string name, string desc, PresetType presetType )
		{
			StreamWriter writer = new StreamWriter( stream );
			SavePreset( control, writer, name, desc, presetType );
			writer.Flush();
		}

		public static void SavePreset( ISupportPresetSerialization control, TextWriter textWriter, string name, string desc, PresetType presetType )
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement( "Preset" );
			doc.AppendChild( root );
			root.SetAttribute( "Name", name ?? string.Empty );
			root.SetAttribute( "Description", desc ?? string.Empty );
			root.SetAttribute( "Type", presetType.ToString() );
			foreach ( PropertyDescriptor prop in Properties( control ) )
			{
				if ( !prop.ShouldSerializeValue( control ) )
					continue;
				XmlElement element = doc.CreateElement( "Property" );
				element.SetAttribute( "Name", prop.Name );
				element.SetAttribute( "Value", prop.Converter.ConvertToInvariantString( prop.GetValue( control ) ) );
				root.AppendChild( element );
			}
			doc.Save( textWriter );
		}

		public static void LoadPreset( ISupportPresetSerialization control, string filePath, bool reset )
		{
			using ( StreamReader reader = new StreamReader( filePath ) )
				LoadPreset( control, reader, reset );
		}

		public static void LoadPreset( ISupportPresetSerialization control, Stream stream, bool reset )
		{
			LoadPreset( control, new StreamReader( stream ), reset );
		}

		/// <summary>
		/// Sets the preset's properties on the control, after resetting the others when asked to.
		/// </summary>
		public static void LoadPreset( ISupportPresetSerialization control, TextReader reader, bool reset )
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load( reader );
			PropertyDescriptorCollection props = Properties( control );
			if ( reset )
			{
				foreach ( PropertyDescriptor prop in props )
					if ( prop.CanResetValue( control ) )
						prop.ResetValue( control );
			}
			foreach ( XmlElement element in doc.DocumentElement.SelectNodes( "Property" ) )
			{
				PropertyDescriptor prop = props.Find( element.GetAttribute( "Name" ), false );
				if ( prop != null )
					prop.SetValue( control, prop.Converter.ConvertFromInvariantString( element.GetAttribute( "Value" ) ) );
			}
		}

		/// <summary>
		/// The browsable, writable properties that convert to and from text, and that the
		/// control's filter document names when it has one.
		/// </summary>
		private static PropertyDescriptorCollection Properties( ISupportPresetSerialization control )
		{
			XmlDocument filter = control.FilterDocument;
			PropertyDescriptorCollection result = new PropertyDescriptorCollection( null );
			foreach ( PropertyDescriptor prop in TypeDescriptor.GetProperties( control, new Attribute[] { BrowsableAttribute.Yes } ) )
			{
				if ( prop.IsReadOnly || !prop.Converter.CanConvertFrom( typeof( string ) ) || !prop.Converter.CanConvertTo( typeof( string ) ) )
					continue;
				if ( filter != null && filter.SelectSingleNode( "//*[@Name='" + prop.Name + "']" ) == null )
					continue;
				result.Add( prop );
			}
			return result;
		}
	}
}

namespace Infragistics.WebUI.Util
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Xml;

	/// <summary>
	/// The changes a client made to a tree, raised as events after the postback.
	/// </summary>
	public enum EventType
	{
		None,
		AddNode,
		RemoveNode,
		SelectionChange,
		ExpandNode,
		CollapseNode,
		EditNode,
		CheckNode,
		DropNode
	}

	/// <summary>
	/// Applies posted client state to an object, as the WebSchedule parser does, and lists the
	/// changes that are events: Expanded (ExpandNode or CollapseNode), Text (EditNode, with the
	/// old text) and Checked (CheckNode).
	/// </summary>
	public class ClientStateXmlParser
	{
		public static void ProcessXmlData( WebControl control, XmlNode node, object currentObj, bool ignoreCase, ArrayList eventList )
		{
			if ( node == null || currentObj == null || node.Attributes == null )
				return;
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties( currentObj );
			foreach ( XmlAttribute attr in node.Attributes )
			{
				PropertyDescriptor prop = props.Find( attr.Name, ignoreCase );
				if ( prop == null || prop.IsReadOnly || !prop.Converter.CanConvertFrom( typeof( string ) ) )
					continue;
				object oldValue = prop.GetValue( currentObj );
				object newValue = prop.Converter.ConvertFromString( HttpUtility.UrlDecode( attr.Value ) );
				if ( object.Equals( oldValue, newValue ) )
					continue;
				prop.SetValue( currentObj, newValue );
				if ( eventList == null )
					continue;
				if ( prop.Name == "Expanded" )
					eventList.Add( new Pair( (bool)newValue ? EventType.ExpandNode : EventType.CollapseNode, currentObj ) );
				else if ( prop.Name == "Text" )
					eventList.Add( new Triplet( EventType.EditNode, currentObj, oldValue ) );
				else if ( prop.Name == "Checked" )
					eventList.Add( new Pair( EventType.CheckNode, currentObj ) );
			}
		}
	}
}

namespace Infragistics.WebUI.Design
{
	using System;

	/// <summary>
	/// The kinds of file a property's file editor picks.
	/// </summary>
	public enum FileTypes
	{
		JavaScript
	}

	/// <summary>
	/// Names the kind of file the designer's file editor offers for the property.
	/// </summary>
	[AttributeUsage( AttributeTargets.Property )]
	internal sealed class FileEditorTypeAttribute : Attribute
	{
		private FileTypes fileType;

		public FileEditorTypeAttribute( FileTypes fileType )
		{
			this.fileType = fileType;
		}

		public FileTypes FileType { get { return this.fileType; } }
	}
}

namespace Infragistics.WebUI.UltraWebNavigator.Design
{
	using System.Drawing.Design;

	/// <summary>
	/// The designer's editor of the css class properties: the class name is typed in.
	/// </summary>
	public class ClassUIEditor : UITypeEditor
	{
	}
}

namespace Infragistics.WebUI.Shared
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Implemented by the controls that render a part of themselves for a smart callback.
	/// </summary>
	public interface ISmartCallbackRender
	{
		StringWriter Render( Hashtable context );
	}

	/// <summary>
	/// A client callback: the controls it asks for, each with the values it posted, and the HTML
	/// each renders in return.
	/// </summary>
	public class SmartCallback
	{
		private ArrayList registeredControls = new ArrayList();

		/// <summary>
		/// The controls of the callback, as (control, posted values, rendered writer) triplets.
		/// </summary>
		public ArrayList RegisteredControls
		{
			get { return this.registeredControls; }
		}

		/// <summary>
		/// Reads a callback argument "name=value&amp;name=value..." that the control posted.
		/// </summary>
		public static SmartCallback CreateSmartCallback( string eventArgument, Page page, WebControl control )
		{
			SmartCallback callback = new SmartCallback();
			Hashtable context = new Hashtable();
			foreach ( string pair in (eventArgument ?? string.Empty).Split( '&' ) )
			{
				int equals = pair.IndexOf( '=' );
				if ( equals > 0 )
					context[pair.Substring( 0, equals )] = HttpUtility.UrlDecode( pair.Substring( equals + 1 ) );
			}
			callback.registeredControls.Add( new Triplet( control, context, null ) );
			return callback;
		}

		/// <summary>
		/// The css classes of a control's styles, as a script array of [property, class] pairs.
		/// </summary>
		public static StringWriter GetStylesArray( Control control, WebAgent webAgent )
		{
			StringWriter writer = new StringWriter();
			writer.Write( "[" );
			bool first = true;
			foreach ( System.ComponentModel.PropertyDescriptor prop in System.ComponentModel.TypeDescriptor.GetProperties( control ) )
			{
				if ( !typeof( System.Web.UI.WebControls.Style ).IsAssignableFrom( prop.PropertyType ) )
					continue;
				writer.Write( (first ? "" : ",") + "[\"" + prop.Name + "\",\"" + webAgent.GetStyleClassString( (System.Web.UI.WebControls.Style)prop.GetValue( control ) ) + "\"]" );
				first = false;
			}
			writer.Write( "]" );
			return writer;
		}

		/// <summary>
		/// The response: each control's client id and rendered HTML.
		/// </summary>
		public string EmitResponse()
		{
			StringBuilder response = new StringBuilder();
			foreach ( Triplet t in this.registeredControls )
			{
				response.Append( ((Control)t.First).ClientID ).Append( '|' );
				if ( t.Third != null )
					response.Append( t.Third.ToString() );
				response.Append( '|' );
			}
			return response.ToString();
		}
	}
}

namespace Infragistics.WebUI.Util.Serialization
{
	using System;

	/// <summary>
	/// What of a control a preset holds.
	/// </summary>
	public enum PresetSerializationFlags
	{
		Members
	}

	/// <summary>
	/// Names what of the control a preset holds.
	/// </summary>
	[AttributeUsage( AttributeTargets.Class )]
	public sealed class PresetSerializationFlagsAttribute : Attribute
	{
		private PresetSerializationFlags flags;

		public PresetSerializationFlagsAttribute( PresetSerializationFlags flags )
		{
			this.flags = flags;
		}

		public PresetSerializationFlags Flags { get { return this.flags; } }
	}
}

namespace Infragistics.WebUI.Shared
{
	using System;
	using System.Text;

	/// <summary>
	/// Implemented by the controls that a grid can use to edit and show its cells' values.
	/// </summary>
	public interface IProvidesEmbeddableEditor
	{
		bool CanEditType( Type type );
		bool CanRenderType( Type type );
		string EditorID { get; }
		string EditorClientID { get; }
		string RenderValue( object value );
	}

	/// <summary>
	/// Implemented by the controls whose css goes into the page's one style block.
	/// </summary>
	public interface IGlobalCssRegistration
	{
		void GlobalCssAppend( StringBuilder cssItems );
	}
}
