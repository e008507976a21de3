using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using Infragistics.Portable.Runtime;
#if !SILVERLIGHT
using System.Windows.Forms;
#else
using System.Windows.Controls;
#endif

namespace Infragistics.Win.Description
{
	public class WebCalendarDescriptionMetadata
	{
		#region Metadata

		private static Dictionary<string, string> _metadata = null;

		private static void EnsureMetadata(TypeDescriptionContext context)
		{
			// Check to see if we need to create the metadata
			if (_metadata == null)
			{
				_metadata = new Dictionary<string, string>();
				WebCalendarDescriptionMetadata.FillMetadata(_metadata);
			}

			// Check to see if it is already registered with the given context
			if (context.HasMetadata(_metadata))
			{
				return;
			}

			//Track that we have already visited this metadata. This prevents loops where metadata
			//references and is referenced by related metadata from causing a stack overflow
			context.MarkSeen(_metadata);

			//Create all related metadata.
			CalendarFormatOptionsDescriptionMetadata.Register(context);
			CalendarResourceStringsDescriptionMetadata.Register(context);
			WebComponentDataValueChangedEventArgsDescriptionMetadata.Register(context);
		}

		#endregion // Metadata

		#region Register

		#region FillMetadata

		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			// Metadata for class WebCalendarDescription.
			WebCalendarBaseDescriptionMetadata.FillMetadata(metadata);
			metadata["__qualifiedNameTS"] = "String:Calendar";
			metadata["Value"] = "Date";
			metadata["Values"] = "Array:Date";
			metadata["ActiveDate"] = "Date";
			metadata["HideOutsideDays"] = "Boolean";
			metadata["HideHeader"] = "Boolean";
			metadata["HeaderOrientation"] = "ExportedType:string:CalendarHeaderOrientation";
			metadata["HeaderOrientation@names"] = "Vertical;Horizontal";
			metadata["Orientation"] = "ExportedType:string:CalendarOrientation";
			metadata["Orientation@names"] = "Vertical;Horizontal";
			metadata["VisibleMonths"] = "Number:double";
			metadata["ActiveView"] = "ExportedType:string:CalendarActiveView";
			metadata["ActiveView@names"] = "Days;Months;Years";
			metadata["FormatOptions"] = "ExportedType:CalendarFormatOptions";
			metadata["ResourceStrings"] = "ExportedType:CalendarResourceStrings";
			metadata["Size"] = "ExportedType:string:SizableComponentSize";
			metadata["Size@names"] = "Large;Small;Medium";
			metadata["ChangeRef"] = "EventRef::change";
		}
		#endregion // FillMetadata

		#region Register

		public static void Register(TypeDescriptionContext context)
		{
			// Ensure the appropriate metadata
			WebCalendarDescriptionMetadata.EnsureMetadata(context);

			// Register the constructor
			context.RegisterDescriptionConstructor("WebCalendar", delegate ()
			{
				return new WebCalendarDescription();
			});

			// Register the metadata
			context.Register("WebCalendar", _metadata);
		}

		#endregion // Register

		#endregion // Register
	}
}
