using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Infragistics.Web;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using System.Web.UI.Design;
using Infragistics.Web.UI.EditorControls;

namespace Infragistics.Web.UI.ListControls
{
	#region DropDownDataBindingManager

	/// <summary>
	/// Class implementing the DataBindingManager for the DropDown class
	/// </summary>
	public class DropDownDataBindingManager : DataBindingManager
	{
		#region Private Members

		/// <summary>
		/// Set once in the constructor; null when the control handed to the constructor is not a
		/// WebDropDown, and every override below then fails on first use.
		/// </summary>
		private WebDropDown _dropDown   = null;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="control"></param>
		public DropDownDataBindingManager( WebControl control )
			: base( control )
		{
			// The soft cast keeps construction from throwing for other control types; the failure
			// is deferred until binding starts.
			_dropDown = control as WebDropDown;
		}

		#endregion //Constructor

		#region Base Class Overrides

		#region GetDefaultBinding

		/// <summary>
		/// This implementation returns the binding defined in the controls's ItemBinding collection.
		/// </summary>
		/// <returns></returns>
		public override DataBinding GetDefaultBinding()
		{
			// The binding comes from the dropdown itself, so changes made to DropDownItemBinding
			// before binding takes effect here.
			return _dropDown.DropDownItemBinding;
		}

		#endregion //GetDefaultBinding

		#region CreateCollection

		/// <summary>
		/// Returns the dropdown's Items collection.
		/// </summary>
		/// <param name="parent"></param>
		/// <returns></returns>
		protected internal override IList CreateCollection( IDataObject parent )
		{
			// The parent argument is ignored: every data object binds into the one flat Items
			// collection, so the list has no nesting.
			return _dropDown.Items;
		}

		#endregion //CreateCollection	
	    
		#region CreateWebObject

		/// <summary>
		/// Creates a new dropdown item and adds it to the collection.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		protected internal override IDataObject CreateWebObject( IList collection )
		{
			// If the collection is not a DropDownItemCollection this is null and the Add below
			// throws, so the collection must come from CreateCollection.
			DropDownItemCollection dropDownItemCollection = collection as DropDownItemCollection;

            // The item is built through the dropdown rather than constructed here, so the dropdown
            // decides the concrete item type.
            CollectionUIObject rcm = _dropDown.CallCreateItem( );
			
            // The item is added before it is returned, so it is already in the collection when the
            // base manager fills its fields; an item that is not a DropDownItem is added as null.
            dropDownItemCollection.Add( rcm as DropDownItem );

			return rcm;
		}

		#endregion //CreateWebObject
	    
		#region OnItemBound
		
		/// <summary>
		/// Raises the WebDropDown's ItemBound Event
		/// </summary>
		/// <param name="dataObject"></param>
		protected internal override void OnItemBound( IDataObject dataObject )
		{
			// A bound object that is not a DropDownItem reaches the handler as a null item.
			_dropDown.CallOnItemBound( new DropDownItemBoundEventArgs( dataObject as DropDownItem ) );
		}

		#endregion //OnItemBound
	
		#endregion //Base Class Overrides
	}

	#endregion //DropDownDataBindingManager
	
	#region DropDownCaptionArea

	/// <summary>
	/// The caption area of the dropdown.
	/// </summary>
	public class DropDownCaptionArea : UIObject
	{
		#region Text

        /// <summary>
        /// Gets/Sets the text used as a caption.
        /// </summary>
        [LocalizedDescription("LD_P_CaptionAreaText")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string Text
		{
			get
			{
				// Slot 1 holds the caption text; an unset slot reads as the empty string, in line
				// with DefaultValue.
				return this.GetValue(1, "");	
			}
			set
			{
				this.SetValue(1, value);
			}
		}
		#endregion

        #region Visible

        /// <summary>
        /// Gets/Sets whether the caption area is visible.
        /// </summary>
        [LocalizedDescription("LD_P_CaptionAreaVisible")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool Visible
		{
			get
			{
				// Stored as a three-state DefaultableBoolean so "never set" differs from an
				// explicit True; the unset state reads as true.
				return this.GetValue( ClientUIFlags.Visible, true, ClientUIFlagType.DefaultableBoolean );
			}
			set
			{
				// Writes an explicit True or False, so even assigning the default value marks the
				// property as set.
				if (value)
					this.SetValue( ClientUIFlags.Visible, DefaultableBoolean.True );
				else
					this.SetValue( ClientUIFlags.Visible, DefaultableBoolean.False );
			}
		}
		#endregion

		#region SaveClientProperties

		/// <summary>
		/// Handles special processing when saving client properites.
		/// </summary>
		protected override void SaveClientProperties()
		{
			// Writes False again just before saving, so a hidden caption always sends an explicit
			// Visible flag to the client.
			if ( !this.Visible  )
				this.SetValue( ClientUIFlags.Visible, DefaultableBoolean.False );

			// The base save runs last so it picks up the flag written just above.
			base.SaveClientProperties();
		}
		#endregion //SaveClientProperties	

        #region PropCount

        /// <summary>
        /// Whether the component has any properties set on it.
        /// </summary>
        protected override int PropCount
        {
            // Counts the two properties this class stores, Text and Visible.
            get { return 2; }
        }
        #endregion //PropCount

        #region ToString

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the caption area.
        /// </summary>
        /// <returns>The display string for this caption area.</returns>
        public override string ToString()
        {
            // Empty only when the caption is hidden and has no text; any other combination returns
            // the "has data" string.
            if (!this.Visible && this.Text.Length == 0)
                return string.Empty;

			// Returns a fixed resource string and never the caption text itself.
			return SR.GetString("LD_HasData");
        }
        #endregion //ToString	
	}
	#endregion //DropDownCaptionArea
}
