namespace Infragistics.Portable.Runtime
{
	/// <summary>
	/// A platform object that wraps an internal (portable) object; see WidgetUtilities.FromExternalObject.
	/// </summary>
	public interface IWidgetExternalObject
	{
		/// <summary>
		/// The internal object this one wraps.
		/// </summary>
		object InternalObject { get; }
	}

	/// <summary>
	/// An internal (portable) object that a platform object wraps; see WidgetUtilities.ToExternalObject.
	/// </summary>
	public interface IWidgetInternalObject
	{
		/// <summary>
		/// The platform object that wraps this one.
		/// </summary>
		object ExternalObject { get; }
	}
}
