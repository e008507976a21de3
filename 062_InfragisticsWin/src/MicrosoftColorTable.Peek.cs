using System.Drawing;

namespace Infragistics.Win
{
	public abstract partial class MicrosoftColorTable
	{
		/// <summary>The back color of a peek (the popup that shows a preview beside the element it peeks from).</summary>
		public virtual Color OfficeNavBarPeekBackColor
		{
			get { return SystemColors.Window; }
		}

		/// <summary>The color of a peek's border.</summary>
		public virtual Color OfficeNavBarPeekBorderColor
		{
			get { return SystemColors.ControlDark; }
		}
	}
}
