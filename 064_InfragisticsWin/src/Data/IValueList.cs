using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Win
{
	/// <summary>A list of values that an editor offers (a column's or a cell's drop-down list).</summary>
	public partial interface IValueList
	{
		/// <summary>True while the list is dropped down.</summary>
		bool IsDroppedDown { get; }

		/// <summary>Makes <paramref name="owner"/> the owner the list drops down for and reports to.</summary>
		void Activate(IValueListOwner owner);

		/// <summary>Lets go of <paramref name="owner"/>.</summary>
		void DeActivate(IValueListOwner owner);

		/// <summary>Drops the list down under the screen rectangle <paramref name="editAreaScreenRect"/> with the item at <paramref name="selectedIndex"/> (or the one whose text is <paramref name="editAreaText"/>) selected.</summary>
		bool DropDown(System.Drawing.Rectangle editAreaScreenRect, int selectedIndex, string editAreaText);

		/// <summary>Closes the list.</summary>
		void CloseUp();
	}

	/// <summary>The design-time editor of a property that holds an <see cref="IValueList"/>.</summary>
	public class ValueListEditor : UITypeEditor
	{
	}

	/// <summary>The type converter of a property that holds an <see cref="IValueList"/>.</summary>
	public class IValueListTypeConverter : TypeConverter
	{
	}
}
