/*
 * Lets a grid use a WebRating-based editor. CanEditType accepts a column only when its type's full
 * name is one of ten built-in numeric types, and the client class name is a fixed string.
 */
using System;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.ListControls;

namespace Infragistics.Web.UI.GridControls
{
	public class RatingEditorProvider : EditorProvider<WebRating>
	{
		public RatingEditorProvider()
		{
		}
		
		public RatingEditorProvider(string id)
		{
			// A null or empty id leaves ID as the base class set it.
			if ( id != null && id.Length > 0 )
				this.ID = id;
		}

		protected override bool CanEditType( Type t )
		{
			string value = t.FullName;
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
					return true;
			}

			return false;
		}

		protected override string ClientObjectClassName
		{
			get { return "Infragistics.Web.UI.RatingProvider"; }
		}
	}
}
