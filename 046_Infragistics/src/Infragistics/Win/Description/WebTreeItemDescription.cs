/*
 * Describes a tree item as a description object with a parent link, state flags, a level, a label
 * and a value reference. Each setter stores its backing field and then calls MarkDirty with the
 * property name, which matches a key in the tree-item metadata. No setter compares against the old
 * value, so every assignment is reported. Type returns WebTreeItem.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Win.Description;
namespace Infragistics.Win.Description
{
	[DontHide]
	[DontObfuscate]
	public class WebTreeItemDescription : Description
	{

		#region Public
		public virtual string Type
		{
			get { return "WebTreeItem"; }
		}



		#region Parent

		/// <summary>
		/// The parent is another tree-item description, stored as given; nothing here updates the
		/// parent's side or Level.
		/// </summary>
		private WebTreeItemDescription _parent;

		[ClientName("parent")]
		public WebTreeItemDescription Parent
		{
			get
			{
				return _parent;
			}
			set
			{
				_parent = value;
				MarkDirty("Parent");
			}
		}
		#endregion //Parent



		#region Init

		private bool _init;

		[ClientName("init")]
		public bool Init
		{
			get
			{
				return _init;
			}
			set
			{
				_init = value;
				MarkDirty("Init");
			}
		}
		#endregion //Init



		#region Level

		/// <summary>
		/// A double, as the Number:double metadata entry declares; nothing here keeps it in step
		/// with the Parent chain.
		/// </summary>
		private double _level;

		[ClientName("level")]
		public double Level
		{
			get
			{
				return _level;
			}
			set
			{
				_level = value;
				MarkDirty("Level");
			}
		}
		#endregion //Level



		#region Label

		private string _label;

		[ClientName("label")]
		public string Label
		{
			get
			{
				return _label;
			}
			set
			{
				_label = value;
				MarkDirty("Label");
			}
		}
		#endregion //Label



		#region Expanded

		private bool _expanded;

		[ClientName("expanded")]
		public bool Expanded
		{
			get
			{
				return _expanded;
			}
			set
			{
				_expanded = value;
				MarkDirty("Expanded");
			}
		}
		#endregion //Expanded



		#region Active

		private bool _active;

		[ClientName("active")]
		public bool Active
		{
			get
			{
				return _active;
			}
			set
			{
				_active = value;
				MarkDirty("Active");
			}
		}
		#endregion //Active



		#region Disabled

		private bool _disabled;

		[ClientName("disabled")]
		public bool Disabled
		{
			get
			{
				return _disabled;
			}
			set
			{
				_disabled = value;
				MarkDirty("Disabled");
			}
		}
		#endregion //Disabled



		#region Selected

		private bool _selected;

		[ClientName("selected")]
		public bool Selected
		{
			get
			{
				return _selected;
			}
			set
			{
				_selected = value;
				MarkDirty("Selected");
			}
		}
		#endregion //Selected



		#region Loading

		private bool _loading;

		[ClientName("loading")]
		public bool Loading
		{
			get
			{
				return _loading;
			}
			set
			{
				_loading = value;
				MarkDirty("Loading");
			}
		}
		#endregion //Loading



		#region ValueRef

		/// <summary>
		/// Typed as a plain string here, while the metadata describes it as a DataRef entry.
		/// </summary>
		private string _valueRef;

		[ClientName("valueRef")]
		public string ValueRef
		{
			get
			{
				return _valueRef;
			}
			set
			{
				_valueRef = value;
				MarkDirty("ValueRef");
			}
		}
		#endregion //ValueRef
		#endregion
	}
}
