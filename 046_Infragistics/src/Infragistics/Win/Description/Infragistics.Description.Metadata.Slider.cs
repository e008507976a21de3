/*
 * Describes a slider and its shared base, plus a label type, and registers their metadata with a
 * TypeDescriptionContext. WebSliderDescription adds a value, an ARIA label and two event
 * references on top of WebSliderBaseDescription. Its metadata dictionary is built by copying the
 * base entries first and then adding its own. WebSliderDescriptionModule registers the base type
 * before the slider. The label type has its own module that the slider module does not call.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Utility;
using System.Collections.Generic;
using Infragistics.Controls;
namespace Infragistics.Win.Description {
	[DontHide, DontObfuscate]
	public class WebSliderDescription : WebSliderBaseDescription
	{
		#region Members
		double _value;
		string _ariaLabel;
		string _input;
		string _change;
		#endregion

		#region Properties
		/// <summary>
		/// Overrides the base Type. The returned "WebSlider" matches the key Register uses for the
		/// factory and the metadata.
		/// </summary>
		public override string Type
		{
			get
			{
	            return "WebSlider";
			}
		}

		#endregion

		#region Public Properties~

		[ClientName("value")]
		public double Value
		{
			get
			{
	            return this._value;
			}
			set 
			{
	            this._value = value;
				MarkDirty("Value");
			}
		}

		[ClientName("ariaLabel")]
		public string AriaLabel
		{
			get
			{
	            return this._ariaLabel;
			}
			set 
			{
	            this._ariaLabel = value;
				MarkDirty("AriaLabel");
			}
		}

		/// <summary>
		/// InputRef and ChangeRef are the metadata entries tagged "EventRef::input" and
		/// "EventRef::change".
		/// </summary>
		[NativeProperty, ClientName("inputRef")]
		public string InputRef
		{
			get
			{
	            return this._input;
			}
			set 
			{
	            this._input = value;
				MarkDirty("InputRef");
			}
		}

		[NativeProperty, ClientName("changeRef")]
		public string ChangeRef
		{
			get
			{
	            return this._change;
			}
			set 
			{
	            this._change = value;
				MarkDirty("ChangeRef");
			}
		}
		#endregion
	}

	public class WebSliderDescriptionMetadata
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
			// Runs only the first time this context sees the slider dictionary, and only after it
			// has been marked as seen.
			WebNumberEventArgsDescriptionMetadata.Register(context);
		}

		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			// The base entries must go in first because the lines below overwrite some of them.
			// After the fill, "__qualifiedNameTS" is "String:Slider" rather than
			// "String:SliderBase", while "Min" and "Max" remain "Number:double" from the base.
			WebSliderBaseDescriptionMetadata.FillMetadata(metadata);
			metadata["__qualifiedNameTS"] = "String:Slider";
			metadata["Value"] = "Number:double";
			metadata["AriaLabel"] = "String";
			metadata["InputRef"] = "EventRef::input";
			metadata["ChangeRef"] = "EventRef::change";
		}

		public static void Register(TypeDescriptionContext context)
		{
			WebSliderDescriptionMetadata.EnsureMetadata(context);

			context.RegisterDescriptionConstructor("WebSlider", () => { return new WebSliderDescription(); } );
			context.Register("WebSlider", _metadata);
		}
	}

	public class WebSliderBaseDescriptionMetadata
	{
		/// <summary>
		/// This is a separate dictionary from the slider's. The slider copies these entries into
		/// its own dictionary, so changes made here after the slider dictionary is built do not
		/// reach it.
		/// </summary>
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
			metadata["__qualifiedNameTS"] = "String:SliderBase";
			metadata["Min"] = "Number:double";
			metadata["Max"] = "Number:double";
			metadata["LowerBound"] = "Number:double";
			metadata["UpperBound"] = "Number:double";
			metadata["Disabled"] = "Boolean";
			metadata["DiscreteTrack"] = "Boolean";
			metadata["HideTooltip"] = "Boolean";
			metadata["Step"] = "Number:double";
			metadata["PrimaryTicks"] = "Number:double";
			metadata["SecondaryTicks"] = "Number:double";
			// Each "@names" entry pairs with the ExportedType key before it and lists
			// semicolon-separated names. For example, TickOrientation has three: Start, End and
			// Mirror. ValueFormatOptions carries only "ExportedType" with no names entry.
			metadata["TickOrientation"] = "ExportedType:string:SliderBaseTickOrientation";
			metadata["TickOrientation@names"] = "Start;End;Mirror";
			metadata["HidePrimaryLabels"] = "Boolean";
			metadata["HideSecondaryLabels"] = "Boolean";
			metadata["Locale"] = "String";
			metadata["ValueFormat"] = "String";
			metadata["ValueFormatOptions"] = "ExportedType";
			metadata["TickLabelRotation"] = "ExportedType:string:TickLabelRotation";
			metadata["TickLabelRotation@names"] = "Zero;Ninety;NegativeNinety";
		}

		public static void Register(TypeDescriptionContext context)
		{
			WebSliderBaseDescriptionMetadata.EnsureMetadata(context);

			context.RegisterDescriptionConstructor("WebSliderBase", () => { return new WebSliderBaseDescription(); } );
			context.Register("WebSliderBase", _metadata);
		}
	}

	[DontObfuscate]
	public class WebSliderBaseDescriptionModule
	{
		public static void Register(TypeDescriptionContext context)
		{
			WebSliderBaseDescriptionMetadata.Register(context);
		}
	}

	[DontHide, DontObfuscate]
	public class WebSliderLabelDescription : Description
	{
		#region Properties
		/// <summary>
		/// This description has no properties, so its metadata holds only __qualifiedNameTS.
		/// </summary>
		public virtual string Type
		{
			get
			{
	            return "WebSliderLabel";
			}
		}

		#endregion

	}

	public class WebSliderLabelDescriptionMetadata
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
			metadata["__qualifiedNameTS"] = "String:SliderLabel";
		}

		public static void Register(TypeDescriptionContext context)
		{
			WebSliderLabelDescriptionMetadata.EnsureMetadata(context);

			context.RegisterDescriptionConstructor("WebSliderLabel", () => { return new WebSliderLabelDescription(); } );
			context.Register("WebSliderLabel", _metadata);
		}
	}

	[DontObfuscate]
	public class WebSliderLabelDescriptionModule
	{
		public static void Register(TypeDescriptionContext context)
		{
			WebSliderLabelDescriptionMetadata.Register(context);
		}
	}

	[DontObfuscate]
	public class WebSliderDescriptionModule
	{
		public static void Register(TypeDescriptionContext context)
		{
			// The base is registered first, so "WebSliderBase" is already present in the context
			// when "WebSlider" is registered. WebSliderLabel is not registered here.
			WebSliderBaseDescriptionModule.Register(context);

			WebSliderDescriptionMetadata.Register(context);
		}
	}
}
