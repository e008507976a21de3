/*
 * Holds the WebTree property values for the description system and records which have been set.
 * Type gives the described name. Each setter stores the value and then calls MarkDirty with the
 * property's PascalCase name, even when the value is unchanged. Four of the strings are plain
 * settings; the rest carry the Ref suffix that the checkbox metadata types as an EventRef.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes WebTree: the properties its metadata registers. Each setter stores its value and marks
	/// the property dirty under its metadata key.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public class WebTreeDescription : Description
	{
		public override string Type
		{
			get { return "WebTree"; }
		}

		/// <summary>
		/// False until set, and left unmarked until then, like every property here.
		/// </summary>
		private bool _singleBranchExpand;
		[ClientName("singleBranchExpand")]
		public bool SingleBranchExpand
		{
			get { return this._singleBranchExpand; }
			set
			{
				this._singleBranchExpand = value;
				this.MarkDirty("SingleBranchExpand");
			}
		}

		private string _selection;
		[ClientName("selection")]
		public string Selection
		{
			get { return this._selection; }
			set
			{
				this._selection = value;
				this.MarkDirty("Selection");
			}
		}

		private string _dir;
		[ClientName("dir")]
		public string Dir
		{
			get { return this._dir; }
			set
			{
				this._dir = value;
				this.MarkDirty("Dir");
			}
		}

		private string _size;
		[ClientName("size")]
		public string Size
		{
			get { return this._size; }
			set
			{
				this._size = value;
				this.MarkDirty("Size");
			}
		}

		/// <summary>
		/// Each Ref string pairs with an event name, following the pattern of ChangeRef, which the
		/// checkbox metadata types as EventRef::change.
		/// </summary>
		private string _selectionChangedRef;
		[ClientName("selectionChangedRef")]
		public string SelectionChangedRef
		{
			get { return this._selectionChangedRef; }
			set
			{
				this._selectionChangedRef = value;
				this.MarkDirty("SelectionChangedRef");
			}
		}

		/// <summary>
		/// Expanding and Expanded, Collapsing and Collapsed are separate properties, each marked
		/// under its own name.
		/// </summary>
		private string _itemExpandingRef;
		[ClientName("itemExpandingRef")]
		public string ItemExpandingRef
		{
			get { return this._itemExpandingRef; }
			set
			{
				this._itemExpandingRef = value;
				this.MarkDirty("ItemExpandingRef");
			}
		}

		private string _itemExpandedRef;
		[ClientName("itemExpandedRef")]
		public string ItemExpandedRef
		{
			get { return this._itemExpandedRef; }
			set
			{
				this._itemExpandedRef = value;
				this.MarkDirty("ItemExpandedRef");
			}
		}

		private string _itemCollapsingRef;
		[ClientName("itemCollapsingRef")]
		public string ItemCollapsingRef
		{
			get { return this._itemCollapsingRef; }
			set
			{
				this._itemCollapsingRef = value;
				this.MarkDirty("ItemCollapsingRef");
			}
		}

		private string _itemCollapsedRef;
		[ClientName("itemCollapsedRef")]
		public string ItemCollapsedRef
		{
			get { return this._itemCollapsedRef; }
			set
			{
				this._itemCollapsedRef = value;
				this.MarkDirty("ItemCollapsedRef");
			}
		}

		private string _activeItemRef;
		[ClientName("activeItemRef")]
		public string ActiveItemRef
		{
			get { return this._activeItemRef; }
			set
			{
				this._activeItemRef = value;
				this.MarkDirty("ActiveItemRef");
			}
		}
	}
}
