/*
 * Describes a rating control as a set of change-tracked properties and registers it with a
 * TypeDescriptionContext. WebRatingDescription keeps each value in a private field and reports
 * every assignment through MarkDirty. WebRatingDescriptionMetadata builds one static dictionary
 * that maps each property name to a type tag. It builds the dictionary on first use and hands it
 * to the context together with a factory under the name "WebRating". WebRatingDescriptionModule is
 * the entry point and only forwards to the metadata class.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Utility;
using System.Collections.Generic;
using Infragistics.Controls;
namespace Infragistics.Win.Description {
	[DontHide, DontObfuscate]
	public class WebRatingDescription : Description
	{
		#region Members
		double _max;
		double _step;
		string _symbol;
		string _name;
		string _label;
		string _valueFormat;
		double _value;
		bool _disabled;
		bool _hoverPreview;
		bool _readonly;
		string _size;
		string _change;
		string _hover;
		#endregion

		#region Properties
		/// <summary>
		/// Returns the same string that Register below passes to RegisterDescriptionConstructor and
		/// context.Register, so keep the two in step when renaming.
		/// </summary>
		public virtual string Type
		{
			get
			{
	            return "WebRating";
			}
		}

		#endregion

		#region Public Properties~

		[ClientName("max")]
		public double Max
		{
			get
			{
	            return this._max;
			}
			set 
			{
	            this._max = value;
				// The name given to MarkDirty is the C# property name, which is also the key
				// FillMetadata uses for it. It is sent on every assignment, even when the new
				// value equals the old one.
				MarkDirty("Max");
			}
		}

		[ClientName("step")]
		public double Step
		{
			get
			{
	            return this._step;
			}
			set 
			{
	            this._step = value;
				MarkDirty("Step");
			}
		}

		[ClientName("symbol")]
		public string Symbol
		{
			get
			{
	            return this._symbol;
			}
			set 
			{
	            this._symbol = value;
				MarkDirty("Symbol");
			}
		}

		[ClientName("name")]
		public string Name
		{
			get
			{
	            return this._name;
			}
			set 
			{
	            this._name = value;
				MarkDirty("Name");
			}
		}

		[ClientName("label")]
		public string Label
		{
			get
			{
	            return this._label;
			}
			set 
			{
	            this._label = value;
				MarkDirty("Label");
			}
		}

		[ClientName("valueFormat")]
		public string ValueFormat
		{
			get
			{
	            return this._valueFormat;
			}
			set 
			{
	            this._valueFormat = value;
				MarkDirty("ValueFormat");
			}
		}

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

		[ClientName("disabled")]
		public bool Disabled
		{
			get
			{
	            return this._disabled;
			}
			set 
			{
	            this._disabled = value;
				MarkDirty("Disabled");
			}
		}

		[ClientName("hoverPreview")]
		public bool HoverPreview
		{
			get
			{
	            return this._hoverPreview;
			}
			set 
			{
	            this._hoverPreview = value;
				MarkDirty("HoverPreview");
			}
		}

		[ClientName("readonly")]
		public bool Readonly
		{
			get
			{
	            return this._readonly;
			}
			set 
			{
	            this._readonly = value;
				MarkDirty("Readonly");
			}
		}

		[ClientName("size")]
		public string Size
		{
			get
			{
	            return this._size;
			}
			set 
			{
	            this._size = value;
				MarkDirty("Size");
			}
		}

		/// <summary>
		/// Backed by _change rather than a field named after the property, and described in the
		/// metadata as "EventRef::change". HoverRef below follows the same pattern with _hover and
		/// "hover".
		/// </summary>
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

		[NativeProperty, ClientName("hoverRef")]
		public string HoverRef
		{
			get
			{
	            return this._hover;
			}
			set 
			{
	            this._hover = value;
				MarkDirty("HoverRef");
			}
		}
		#endregion
	}

	public class WebRatingDescriptionMetadata
	{
		/// <summary>
		/// Shared by every context. It is created and filled on the first EnsureMetadata call, and
		/// that same instance is then passed to HasMetadata, MarkSeen and Register.
		/// </summary>
		static Dictionary<string, string> _metadata;

		static void EnsureMetadata(TypeDescriptionContext context)
		{
			if (_metadata == null)
			{
				_metadata = new Dictionary<string, string>();
				FillMetadata(_metadata);
			}

			// When the context already has this dictionary, only the dependency step below is
			// skipped. Register still registers the factory and the metadata again afterwards.
			if (context.HasMetadata(_metadata))
				return;

			// The dictionary is marked as seen before the WebNumberEventArgs metadata is
			// registered, so that registration runs after the mark is already recorded.
			context.MarkSeen(_metadata);
			WebNumberEventArgsDescriptionMetadata.Register(context);
		}

		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			// Apart from __qualifiedNameTS, each key is one of the 13 properties of
			// WebRatingDescription. "Size@names" gives three semicolon-separated names for Size:
			// Large, Small and Medium.
			metadata["__qualifiedNameTS"] = "String:Rating";
			metadata["Max"] = "Number:double";
			metadata["Step"] = "Number:double";
			metadata["Symbol"] = "String";
			metadata["Name"] = "String";
			metadata["Label"] = "String";
			metadata["ValueFormat"] = "String";
			metadata["Value"] = "Number:double";
			metadata["Disabled"] = "Boolean";
			metadata["HoverPreview"] = "Boolean";
			metadata["Readonly"] = "Boolean";
			metadata["Size"] = "ExportedType:string:SizableComponentSize";
			metadata["Size@names"] = "Large;Small;Medium";
			metadata["ChangeRef"] = "EventRef::change";
			metadata["HoverRef"] = "EventRef::hover";
		}

		public static void Register(TypeDescriptionContext context)
		{
			WebRatingDescriptionMetadata.EnsureMetadata(context);

			context.RegisterDescriptionConstructor("WebRating", () => { return new WebRatingDescription(); } );
			context.Register("WebRating", _metadata);
		}
	}

	[DontObfuscate]
	public class WebRatingDescriptionModule
	{
		public static void Register(TypeDescriptionContext context)
		{
			WebRatingDescriptionMetadata.Register(context);
		}

	}
}
