/*
 * Declares attribute classes that tag types and members with names, default values and flags, most
 * of them as a base form plus JAVA, OBJC and JS variants, some with WF or Xam-prefixed ones,
 * together with one static helper class. Most attributes hold no state and act as markers found by
 * reflection; others store a single string, number or bool, and several accept constructor
 * arguments without keeping them, so those values can be read only from attribute metadata such as
 * CustomAttributeData. Some variant families derive from their base attribute, so a lookup by the
 * base type also matches the variants, while others are unrelated classes that must each be
 * queried by exact type. WidgetUtilities maps objects between the IWidgetExternalObject and
 * IWidgetInternalObject sides and applies conversions to nullable values and arrays.
 */
namespace Infragistics.Portable.Runtime {

	using System;

	using System.Reflection;

	using System.ComponentModel;

    /// <summary>
    /// Applies to any target, and AllowMultiple keeps its default of false, so a target can carry
    /// one ClientNameAttribute; the JAVA, OBJC and JS subclasses are distinct types, so each may
    /// appear next to it on the same target.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ClientNameAttribute : Attribute
	{
		/// <summary>
		/// Sets only ClientName; both bool flags stay false unless given as named arguments, for
		/// example [ClientName("x", AllowConflict = true)].
		/// </summary>
		public ClientNameAttribute(string name)
		{
			ClientName = name;
		}

		/// <summary>
		/// Defaults to false because no constructor assigns it.
		/// </summary>
		public bool AllowConflict { get; set; }

		public bool AllowObfuscation { get; set; }

		public string ClientName { get; set; }
	}


	/// <summary>
	/// Derives from ClientNameAttribute, so a query such as
	/// GetCustomAttributes(typeof(ClientNameAttribute), true) also returns this and the OBJC and JS
	/// variants; a reader that wants only the base form has to compare the exact runtime type.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class JAVAClientNameAttribute : ClientNameAttribute
	{
		public JAVAClientNameAttribute(string name) : base(name)
		{
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class OBJCClientNameAttribute : ClientNameAttribute
	{
		public OBJCClientNameAttribute(string name) : base(name)
		{
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class JSClientNameAttribute : ClientNameAttribute
	{
		public JSClientNameAttribute(string name) : base(name)
		{
		}
	}

	/// <summary>
	/// Stands alone with no variants, and unlike ClientNameAttribute it is not hidden from the
	/// editor; it keeps the string passed in under ClientScript.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class ClientScriptAttribute : Attribute
	{
		public ClientScriptAttribute(string name)
		{
			ClientScript = name;
		}

		public string ClientScript { get; set; }
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class DontObfuscateAttribute : Attribute
	{
		public DontObfuscateAttribute()
		{
		}
	}
	/// <summary>
	/// Unlike the ClientName family, this attribute and its JAVA, OBJC and JS counterparts below
	/// share no base class beyond Attribute, so each must be looked up by its own type. Its targets
	/// exclude types; the EmitIgnoreType family is the one limited to classes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor|AttributeTargets.Method|AttributeTargets.Property|AttributeTargets.Field|AttributeTargets.Event)]
	public class EmitIgnoreAttribute : Attribute
	{
		public EmitIgnoreAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.Constructor|AttributeTargets.Method|AttributeTargets.Property|AttributeTargets.Field|AttributeTargets.Event)]
	public class JAVAEmitIgnoreAttribute : Attribute
	{
		public JAVAEmitIgnoreAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.Constructor|AttributeTargets.Method|AttributeTargets.Property|AttributeTargets.Field|AttributeTargets.Event)]
	public class OBJCEmitIgnoreAttribute : Attribute
	{
		public OBJCEmitIgnoreAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event)]
	public class JSEmitIgnoreAttribute : Attribute
	{
		public JSEmitIgnoreAttribute()
		{
		}
	}
	/// <summary>
	/// Limited to classes, so it cannot be placed on structs, interfaces or members; the JAVA, OBJC
	/// and JS versions below are again separate types.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class EmitIgnoreTypeAttribute : Attribute
	{
		public EmitIgnoreTypeAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class JAVAEmitIgnoreTypeAttribute : Attribute
	{
		public JAVAEmitIgnoreTypeAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class OBJCEmitIgnoreTypeAttribute : Attribute
	{
		public OBJCEmitIgnoreTypeAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.Class)]
	public class JSEmitIgnoreTypeAttribute : Attribute
	{
		public JSEmitIgnoreTypeAttribute()
		{
		}
	}

	/// <summary>
	/// Declares no AttributeUsage, so the defaults apply: any target, one per target, inherited by
	/// derived types. Being in this namespace, it is a different type from the ExtensionAttribute
	/// in System.Runtime.CompilerServices, and a file importing both namespaces must qualify the
	/// name.
	/// </summary>
	public class ExtensionAttribute : Attribute
	{
		public ExtensionAttribute()
		{
		}
	}
	/// <summary>
	/// Marker for any target; the JAVA, JS and OBJC forms that follow do not derive from it, so a
	/// lookup for this type finds none of them.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class GlobalMemberAttribute : Attribute
	{
		public GlobalMemberAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.All)]
	public class JAVAGlobalMemberAttribute : Attribute
	{
		public JAVAGlobalMemberAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.All)]
	public class JSGlobalMemberAttribute : Attribute
	{
		public JSGlobalMemberAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.All)]
	public class OBJCGlobalMemberAttribute : Attribute
	{
		public OBJCGlobalMemberAttribute()
		{
		}
	}

