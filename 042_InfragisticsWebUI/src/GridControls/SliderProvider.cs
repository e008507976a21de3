/*
 * Lets a grid use a WebSlider-based editor for numeric and DateTime columns, matching a column
 * type by its full name against a fixed list. It otherwise follows the rating provider, with its
 * own client class name.
 */
using System;
using System.Web.UI;
using System.Drawing.Design;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.ListControls;
using Infragistics.Web.UI.EditorControls;

namespace Infragistics.Web.UI.GridControls
{
	public class SliderProvider : EditorProvider<Infragistics.Web.UI.EditorControls.WebSlider>
	{
		public SliderProvider()
		{
		}
		
		public SliderProvider(string id)
		{
			if ( id != null && id.Length > 0 )
				this.ID = id;
		}

		protected override bool CanEditType( Type t )
		{
			string value = t.FullName;
			// Matching is by exact FullName, so Nullable<int> or an enum is rejected, and a null t
			// throws NullReferenceException.
			switch ( value )
			{
				case "System.Int16":
				case "System.Int32":
				case "System.Int64":
				case "System.UInt16":
				case "System.UInt32":
				case "System.UInt64":
				case "System.Decimal":
				case "System.Double":
				case "System.Single":
				case "System.Byte":
                case "System.DateTime":
					return true;
			}

			return false;
		}

		protected override string ClientObjectClassName
		{
			get { return "Infragistics.Web.UI.SliderProvider"; }
		}
	}
}
