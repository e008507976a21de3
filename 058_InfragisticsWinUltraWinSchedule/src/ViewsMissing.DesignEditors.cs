using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Win.Design
{
	/// <summary>The property grid's editor of a Type setting (a task column's data type): the type's name as text.</summary>
	public class DataTypeUITypeEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.None;
		}
	}
}

namespace Infragistics.Shared
{
	/// <summary>The property grid's editor of a value of a primitive type (a task column's default value): typed as text.</summary>
	public class PrimitiveTypeUITypeEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.None;
		}
	}
}
