/*
 * Copies values sent by the client as XML onto server-side objects by reflecting over their
 * properties. For an array, each child element that carries Index and Value attributes sets one
 * element. For any other object, each attribute whose name matches a property is URL-decoded,
 * converted from a string, and either handed to a control method named by a LinkedEventAttribute
 * or set on the property. Child elements whose names match properties then recurse into that
 * property's current value. Attributes are applied before child elements, each in document order.
 */
using System;
using System.Web;
using System.ComponentModel;

using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;
using System.Xml;



namespace Infragistics.WebUI.WebSchedule.Util
{
	/// <summary>
	/// Restores client state sent as XML onto server-side objects.
	/// </summary>
	public class ClientStateXmlParser
	{
		/// <summary>
		/// All the work is done by static methods, so an instance is never needed to process data.
		/// </summary>
		public ClientStateXmlParser() {}

		
		/// <summary>
		/// Processes the client state xml data as it is being restored to the server.
		/// </summary>
		/// <param name="control">The <see cref="WebControl"/> that is doing the processing.</param>
		/// <param name="node">The <see cref="XmlNode"/> in which the information will be added.</param>
		/// <param name="currentObj">The object being processed.</param>
		public static void ProcessXmlData( WebControl control, XmlNode node, object currentObj)
		{
			// Property names are matched case-sensitively in this overload.
			ProcessXmlData( control, node, currentObj, false );
		}
		
		/// <summary>
		/// Processes the client state xml data as it is being restored to the server.
		/// </summary>
		/// <param name="control">The <see cref="WebControl"/> that is doing the processing.</param>
		/// <param name="node">The <see cref="XmlNode"/> in which the information will be added.</param>
		/// <param name="currentObj">The object being processed.</param>
		/// <param name="ignoreCase">Ignore the case of properties when reading body data.</param>
		public static void ProcessXmlData( WebControl control, XmlNode node, object currentObj, bool ignoreCase )
		{
			// A missing node or target object ends processing silently, which also stops the
			// recursion at null property values.
			if ( node == null || currentObj == null )
				return;
			
			// Get the desired value
			object newValue = null;

			// Handle arrays seperately since they have a collection-based structure instead of " simple attribute dump " structure
			if ( currentObj is System.Array )
			{
				// The array is filled in place and keeps its length; each Index must lie within
				// its bounds for SetValue to succeed.
				System.Array theArray = (System.Array)currentObj;
			
				foreach( XmlNode childNode in node.ChildNodes )
				{
					if ( childNode != null && childNode.Attributes != null && childNode.Attributes["Index"] != null && childNode.Attributes["Value"] != null )
					{
						// For example, Index="2" Value="5" on an int[] is decoded to "5",
						// converted by the Int32 converter to 5, and stored at position 2.
						int index = Convert.ToInt32( childNode.Attributes["Index"].Value );
                        // Values arrive URL-encoded, so "a%20b" becomes "a b" before any
                        // conversion.
                        newValue = System.Web.HttpUtility.UrlDecode(childNode.Attributes["Value"].Value);
						TypeConverter tc = TypeDescriptor.GetConverter( theArray.GetType().GetElementType() );
						
						// When the element type has no converter from string, the decoded string
						// itself is passed to SetValue.
						if (tc != null && tc.CanConvertFrom( typeof(string) ) )
							newValue = tc.ConvertFromString( (string)newValue );
						
						theArray.SetValue( newValue, index );
					}
				}
				
			}
			else // Handle non-array objects
			{
				// Loop for all attributes
				foreach( XmlAttribute xmlAttr in node.Attributes )
				{
					// Find the current component
					PropertyDescriptor prop = TypeDescriptor.GetProperties( currentObj ).Find( xmlAttr.Name, ignoreCase );

					// If found, update the associated attribute.
					if ( prop != null )
					{
                        // The decoded string is converted only after the property is known,
                        // because the converter depends on the property's type.
                        newValue = System.Web.HttpUtility.UrlDecode( xmlAttr.Value );
                        // Properties typed as object receive the decoded string unchanged; other
                        // properties need a converter from string, and attributes for properties
                        // without one are skipped.
                        if (prop.Converter.CanConvertFrom(typeof(string)) || prop.PropertyType == typeof(object))
                        {
                            if (prop.PropertyType != typeof(object))
                                newValue = prop.Converter.ConvertFromString((string)newValue);
							
							// Check to see if the PropertyDescriptor has an associated LinkedEvent Attribute, which means
							// some server-side code needs to be evoked when the property is updated instead of it simply
							// being restored from the Client State
							Attribute linkedEventAttr = (LinkedEventAttribute)prop.Attributes[typeof(LinkedEventAttribute)];
							// The linked method reports whether it consumed the value: true means
							// the property is not set here, and false falls through to a normal
							// SetValue.
							bool eventHandled = false;

                            if (linkedEventAttr != null)
                            {
                                // The method is looked up by name on the control's runtime type
                                // and is called with the converted value as its single argument.
                                System.Reflection.MethodInfo eventMethod = control.GetType().GetMethod(((LinkedEventAttribute)linkedEventAttr).EventName);
                                eventHandled = (bool)(eventMethod.Invoke(control, new object[] { newValue }));
                            }

                            if (!eventHandled)
                                prop.SetValue(currentObj, newValue);
						}
					}
				}

				// Loop for all Child Nodes
				foreach( XmlNode childNode in node.ChildNodes )
				{
					// Find the current component
					PropertyDescriptor prop = TypeDescriptor.GetProperties( currentObj ).Find( childNode.Name, ignoreCase );

					// If found, then recursively proceess
					if ( prop != null )
					{
						// Recursion works on the object returned by the property getter, so nested
						// objects and arrays are updated in place and the property itself is never
						// reassigned.
						ProcessXmlData( control, childNode, prop.GetValue( currentObj ) );
					}
				}
			}
		}
	
	}
}

namespace Infragistics.WebUI.WebSchedule.Util
{
	/// <summary>
	/// This class is used internally to designate that a property should update another property that is not in another
	/// control, but rather in the parent control.  The EventName parameter is the event to be triggered on a property change
	/// aside from the property just updating within itself.  So for example, the CalendarStyle might ahve an EventName of 
	/// "CalendarChanged" because the entire calendar needs to be refreshed
	/// </summary>
	[AttributeUsage(AttributeTargets.Property,Inherited=false,AllowMultiple=true)]
	internal sealed class LinkedEventAttribute : Attribute
	{
		/// <summary>
		/// The method name that the parser looks up on the control when the marked property arrives
		/// from the client.
		/// </summary>
		internal string eventName;

		/// <summary>
		/// This class is used internally to designate that a property should update another property that is not in another
		/// control, but rather in the parent control.  The EventName parameter is the event to be triggered on a property change
		/// aside from the property just updating within itself.  So for example, the CalendarStyle might ahve an EventName of 
		/// "CalendarChanged" because the entire calendar needs to be refreshed
		/// </summary>
		/// <param name="eventName">name of the event</param>
		internal LinkedEventAttribute( string eventName)
		{
			this.eventName = eventName;
		}

		/// <summary>
		/// Read by ProcessXmlData to find the method through reflection.
		/// </summary>
		internal string EventName
		{
			get{return eventName;}
		}
	}
}
