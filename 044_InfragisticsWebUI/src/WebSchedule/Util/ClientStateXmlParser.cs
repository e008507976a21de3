/*
 * Copies values from an XML node onto an object and recurses into child elements for nested
 * objects. For an array target, each child element gives an Index and a URL-encoded Value that is
 * converted to the element type. For any other target, each attribute names a property; its
 * decoded text is converted with the property's TypeConverter and then either passed to a control
 * method named by LinkedEventAttribute or set on the property. Child elements whose names match
 * properties are then applied to the object that property currently holds, so nested objects are
 * filled in place, not replaced.
 */
namespace Infragistics.WebUI.WebSchedule.Util
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Xml;
    using System.Web;
    using System.Web.UI.WebControls;

    /// <summary>
    /// This class provides the ability to serialize data to and initialize data from a 
    /// formatted XML document. This class provides the ability to easily create methods to 
    /// support client-side storage using JavaScript that can be easily shared with server 
    /// code when needed.<p/>
    /// </summary>
    public class ClientStateXmlParser
    {
        /// <summary>
        /// Loads the client state held in an XML node into the given object.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="node"></param>
        /// <param name="currentObj"></param>
        public static void ProcessXmlData(WebControl control, XmlNode node, object currentObj)
        {
            // In this overload property names are matched case-sensitively.
            ProcessXmlData( control, node, currentObj, false );
        }

        /// <summary>
        /// Loads the client state held in an XML node into the given object.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="node"></param>
        /// <param name="currentObj"></param>
        /// <param name="ignoreCase"></param>
        public static void ProcessXmlData(WebControl control, XmlNode node, object currentObj, bool ignoreCase)
        {
            // A missing node or target ends quietly; during recursion this covers properties whose
            // getter returned null.
            if (node == null || currentObj == null)
            {
                return;
            }

            object oValue = null;
            if (currentObj is Array)
            {

                Array objArray = (Array)currentObj;
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (childNode == null || childNode.Attributes == null ||
                        childNode.Attributes["Index"] == null ||
                        childNode.Attributes["Value"] == null)
                    {
                        continue;
                    }

                    // Example: <Item Index="2" Value="a%20b"/> decodes to "a b" and is written to
                    // element 2; a non-numeric Index makes Convert.ToInt32 throw, and an index
                    // outside the array makes SetValue throw.
                    int i = Convert.ToInt32(childNode.Attributes["Index"].Value);
                    oValue = HttpUtility.UrlDecode(childNode.Attributes["Value"].Value);
                    TypeConverter converter = 
                        TypeDescriptor.GetConverter(objArray.GetType().GetElementType());
                    // When the element type has no converter that accepts a string, the decoded
                    // string goes to SetValue unconverted.
                    if (converter != null && converter.CanConvertFrom(typeof(string)))
                    {
                        oValue = converter.ConvertFromString((string)oValue);
                    }

                    objArray.SetValue(oValue, i);
                }
            }
            else
            {
                PropertyDescriptor propDesc = null;
                foreach (XmlAttribute attr in node.Attributes)
                {
                    // Attributes with no matching property are skipped, so extra attributes in the
                    // XML are ignored.
                    propDesc = TypeDescriptor.GetProperties(currentObj).Find(attr.Name, ignoreCase);
                    if (propDesc == null)
                    {
                        continue;
                    }

                    oValue = HttpUtility.UrlDecode(attr.Value);
                    // A value is used only if it can be converted from a string or the property is
                    // typed object; an object-typed property receives the decoded string as it is.
                    if (!propDesc.Converter.CanConvertFrom(typeof(string)) &&
                        propDesc.PropertyType != typeof(object))
                    {
                        continue;
                    }

                    if (propDesc.PropertyType != typeof(object))
                    {
                        oValue = propDesc.Converter.ConvertFromString((string)oValue);
                    }

                    // A LinkedEventAttribute names a public method on the control that takes the
                    // converted value and returns a bool; the property is set directly only when
                    // that method returns false.
                    Attribute att = propDesc.Attributes[typeof(LinkedEventAttribute)];
                    bool bHandled = false;
                    
                    if (att != null)
                    {
                        MethodInfo method = 
                            control.GetType().GetMethod(((LinkedEventAttribute)att).EventName);
                            
                        bHandled = (bool)method.Invoke(control, new object[] {oValue});
                    }

                    if (!bHandled)
                    {
                        propDesc.SetValue(currentObj, oValue);
                    }
                }

                // Each matching child element is applied to the object the property already holds,
                // so even a property with only a getter can have its nested values filled.
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    propDesc = TypeDescriptor.GetProperties(currentObj).Find(
                        childNode.Name, ignoreCase);
                    if (propDesc == null)
                    {
                        continue;
                    }

                    ProcessXmlData(control, 
                        childNode, 
                        propDesc.GetValue(currentObj),
                        ignoreCase);
                }
            }
        }

    } // end class ClientStateXmlParser
}
