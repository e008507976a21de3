/*
 * Describes a tab-group pane of the dock manager as a description object. Each property stores its
 * value in a backing field and then calls MarkDirty with the property name, which matches the key
 * used in the companion metadata. Type returns WebTabGroupPane, the name the metadata registers
 * under.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Win.Description;
namespace Infragistics.Win.Description
{
	[DontHide]
	[DontObfuscate]
	public class WebTabGroupPaneDescription : WebDockManagerPaneDescription
	{

		#region Public
		public override string Type
		{
			get { return "WebTabGroupPane"; }
		}



		#region Id

		private string _id;

		[ClientName("id")]
		public string Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
				// MarkDirty is called on every set, even when the new value equals the old one.
				MarkDirty("Id");
			}
		}
		#endregion //Id



		#region PaneType

		private string _paneType;

		[ClientName("paneType")]
		public string PaneType
		{
			get
			{
				return _paneType;
			}
			set
			{
				_paneType = value;
				MarkDirty("PaneType");
			}
		}
		#endregion //PaneType



		#region Panes

		/// <summary>
		/// Holds only content-pane descriptions. The array is stored as given, so later changes to
		/// its elements do not go through MarkDirty.
		/// </summary>
		private WebContentPaneDescription[] _panes;

		[ClientName("panes")]
		public WebContentPaneDescription[] Panes
		{
			get
			{
				return _panes;
			}
			set
			{
				_panes = value;
				MarkDirty("Panes");
			}
		}
		#endregion //Panes



		#region Size

		private double _size;

		[ClientName("size")]
		public double Size
		{
			get
			{
				return _size;
			}
			set
			{
				_size = value;
				MarkDirty("Size");
			}
		}
		#endregion //Size



		#region SelectedIndex

		/// <summary>
		/// Declared as double, matching the Number:double entry in the metadata.
		/// </summary>
		private double _selectedIndex;

		[ClientName("selectedIndex")]
		public double SelectedIndex
		{
			get
			{
				return _selectedIndex;
			}
			set
			{
				_selectedIndex = value;
				MarkDirty("SelectedIndex");
			}
		}
		#endregion //SelectedIndex



		#region AllowEmpty

		private bool _allowEmpty;

		[ClientName("allowEmpty")]
		public bool AllowEmpty
		{
			get
			{
				return _allowEmpty;
			}
			set
			{
				_allowEmpty = value;
				MarkDirty("AllowEmpty");
			}
		}
		#endregion //AllowEmpty
		#endregion

		[DontObfuscate]
		private static bool __marshalByValue = true;
		[DontObfuscate]
		private static string __marshalByValueAlias = "TabGroupPane";
	}
}
