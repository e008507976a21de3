using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using Infragistics.Portable.Runtime;
#if !SILVERLIGHT
using System.Windows.Forms;
#else
using System.Windows.Controls;
#endif

namespace Infragistics.Win.Description
{
	public class WebCalendarBaseDescriptionMetadata
	{
		#region Metadata

        private static Dictionary<string, string> _metadata = null;

		private static void EnsureMetadata(TypeDescriptionContext context)
		{
			// Check to see if we need to create the metadata
			if (_metadata == null)
			{
                _metadata = new Dictionary<string, string>();
                WebCalendarBaseDescriptionMetadata.FillMetadata(_metadata);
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
			DateRangeDescriptorDescriptionMetadata.Register(context);
		}

		#endregion // Metadata

		#region Register

		#region FillMetadata
        
        internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			// Metadata for class WebCalendarBaseDescription.
			metadata["__qualifiedNameTS"] = "String:CalendarBase";
			metadata["Selection"] = "ExportedType:string:CalendarBaseSelection";
			metadata["Selection@names"] = "Single;Multiple;Range";
			metadata["ShowWeekNumbers"] = "Boolean";
			metadata["WeekStart"] = "ExportedType:string:CalendarBaseWeekStart";
			metadata["WeekStart@names"] = "Sunday;Monday;Tuesday;Wednesday;Thursday;Friday;Saturday";
			metadata["Locale"] = "String";
			metadata["DisabledDates"] = "Array:DateRangeDescriptorDescription:IDateRangeDescriptor";
			metadata["SpecialDates"] = "Array:DateRangeDescriptorDescription:IDateRangeDescriptor";
        }
		#endregion // FillMetadata

        #region Register

        public static void Register(TypeDescriptionContext context)
        {
            // Ensure the appropriate metadata
            WebCalendarBaseDescriptionMetadata.EnsureMetadata(context);

            // Register the constructor
            context.RegisterDescriptionConstructor("WebCalendarBase", delegate()
            {
                return new WebCalendarBaseDescription();
            });

            // Register the metadata
            context.Register("WebCalendarBase", _metadata);
        }

        #endregion // Register

        #endregion // Register
    }
}
