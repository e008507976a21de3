using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Win
{
	/// <summary>A list of values that an editor offers (a column's or a cell's drop-down list).</summary>
	public partial interface IValueList
	{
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
