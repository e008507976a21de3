using System;

namespace Infragistics.Win.UltraWinGrid.Design
{
	/// <summary>
	/// Arguments of the events that <see cref="FinderControlEventHandler"/> handles.
	/// </summary>
	public class FinderControlEventArgs : EventArgs
	{
	}
}