	/// <summary>
	/// Marker for any target; like GlobalMemberAttribute, its JAVA, OBJC and JS counterparts are
	/// independent classes.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
    public class IgnoreAttribute : Attribute
    {
        public IgnoreAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class JAVAIgnoreAttribute : Attribute
    {
        public JAVAIgnoreAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class OBJCIgnoreAttribute : Attribute
    {
        public OBJCIgnoreAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class JSIgnoreAttribute : Attribute
    {
        public JSIgnoreAttribute()
        {
        }
    }

    /// <summary>
    /// Class-only marker with two constructors; the string form follows the same pattern in the
    /// JAVA, JS and OBJC variants below.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class InlineItemAccessAttribute : Attribute
    {
        public InlineItemAccessAttribute()
        {
        }
        /// <summary>
        /// The string is not kept in any field, so an instance read back through reflection looks
        /// the same as one made by the parameterless constructor; the argument is visible only
        /// through metadata such as CustomAttributeData.ConstructorArguments.
        /// </summary>
        public InlineItemAccessAttribute(string AccessorDeclarationSyntax)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class JAVAInlineItemAccessAttribute : Attribute
    {
        public JAVAInlineItemAccessAttribute()
        {
        }
        public JAVAInlineItemAccessAttribute(string AccessorDeclarationSyntax)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class JSInlineItemAccessAttribute : Attribute
    {
        public JSInlineItemAccessAttribute()
        {
        }
        public JSInlineItemAccessAttribute(string AccessorDeclarationSyntax)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OBJCInlineItemAccessAttribute : Attribute
    {
        public OBJCInlineItemAccessAttribute()
        {
        }
        public OBJCInlineItemAccessAttribute(string AccessorDeclarationSyntax)
        {
        }
    }

    /// <summary>
    /// Property-only marker; the OBJC, JS and JAVA variants below share the same target and are not
    /// derived from it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class InlinePropertyAttribute : Attribute
    {
        public InlinePropertyAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class OBJCInlinePropertyAttribute : Attribute
    {
        public OBJCInlinePropertyAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class JSInlinePropertyAttribute : Attribute
    {
        public JSInlinePropertyAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class JAVAInlinePropertyAttribute : Attribute
    {
        public JAVAInlinePropertyAttribute()
        {
        }
    }

    /// <summary>
    /// Sealed, assembly-only and repeatable, so one assembly can name several others, and it is not
    /// inherited. It is a separate type from the framework attribute of the same simple name, so
    /// using both namespaces makes the name ambiguous.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
    public sealed class InternalsVisibleToAttribute : Attribute
    {
        public InternalsVisibleToAttribute(string assemblyName)
        {
            // Starts true on every instance; only a named argument such as AllInternalsVisible =
            // false can turn it off.
            this.AllInternalsVisible = true;
            this.AssemblyName = assemblyName;
        }

        public bool AllInternalsVisible { get; set; }

        public string AssemblyName { get; set; }
    }
	/// <summary>
	/// Hidden from the editor; all four methods return null instead of throwing when given null
	/// input.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static class WidgetUtilities
	{
		/// <summary>
		/// Unwraps through IWidgetExternalObject and returns its InternalObject. The result is null
		/// when externalObject is null or does not implement that interface, and also when the
		/// wrapper's InternalObject is itself null, so callers cannot tell these cases apart.
		/// </summary>
		public static System.Object FromExternalObject(System.Object externalObject)
		{
			IWidgetExternalObject widget = externalObject as IWidgetExternalObject;
			if (widget == null)
				return null;

			return widget.InternalObject;
		}

		/// <summary>
		/// Mirror of FromExternalObject going the other way: an IWidgetInternalObject yields its
		/// ExternalObject, and anything else, including null, yields null.
		/// </summary>
		public static System.Object ToExternalObject(System.Object internalObject)
		{
			IWidgetInternalObject widget = internalObject as IWidgetInternalObject;
			if (widget == null)
				return null;

			return widget.ExternalObject;
		}

		/// <summary>
		/// Applies a struct-to-struct conversion to a Nullable value, calling the delegate only
		/// when input has a value. For example, input 5 with x =&gt; x * 2.5 yields 12.5, while a
		/// null input yields null and conversion is never called.
		/// </summary>
		public static TOutput? Convert<TInput, TOutput>(TInput? input, Func<TInput, TOutput> conversion)
            where TInput : struct
            where TOutput : struct
		{
			// Comparing a Nullable to null tests HasValue, so input.Value below cannot throw.
			if (input == null)
				return null;

			return conversion(input.Value);
		}

        /// <summary>
        /// Array overload without the struct constraint, so reference types work too. A null array
        /// yields null, an empty array yields a new empty array, and otherwise a new array of the
        /// same length holds converter applied to each element in order, leaving the input
        /// untouched.
        /// </summary>
        public static TOutput[] Convert<TInput, TOutput>(TInput[] input, Converter<TInput, TOutput> converter)
        {
            if (input == null)
                return null;

            // Array.ConvertAll throws ArgumentNullException when converter is null, even for an
            // empty array; a null input never reaches this line.
            return Array.ConvertAll<TInput, TOutput>(input, converter);
        }
	}

    /// <summary>
    /// Marker for any target; the JS, JAVA and OBJC versions below are unrelated types and must be
    /// checked on their own.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class KeepOriginalNameAttribute : Attribute
    {
        public KeepOriginalNameAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class JSKeepOriginalNameAttribute : Attribute
    {
        public JSKeepOriginalNameAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class JAVAKeepOriginalNameAttribute : Attribute
    {
        public JAVAKeepOriginalNameAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class OBJCKeepOriginalNameAttribute : Attribute
    {
        public OBJCKeepOriginalNameAttribute()
        {
        }
    }

    /// <summary>
    /// Method-only marker, with JAVA, JS and OBJC variants of the same shape that do not derive
    /// from it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class LiteralStringAttribute : Attribute
    {
        public LiteralStringAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class JAVALiteralStringAttribute : Attribute
    {
        public JAVALiteralStringAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class JSLiteralStringAttribute : Attribute
    {
        public JSLiteralStringAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class OBJCLiteralStringAttribute : Attribute
    {
        public OBJCLiteralStringAttribute()
        {
        }
    }

    /// <summary>
    /// Sealed and limited to methods; the name passed in is kept in NativeMethod and can be
    /// replaced through the public setter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NativeMethodAttribute : Attribute
    {
        public NativeMethodAttribute(string name)
        {
            NativeMethod = name;
        }

        public string NativeMethod { get; set; }
    }

    /// <summary>
    /// Repeats the shape of NativeMethodAttribute instead of deriving from it, because that class
    /// is sealed; a lookup for NativeMethodAttribute therefore never returns this one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JAVANativeMethodAttribute : Attribute
    {
        public JAVANativeMethodAttribute(string name)
        {
            NativeMethod = name;
        }

        public string NativeMethod { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JSNativeMethodAttribute : Attribute
    {
        public JSNativeMethodAttribute(string name)
        {
            NativeMethod = name;
        }

        public string NativeMethod { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class OBJCNativeMethodAttribute : Attribute
    {
        public OBJCNativeMethodAttribute(string name)
        {
            NativeMethod = name;
        }

        public string NativeMethod { get; set; }
    }

    /// <summary>
    /// Accepts properties and fields but not methods or events; sealed, like its three variants.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NativePropertyAttribute : Attribute
    {
        public NativePropertyAttribute()
        {
        }
    }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class JSNativePropertyAttribute : Attribute
    {
        public JSNativePropertyAttribute()
        {
        }
    }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class JAVANativePropertyAttribute : Attribute
    {
        public JAVANativePropertyAttribute()
        {
        }
    }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class OBJCNativePropertyAttribute : Attribute
    {
        public OBJCNativePropertyAttribute()
        {
        }
    }

    /// <summary>
    /// Sealed class-only marker; the JS, JAVA and OBJC forms are separate sealed types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class NativeTypeAttribute : Attribute
    {
        public NativeTypeAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JSNativeTypeAttribute : Attribute
    {
        public JSNativeTypeAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JAVANativeTypeAttribute : Attribute
    {
        public JAVANativeTypeAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class OBJCNativeTypeAttribute : Attribute
    {
        public OBJCNativeTypeAttribute()
        {
        }
    }

	/// <summary>
	/// Marker for any target, hidden from the editor; the three variants below are not derived from
	/// it.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class WeakAttribute : Attribute
	{
		public WeakAttribute()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class JAVAWeakAttribute : Attribute
	{
		public JAVAWeakAttribute()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class JSWeakAttribute : Attribute
	{
		public JSWeakAttribute()
		{
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class OBJCWeakAttribute : Attribute
	{
		public OBJCWeakAttribute()
		{
		}
	}
	/// <summary>
	/// Its constructor is internal, so it can be neither applied nor derived from outside this
	/// assembly; the two event manager attributes further down derive from it and replace its
	/// targets with their own AttributeUsage.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
	public class WidgetAttributeBase : Attribute
	{
		internal WidgetAttributeBase()
		{
		}
	}

	/// <summary>
	/// Takes an optional name; the JAVA, JS, OBJC and WF attributes below derive from it, so a
	/// lookup by this type matches all of them.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
	public class WidgetAttribute : Attribute
	{
		/// <summary>
		/// Leaves Name null; the parameterless constructors of the derived attributes call this one
		/// implicitly.
		/// </summary>
		public WidgetAttribute()
		{
			this.Name = null;
		}

		public WidgetAttribute(string name)
		{
			this.Name = name;
		}

		/// <summary>
		/// Private setter: Name comes only from a constructor and cannot be given as a named
		/// argument, unlike MainWidgetAttribute.Name.
		/// </summary>
		public string Name { get; private set; }
	}

	/// <summary>
	/// Declares no AttributeUsage, so it takes the base targets of class, struct, enum and
	/// interface; the same holds for the JS, OBJC and WF variants.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class JAVAWidgetAttribute : WidgetAttribute
	{
		public JAVAWidgetAttribute()
		{
		}

		public JAVAWidgetAttribute(string name)
			: base(name)
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class JSWidgetAttribute : WidgetAttribute
	{
		public JSWidgetAttribute()
		{
		}

		public JSWidgetAttribute(string name)
			: base(name)
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class OBJCWidgetAttribute : WidgetAttribute
	{
		public OBJCWidgetAttribute()
		{
		}

		public OBJCWidgetAttribute(string name)
			: base(name)
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class WFWidgetAttribute : WidgetAttribute
	{
        public WFWidgetAttribute()
        {
        }

        public WFWidgetAttribute(string name)
            : base(name)
		{
		}
	}
	/// <summary>
	/// Class-only, with a publicly settable Name, so [MainWidget(Name = "x")] and [MainWidget("x")]
	/// store the same value.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class MainWidgetAttribute : Attribute
	{
		public MainWidgetAttribute()
		{
			this.Name = null;
		}

		public MainWidgetAttribute(string name)
		{
			this.Name = name;
		}

		public string Name { get; set; }
	}


	/// <summary>
	/// Derives from MainWidgetAttribute and restates the class-only usage it would otherwise
	/// inherit; the OBJC and JS versions do the same.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class JAVAMainWidgetAttribute : MainWidgetAttribute
	{
		public JAVAMainWidgetAttribute()
		{
		}

		public JAVAMainWidgetAttribute(string name)
			: base(name)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class OBJCMainWidgetAttribute : MainWidgetAttribute
	{
		public OBJCMainWidgetAttribute()
		{
		}

		public OBJCMainWidgetAttribute(string name)
			: base(name)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class JSMainWidgetAttribute : MainWidgetAttribute
	{
		public JSMainWidgetAttribute()
		{
		}

		public JSMainWidgetAttribute(string name)
			: base(name)
		{
		}
	}
	/// <summary>
	/// Base of the JAVA, WF, OBJC and JS variants, so querying for this type matches all five; the
	/// Xam-prefixed suppress attributes further down derive directly from Attribute and are not
	/// matched.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.All)]
    public class SuppressWidgetMemberAttribute : Attribute
    {
        public SuppressWidgetMemberAttribute()
        {
        }
    }
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class JAVASuppressWidgetMemberAttribute : SuppressWidgetMemberAttribute
	{
		public JAVASuppressWidgetMemberAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.All)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class WFSuppressWidgetMemberAttribute : SuppressWidgetMemberAttribute
	{
        public WFSuppressWidgetMemberAttribute()
        {
        }
	}
	[AttributeUsage(AttributeTargets.All)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class OBJCSuppressWidgetMemberAttribute : SuppressWidgetMemberAttribute
	{
		public OBJCSuppressWidgetMemberAttribute()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class JSSuppressWidgetMemberAttribute : SuppressWidgetMemberAttribute
	{
		public JSSuppressWidgetMemberAttribute()
		{
		}
	}
	/// <summary>
	/// Its JAVA, OBJC and JS counterparts derive from Attribute rather than from this class, so a
	/// lookup by this type finds only this exact attribute.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.All)]
    public class SuppressWidgetMemberCopyAttribute : Attribute
    {
        public SuppressWidgetMemberCopyAttribute()
        {
        }
    }

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class JAVASuppressWidgetMemberCopyAttribute : Attribute
	{
		public JAVASuppressWidgetMemberCopyAttribute()
		{
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class OBJCSuppressWidgetMemberCopyAttribute : Attribute
	{
		public OBJCSuppressWidgetMemberCopyAttribute()
		{
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class JSSuppressWidgetMemberCopyAttribute : Attribute
	{
		public JSSuppressWidgetMemberCopyAttribute()
		{
		}
	}

	/// <summary>
	/// Property-only; keeps the string given, which may be null since a null string constant is a
	/// valid attribute argument.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class WidgetDefaultStringAttribute : Attribute
	{
		public WidgetDefaultStringAttribute(String value)
		{
			this.Value = value;
		}

		public String Value { get; set; }
	}

	/// <summary>
	/// Derives from WidgetDefaultStringAttribute, so a base-type lookup also returns it; the OBJC
	/// and JS forms follow the same pattern.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class JAVAWidgetDefaultStringAttribute : WidgetDefaultStringAttribute
	{
		public JAVAWidgetDefaultStringAttribute(String value)
			: base(value)
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class OBJCWidgetDefaultStringAttribute : WidgetDefaultStringAttribute
	{
		public OBJCWidgetDefaultStringAttribute(String value)
			: base(value)
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class JSWidgetDefaultStringAttribute : WidgetDefaultStringAttribute
	{
		public JSWidgetDefaultStringAttribute(String value)
			: base(value)
		{
		}
	}

	/// <summary>
	/// Takes a Double, so an integer literal converts implicitly: [WidgetDefaultNumber(3)] stores
	/// 3.0.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class WidgetDefaultNumberAttribute : Attribute
	{
		public WidgetDefaultNumberAttribute(Double value)
		{
			this.Value = value;
		}

		public Double Value { get; set; }
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class JAVAWidgetDefaultNumberAttribute : WidgetDefaultNumberAttribute
	{
		public JAVAWidgetDefaultNumberAttribute(Double value)
			: base(value)
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class OBJCWidgetDefaultNumberAttribute : WidgetDefaultNumberAttribute
	{
		public OBJCWidgetDefaultNumberAttribute(Double value)
			: base(value)
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class JSWidgetDefaultNumberAttribute : WidgetDefaultNumberAttribute
	{
		public JSWidgetDefaultNumberAttribute(Double value)
			: base(value)
		{
			Value = value;
		}
	}

	/// <summary>
	/// Property-only bool default, with JAVA, OBJC and JS variants derived from it in the same way
	/// as the string and number families.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class WidgetDefaultBooleanAttribute : Attribute
	{
		public WidgetDefaultBooleanAttribute(Boolean value)
		{
			this.Value = value;
		}

		public Boolean Value { get; set; }
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class JAVAWidgetDefaultBooleanAttribute : WidgetDefaultBooleanAttribute
	{
		public JAVAWidgetDefaultBooleanAttribute(Boolean value)
			: base(value)
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class OBJCWidgetDefaultBooleanAttribute : WidgetDefaultBooleanAttribute
	{
		public OBJCWidgetDefaultBooleanAttribute(Boolean value)
			: base(value)
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class JSWidgetDefaultBooleanAttribute : WidgetDefaultBooleanAttribute
	{
		public JSWidgetDefaultBooleanAttribute(Boolean value)
			: base(value)
		{
		}
	}

	/// <summary>
	/// Property-only marker without variants.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Property)]
	public class MvcEnumSetStringEnumAttribute : Attribute
	{
		public MvcEnumSetStringEnumAttribute()
		{
		}
	}

	/// <summary>
	/// Limited to classes, while DontHideAttribute below accepts any target; the two are unrelated
	/// types.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Class)]
	public class JAVADontHideAttribute : Attribute
	{
		public JAVADontHideAttribute()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class DontHideAttribute : Attribute
	{
		public DontHideAttribute()
		{
		}
	}

	/// <summary>
	/// Marker for any target; this and the XamiOS, XamAndroid, XamWP and XamWrapper suppress
	/// attributes derive from Attribute, not from SuppressWidgetMemberAttribute.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class XamSuppressWidgetMemberAttribute : Attribute
	{
		public XamSuppressWidgetMemberAttribute()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class XamiOSSuppressWidgetMemberAttribute : Attribute
	{
		public XamiOSSuppressWidgetMemberAttribute()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class XamAndroidSuppressWidgetMemberAttribute : Attribute
	{
		public XamAndroidSuppressWidgetMemberAttribute()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class XamWPSuppressWidgetMemberAttribute : Attribute
	{
		public XamWPSuppressWidgetMemberAttribute()
		{
		}
	}

	/// <summary>
	/// Marker for any target, with no stored value; XamiOSTreatAsFloatAttribute below has the same
	/// shape.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class XamiOSTreatAsDoubleAttribute : Attribute
	{
		public XamiOSTreatAsDoubleAttribute()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class XamWrapperSuppressWidgetMemberAttribute : Attribute
	{
		public XamWrapperSuppressWidgetMemberAttribute()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class XamiOSTreatAsFloatAttribute : Attribute
	{
		public XamiOSTreatAsFloatAttribute()
		{
		}
	}

	/// <summary>
	/// Limited to enums and properties; keeps the string passed in under Value.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Property)]
	public class XamiOSEnumNameAttribute : Attribute
	{
		public XamiOSEnumNameAttribute(String value)
		{
			this.Value = value;
		}

		public String Value { get; set; }
	}


    /// <summary>
    /// Allowed on methods, properties, fields and events but not on types; the name is stored and
    /// publicly settable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event)]
	public class WidgetMemberNameAttribute : Attribute
	{
		public WidgetMemberNameAttribute(string name)
		{
			Name = name;
		}

        public string Name { get; set; }
	}

	/// <summary>
	/// Declares no AttributeUsage, so it keeps the base's member targets and is matched by a lookup
	/// for WidgetMemberNameAttribute.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class WFWidgetMemberNameAttribute : WidgetMemberNameAttribute
	{
        public WFWidgetMemberNameAttribute(string name)
            : base(name)
		{
		}
	}

	/// <summary>
	/// At most one per target since AllowMultiple is false; it can sit on an assembly as well as on
	/// types.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface, AllowMultiple = false)]
	public class WidgetNamespaceAttribute : Attribute
	{
		/// <summary>
		/// The @ prefix lets the parameter be named with the keyword namespace; the value is not
		/// stored, so it is readable only from attribute metadata.
		/// </summary>
		public WidgetNamespaceAttribute(String @namespace)
		{
		}
	}

	/// <summary>
	/// Inherits the base usage, including assembly placement, and is matched by a lookup for
	/// WidgetNamespaceAttribute.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class WFWidgetNamespaceAttribute : WidgetNamespaceAttribute
	{
		public WFWidgetNamespaceAttribute(String @namespace)
			: base(@namespace)
		{
		}
	}

	/// <summary>
	/// Marks whether a property is a dependency property, for cases where
	/// the widget compiler cannot tell it on its own.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Property,
					AllowMultiple = false, Inherited = true)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class WidgetDependencyPropertyAttribute : Attribute
	{
		/// <summary>
		/// Chains to the bool constructor with true, so a bare [WidgetDependencyProperty] means the
		/// same as [WidgetDependencyProperty(true)]; the flag is not stored, so it is read from the
		/// constructor arguments in metadata.
		/// </summary>
		public WidgetDependencyPropertyAttribute() : this(true)
		{ }

		public WidgetDependencyPropertyAttribute(bool isDependencyProperty)
		{ }
	}

    /// <summary>
    /// This attribute classifies a property as a font type property, and sets up the prefix that should be sent for the property name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class WidgetFontPropertyAttribute : Attribute
    {
        /// <summary>
        /// Neither argument is kept in a field, so both are recoverable only from the attribute's
        /// constructor arguments in metadata.
        /// </summary>
        public WidgetFontPropertyAttribute(
            string propertyPrefix,                  // The prefix to use for the generated font properties
            string simpleCommentDescription)        // The simple comment description to use for this font
        { }
    }

	/// <summary>
	/// Marks a class whose UI element events are handled by an event manager helper.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class WFWidgetEventManagerAttribute : WidgetAttributeBase
	{

		/// <param name="enumPrefix">Name to use as a prefix to the enumeration type members</param>
		/// <param name="canAccessInternals">Whether the helper can access internal members of the control.</param>
        /// <param name="includeMouseElementEvents">Whether to include mouse element events</param>
        /// <param name="includeGestureEvents">Whether to include gesture events</param>
        public WFWidgetEventManagerAttribute(String enumPrefix, bool canAccessInternals, bool includeMouseElementEvents, bool includeGestureEvents)
		{ }	
	}

	/// <summary>
	/// Assigns an event to an event group.
	/// </summary>
	[AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class WFWidgetEventManagerGroupAttribute : WidgetAttributeBase
	{
		/// <summary>
		/// AllowMultiple is true, so one event can carry several of these, each naming a group; the
		/// name is not stored in a field.
		/// </summary>
		public WFWidgetEventManagerGroupAttribute(String eventGroupName)
		{ }
	}
	/// <summary>
	/// Applies to any target and may repeat, so a target can list several module names, each kept
	/// in its own instance's settable Name.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class WidgetModuleAttribute : Attribute
	{
		public WidgetModuleAttribute(String name)
		{
			this.Name = name;
		}

		public string Name { get; set; }
	}
}
