/*
 * Registers metadata for a range slider value (Lower and Upper) and for event arguments that carry
 * such a value in Detail. Each metadata class fills its own static dictionary once and registers
 * it with a factory. The event-args metadata first registers the value metadata as a dependency,
 * so the type that Detail refers to is also registered. The value's description class is not
 * defined in this file.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Utility;
using System.Collections.Generic;
using Infragistics.Controls;
namespace Infragistics.Win.Description {
	public class WebRangeSliderValueDescriptionMetadata
	{
		static Dictionary<string, string> _metadata;

		static void EnsureMetadata(TypeDescriptionContext context)
		{
			if (_metadata == null)
			{
				_metadata = new Dictionary<string, string>();
				FillMetadata(_metadata);
			}

			if (context.HasMetadata(_metadata))
				return;

			context.MarkSeen(_metadata);
		}

		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			metadata["__qualifiedNameTS"] = "String:RangeSliderValue";
			// Lower and Upper are both tagged "Number:double". No ordering between them is
			// enforced here.
			metadata["Lower"] = "Number:double";
			metadata["Upper"] = "Number:double";
		}

		public static void Register(TypeDescriptionContext context)
		{
			WebRangeSliderValueDescriptionMetadata.EnsureMetadata(context);

			context.RegisterDescriptionConstructor("WebRangeSliderValue", () => { return new WebRangeSliderValueDescription(); } );
			context.Register("WebRangeSliderValue", _metadata);
		}
	}
}

namespace Infragistics.Win.Description {

	[DontHide, DontObfuscate]
	public class WebRangeSliderValueEventArgsDescription : Description
	{
		#region Members
		WebRangeSliderValueDescription _detail;

		#endregion

		#region Properties
		public virtual string Type
		{
			get
			{
	            return "WebRangeSliderValueEventArgs";
			}
		}

		#endregion

		#region Public Properties~

		[ClientName("detail")]
		public WebRangeSliderValueDescription Detail
		{
			get
			{
	            return this._detail;
			}
			set 
			{
	            this._detail = value;
				MarkDirty("Detail");
			}
		}
		#endregion
	}

	public class WebRangeSliderValueEventArgsDescriptionMetadata
	{
		static Dictionary<string, string> _metadata;

		static void EnsureMetadata(TypeDescriptionContext context)
		{
			if (_metadata == null)
			{
				_metadata = new Dictionary<string, string>();
				FillMetadata(_metadata);
			}

			if (context.HasMetadata(_metadata))
				return;

			context.MarkSeen(_metadata);
			// This makes the "WebRangeSliderValue" entry that Detail's tag names present in the
			// context. It runs after MarkSeen and only on the first visit for a context.
			WebRangeSliderValueDescriptionMetadata.Register(context);
		}

		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			metadata["__qualifiedNameTS"] = "String:RangeSliderValueEventArgs";
			// Refers to the registered name "WebRangeSliderValue" rather than using a primitive
			// tag such as "Number:double".
			metadata["Detail"] = "ExportedType:WebRangeSliderValue";
		}

		public static void Register(TypeDescriptionContext context)
		{
			WebRangeSliderValueEventArgsDescriptionMetadata.EnsureMetadata(context);

			context.RegisterDescriptionConstructor("WebRangeSliderValueEventArgs", () => { return new WebRangeSliderValueEventArgsDescription(); } );
			context.Register("WebRangeSliderValueEventArgs", _metadata);
		}
	}
}
