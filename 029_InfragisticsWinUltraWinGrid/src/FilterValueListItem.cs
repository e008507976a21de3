using System;
using System.Runtime.Serialization;



using ValueList=Infragistics.Win.ValueList;
using ValueListItem=Infragistics.Win.ValueListItem;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// An object in a FilterValueList.
	/// </summary>
	/// <remarks>
	/// <p>A FilterValueListItem provides access to the DataValue, DisplayText, EditorTag, Disabled, Appearance, ToolTipText, and Visible properties and allows these properties to be specified when the object is in a list of items.</p>
	/// </remarks>
	[Serializable]
	public class FilterValueListItem : ValueListItem
	{
		#region Constructors


		/// <summary>
		/// Internal constructors mean only the grid itself creates drop-down entries, so each item
		/// carries the data value it was built from.
		/// </summary>
		internal FilterValueListItem( object dataValue )
            : base( dataValue ) {}

		
		internal FilterValueListItem( object dataValue, System.String displayText )
					: base( dataValue, displayText ) {}


		/// <summary>
		/// Serialization constructor, letting the base class restore its state when an item is
		/// deserialized.
		/// </summary>
		internal FilterValueListItem( SerializationInfo info, StreamingContext context )
            : base( info, context ) {}

				
		#endregion //Constructors

	}
}
