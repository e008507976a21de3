using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraDataGridView
{
	/// <summary>
	/// A DataGridView column whose cells hold values of an embeddable editor's type: the editor is created by the
	/// derived column, its owner answers the editor for the column, and the cells parse and show their values by
	/// the editor's expected type.
	/// </summary>
	public abstract class UltraColumnBase : DataGridViewColumn
	{
		private readonly EventHandlerList events = new EventHandlerList();
		private EmbeddableEditorBase editor;
		private ColumnOwner owner;

		protected UltraColumnBase()
			: base(new DataGridViewTextBoxCell())
		{
		}

		protected UltraColumnBase(IContainer container)
			: this()
		{
		}

		/// <summary>The handlers of the column's events.</summary>
		protected EventHandlerList Events
		{
			get { return this.events; }
		}

		/// <summary>The editor of the column's cells, created on first use.</summary>
		public EmbeddableEditorBase Editor
		{
			get
			{
				if (this.editor == null)
					this.InitializeEditor();
				return this.editor;
			}
		}

		/// <summary>The owner that answers the editor for the column.</summary>
		public ColumnOwner Owner
		{
			get
			{
				if (this.owner == null)
					this.owner = this.CreateOwner();
				return this.owner;
			}
		}

		/// <summary>Creates the editor of the column's cells.</summary>
		protected abstract EmbeddableEditorBase CreateEditor();

		/// <summary>Creates the editor and gives the cells its value type.</summary>
		protected virtual void InitializeEditor()
		{
			this.editor = this.CreateEditor();
			if (this.editor != null)
				this.ValueType = this.editor.ExpectedType;
		}

		/// <summary>Creates the owner that answers the editor for the column.</summary>
		protected virtual ColumnOwner CreateOwner()
		{
			return new ColumnOwner(this);
		}

		/// <summary>Takes the settings of <paramref name="source"/> (a clone of the column).</summary>
		protected virtual void InitializeFrom(UltraColumnBase source)
		{
		}

		public override object Clone()
		{
			UltraColumnBase clone = (UltraColumnBase)base.Clone();
			clone.InitializeFrom(this);
			return clone;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.events.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>The owner of a column's editor: the value of a cell is the owner context's.</summary>
		public class ColumnOwner : EmbeddableEditorOwnerBase
		{
			private readonly UltraColumnBase column;

			public ColumnOwner(UltraColumnBase column)
			{
				this.column = column;
			}

			/// <summary>The column.</summary>
			public UltraColumnBase Column
			{
				get { return this.column; }
			}

			public override Control GetControl(object ownerContext)
			{
				return this.column.DataGridView;
			}

			public override Type GetDataType(object ownerContext)
			{
				return this.column.ValueType ?? typeof(string);
			}

			public override object GetValue(object ownerContext)
			{
				DataGridViewCell cell = ownerContext as DataGridViewCell;
				return cell == null ? null : cell.Value;
			}
		}
	}

	/// <summary>A column of an editor with text (text, masked, date and combo editors).</summary>
	public abstract class UltraTextEditorColumnBase : UltraColumnBase
	{
		protected UltraTextEditorColumnBase()
		{
		}

		protected UltraTextEditorColumnBase(IContainer container)
			: base(container)
		{
		}

		/// <summary>The owner of a text editor column's editor.</summary>
		public new class ColumnOwner : UltraColumnBase.ColumnOwner
		{
			public ColumnOwner(UltraTextEditorColumnBase column)
				: base(column)
			{
			}
		}
	}
}
