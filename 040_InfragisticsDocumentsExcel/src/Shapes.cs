using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// How a shape follows the cells it is anchored to when rows or columns are resized.
	/// </summary>
	public enum ShapePositioningMode
	{
		MoveAndSizeWithCells,
		MoveWithCells,
		DontMoveOrSizeWithCells
	}

	/// <summary>
	/// A shape anchored by the top left corners of two cells.
	/// </summary>
	public class WorksheetShape
	{
		private long _top, _bottom;
		private int _left, _right;

		public WorksheetShape( WorksheetCell topLeftCornerCell, WorksheetCell bottomRightCornerCell )
		{
			this.TopLeftCornerCell = topLeftCornerCell;
			this.BottomRightCornerCell = bottomRightCornerCell;
		}

		public WorksheetCell TopLeftCornerCell { get; set; }

		public WorksheetCell BottomRightCornerCell { get; set; }

		public ShapePositioningMode PositioningMode { get; set; }

		/// <summary>
		/// Keeps where the anchors stand on the sheet before rows or columns change.
		/// </summary>
		internal void OnBeforeWorksheetElementResize()
		{
			Worksheet worksheet = this.TopLeftCornerCell.Worksheet;
			worksheet.Rows.GetDistanceToTopOfRows( this.TopLeftCornerCell.RowIndex, this.BottomRightCornerCell.RowIndex, out _top, out _bottom );
			worksheet.Columns.GetDistanceToLeftOfColumnsIn256ths( this.TopLeftCornerCell.ColumnIndex, this.BottomRightCornerCell.ColumnIndex, out _left, out _right );
		}

		/// <summary>
		/// Moves the anchors back to where the shape stood, as far as its positioning mode keeps
		/// it there: both corners when it neither moves nor sizes, the bottom right one when it
		/// keeps its size.
		/// </summary>
		internal void OnAfterWorksheetElementResize( WorksheetElementResizeContext context )
		{
			if ( this.PositioningMode == ShapePositioningMode.MoveAndSizeWithCells )
				return;

			Worksheet worksheet = context.Worksheet;
			int top = this.TopLeftCornerCell.RowIndex, left = this.TopLeftCornerCell.ColumnIndex;
			long height = _bottom - _top, width = _right - _left;

			if ( this.PositioningMode == ShapePositioningMode.DontMoveOrSizeWithCells )
			{
				if ( context.IsVertical )
					top = FindIndex( context, _top );
				else
					left = FindIndex( context, _left );
			}

			long newTop, newLeft, unused;
			worksheet.Rows.GetDistanceToTopOfRows( top, top, out newTop, out unused );
			int newLeft256, unused256;
			worksheet.Columns.GetDistanceToLeftOfColumnsIn256ths( left, left, out newLeft256, out unused256 );
			newLeft = newLeft256;

			int bottom = context.IsVertical ? FindIndex( context, newTop + height ) : this.BottomRightCornerCell.RowIndex;
			int right = context.IsVertical ? this.BottomRightCornerCell.ColumnIndex : FindIndex( context, newLeft + width );

			this.TopLeftCornerCell = worksheet.Rows[top].Cells[left];
			this.BottomRightCornerCell = worksheet.Rows[bottom].Cells[right];
		}

		/// <summary>
		/// The row or column whose top or left edge is the last at or before the distance.
		/// </summary>
		private static int FindIndex( WorksheetElementResizeContext context, long distance )
		{
			int index = 0;
			int maxIndex = context.IsVertical ? Worksheet.MaxRowIndex : Worksheet.MaxColumnIndex;
			for ( long edge = context.GetCurrentNativeExtent( 0 ); edge <= distance && index < maxIndex; edge += context.GetCurrentNativeExtent( index ) )
				index++;
			return index;
		}
	}

	/// <summary>
	/// A comment shape that belongs to a cell.
	/// </summary>
	public class WorksheetCellComment : WorksheetShape
	{
		public WorksheetCellComment( WorksheetCell topLeftCornerCell, WorksheetCell bottomRightCornerCell )
			: base( topLeftCornerCell, bottomRightCornerCell )
		{
		}
	}

	/// <summary>
	/// The shapes of a worksheet.
	/// </summary>
	public sealed class WorksheetShapeCollection : IEnumerable<WorksheetShape>
	{
		private readonly Worksheet _worksheet;
		private readonly List<WorksheetShape> _shapes = new List<WorksheetShape>();

		internal WorksheetShapeCollection( Worksheet worksheet )
		{
			_worksheet = worksheet;
		}

		public void Add( WorksheetShape shape )
		{
			Infragistics.Documents.Core.Utilities.VerifyNotNull( shape, "shape" );
			_shapes.Add( shape );
		}

		public int Count
		{
			get { return _shapes.Count; }
		}

		public WorksheetShape this[int index]
		{
			get { return _shapes[index]; }
		}

		public IEnumerator<WorksheetShape> GetEnumerator()
		{
			return _shapes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
