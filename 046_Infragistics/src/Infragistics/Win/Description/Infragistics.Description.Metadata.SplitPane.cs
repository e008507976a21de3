/*
 * Describes a split pane within a dock manager layout as a change-tracked set of properties.
 * WebSplitPaneDescription derives from WebDockManagerPaneDescription, stores each value in a
 * field, and calls MarkDirty with the property name on every assignment. No metadata or
 * registration code appears in this file.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Utility;
using Infragistics.Controls;
namespace Infragistics.Win.Description {
	[DontHide, DontObfuscate]
	public class WebSplitPaneDescription : WebDockManagerPaneDescription
	{
		#region Members
		string _id;
		string _paneType;
		string _orientation;
		/// <summary>
		/// Because the element type is WebDockManagerPaneDescription, which this class derives
		/// from, the array can hold other split panes and so form a nested tree. The setter stores
		/// the given array reference as is.
		/// </summary>
		WebDockManagerPaneDescription[] _panes;
		double _size;
		/// <summary>
		/// This is a description object rather than plain numbers. It pairs with FloatingWidth and
		/// FloatingHeight below.
		/// </summary>
		WebDockManagerPointDescription _floatingLocation;
		double _floatingWidth;
		double _floatingHeight;
		bool _floatingResizable;
		bool _allowEmpty;
		#endregion

		#region Properties
		/// <summary>
		/// Overrides the base Type so that instances report "WebSplitPane".
		/// </summary>
		public override string Type
		{
			get
			{
	            return "WebSplitPane";
			}
		}

		#endregion

		#region Public Properties~

		[ClientName("id")]
		public string Id
		{
			get
			{
	            return this._id;
			}
			set 
			{
	            this._id = value;
				MarkDirty("Id");
			}
		}

		[ClientName("paneType")]
		public string PaneType
		{
			get
			{
	            return this._paneType;
			}
			set 
			{
	            this._paneType = value;
				MarkDirty("PaneType");
			}
		}

		[ClientName("orientation")]
		public string Orientation
		{
			get
			{
	            return this._orientation;
			}
			set 
			{
	            this._orientation = value;
				MarkDirty("Orientation");
			}
		}

		[ClientName("panes")]
		public WebDockManagerPaneDescription[] Panes
		{
			get
			{
	            return this._panes;
			}
			set 
			{
	            this._panes = value;
				MarkDirty("Panes");
			}
		}

		[ClientName("size")]
		public double Size
		{
			get
			{
	            return this._size;
			}
			set 
			{
	            this._size = value;
				MarkDirty("Size");
			}
		}

		[ClientName("floatingLocation")]
		public WebDockManagerPointDescription FloatingLocation
		{
			get
			{
	            return this._floatingLocation;
			}
			set 
			{
	            this._floatingLocation = value;
				MarkDirty("FloatingLocation");
			}
		}

		[ClientName("floatingWidth")]
		public double FloatingWidth
		{
			get
			{
	            return this._floatingWidth;
			}
			set 
			{
	            this._floatingWidth = value;
				MarkDirty("FloatingWidth");
			}
		}

		[ClientName("floatingHeight")]
		public double FloatingHeight
		{
			get
			{
	            return this._floatingHeight;
			}
			set 
			{
	            this._floatingHeight = value;
				MarkDirty("FloatingHeight");
			}
		}

		[ClientName("floatingResizable")]
		public bool FloatingResizable
		{
			get
			{
	            return this._floatingResizable;
			}
			set 
			{
	            this._floatingResizable = value;
				MarkDirty("FloatingResizable");
			}
		}

		[ClientName("allowEmpty")]
		public bool AllowEmpty
		{
			get
			{
	            return this._allowEmpty;
			}
			set 
			{
	            this._allowEmpty = value;
				MarkDirty("AllowEmpty");
			}
		}
		#endregion
		[DontObfuscate]
		static bool __marshalByValue = true; 

		[DontObfuscate]
		static string __marshalByValueAlias = "SplitPane"; 
	}
}
