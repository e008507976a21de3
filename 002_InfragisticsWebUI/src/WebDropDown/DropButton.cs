using System;
using System.Web;
using System.Collections;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Drawing.Design;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebDropDown
{
	/// <summary>
	/// Represents the button that opens the drop-down.
	/// </summary>
	public class DropButton : IStateManager
	{                                        
		#region Constants

		/// <summary>
		/// Internal text description that is used if the <see cref="AlternateText"/> property is not specified.
		/// </summary>
		internal const string AltTextDefault = "[Default]";

		internal const string Image1Name = "igsch_xpblueup.gif";
		internal const string Image2Name = "igsch_xpbluedn.gif";

		internal const string DefImageUp = "";
		internal const string DefImageDown = "";
		internal const string DefImageHover = "";
		internal const string DefImageDisabled = "";
        
		#endregion

		#region Data

		private Style style;
		private Style hoverStyle;

		#endregion

		#region Internal Data

		internal object owner;

		#endregion
    
		/// <summary>
		/// Creates a new instance of DropButton
		/// </summary>
		public DropButton()
		{                      
		}

		#region Properties        


		/// <summary>
		/// Gets or sets the text that is displayed when the pointer hovers over the button.
		/// </summary>
		[ DefaultValue(AltTextDefault) ]
        [ NotifyParentProperty(true), LocalizedDescription("LD_DropButton_P_AlternateText")]
		public string AlternateText
		{
			get
			{
				object o = ViewState["alt"];
				return (o is String) ? (String)o : AltTextDefault;
	
			}
			set
			{
				this.ViewState["alt"] = value;
			}
		}	
   
		/// <summary>
		/// Gets or sets the location of an image to display for the button, when the if the state of the button is up (not clicked)
		/// </summary>
        [NotifyParentProperty(true)]
		[DefaultValue("")]
		[UrlProperty]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Images")]
        [LocalizedDescription("LD_DropButton_P_ImageUrl1")]
		public String ImageUrl1
		{
			get
			{
				Object s = ViewState["ImageUrl1"];
				return (s is string) ? (string)s : "";
			}

			set
			{
				ViewState["ImageUrl1"] = value;            
			}
		}   
   
		/// <summary>
		/// Gets or sets the location of an image to display for the button, when the if the state of the button is down (clicked)
		/// </summary>
        [LocalizedCategory("LC_Images")]
        [NotifyParentProperty(true)][DefaultValue("")]
		[UrlProperty]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_DropButton_P_ImageUrl2")]
		public String ImageUrl2
		{
			get
			{
				Object s = ViewState["ImageUrl2"];
				return (s is string) ? (string)s : "";
			}

			set
			{
				ViewState["ImageUrl2"] = value;            
			}
		}   
   
		/// <summary>
		/// Gets or sets the location of an image to display for the button, when the if the state of the button is hover
		/// </summary>
        [NotifyParentProperty(true), DefaultValue("")]
        [LocalizedCategory("LC_Images")]
		[UrlProperty]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_DropButton_P_ImageUrlHover")]
		public String ImageUrlHover
		{
			get
			{
				Object s = ViewState["ImageUrlHover"];
				return (s is string) ? (string)s : "";
			}

			set
			{
				ViewState["ImageUrlHover"] = value;            
			}
		}   
   
		/// <summary>
		/// Gets or sets the location of an image to display for the button, when the if the button is disabled
		/// </summary>
        [NotifyParentProperty(true)]
		[DefaultValue("")]
		[UrlProperty]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Images")]
        [LocalizedDescription("LD_DropButton_P_ImageUrlDisabled")]
		public String ImageUrlDisabled
		{
			get
			{
				Object s = ViewState["ImageUrlDisabled"];
				return (s is string) ? (string)s : "";			
			}

			set
			{
				ViewState["ImageUrlDisabled"] = value;            
			}
		}   

		#region Style
		/// <summary> Gets the style of the DropButton.</summary>
		/// <value>A Style object describing the style properties of the selected element.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true), LocalizedDescription("LD_DropButton_P_Style")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style Style
		{
			get
			{
				if (this.style == null)
				{
					this.style = new Style();
					if (IsTrackingViewState)
					{
						((IStateManager)this.style).TrackViewState();
					}
				}
				return this.style;
			}
			set
			{
				this.style = value;

                if (IsTrackingViewState && this.style != null)
                    ((IStateManager)this.style).TrackViewState();
			}
		}

		/// <summary>Determines if the Style property should be serialized to the page.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.style);

		}

		/// <summary>
		/// Resets the <see cref="Style"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStyle()
		{
			if (this.style != null)
			{
				this.style.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion //Style

		#region HoverStyle
		/// <summary> Gets the HoverStyle of the DropButton.</summary>
		/// <remarks> 
		/// The hover style is
		/// applied to any object that receives focus or has a mouse hovering
		/// over it.</remarks>
		/// <value>A Style object describing the hover style properties of the
		/// selected element.</value>
		[PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(null)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true), LocalizedDescription("LD_DropButton_P_HoverStyle")]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style HoverStyle
		{
			get
			{
				if (this.hoverStyle == null)
				{
					this.hoverStyle = new Style();
					if (IsTrackingViewState)
					{
						((IStateManager)this.hoverStyle).TrackViewState();
					}
				}
				return this.hoverStyle;
			}
			set
			{
				this.hoverStyle = value;

                if (IsTrackingViewState && this.hoverStyle != null)
                    ((IStateManager)this.hoverStyle).TrackViewState();

			}
		}

		/// <summary>Determines if the HoverStyle property should be serialized to the page.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHoverStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.hoverStyle);

		}

		/// <summary>
		/// Resets the <see cref="HoverStyle"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetHoverStyle()
		{
			if( this.hoverStyle != null )
			{
				this.hoverStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion //HoverStyle
		#endregion //Properties
      
		#region Methods
       
		/// <summary>
		/// Returns a string that describes the object.
		/// </summary>
		public override string ToString()
		{
			string s = String.Empty;
			if(this.HasData())
			{
				try
				{
					s = SR.GetString("ToString_HasData");
				}
				catch(System.Resources.MissingManifestResourceException)
				{
				}
			}
			return s;
		}

		internal bool HasData()
		{
			return !this.ImageUrl1.ToLower(CultureInfo.InvariantCulture).Equals("".ToLower(CultureInfo.InvariantCulture))
				|| !this.ImageUrl2.ToLower(CultureInfo.InvariantCulture).Equals("".ToLower(CultureInfo.InvariantCulture))
				|| (Infragistics.WebUI.Shared.Style.HasData(this.style)
				|| (Infragistics.WebUI.Shared.Style.HasData(this.hoverStyle))
				);
		}

		/// <summary>
		/// Clears all values from the object.
		/// </summary>
		public void Reset()
		{
			if(this.viewState != null)
			{
				this.viewState.Clear();
			}

			if(this.style != null)
			{
				this.style.Reset();
			}

			if(this.hoverStyle != null)
			{
				this.hoverStyle.Reset();
			}
		}

		internal void UpdateDesigner()
		{
			Style.UpdateDesigner(this.owner, "DropButton");
		}

		#endregion //methods

		#region IStateManager Members
	    
		/// <summary>
		/// ViewState collection for this control
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected StateBag ViewState
		{
			get
			{
				if(this.viewState == null)
				{
					this.viewState       = new StateBag(false);
					if(this.IsTrackingViewState)
					{
						((IStateManager)this.viewState).TrackViewState();
					}
				}
				return this.viewState;
			}
		}

        ///<summary>
        ///Used primarily internally by the ViewState of the object in order to keep track of whether the ViewState is being tracked (for Serialization purposes)
        ///</summary>
        protected bool IsTrackingViewState
        {
            get { return this.isTrackingViewState; }
            set { this.isTrackingViewState = value; }
        }
        
		bool IStateManager.IsTrackingViewState 
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}

		internal void SetDirty()
		{
			if (this.viewState != null)
			{
				ICollection keys = this.viewState.Keys;

				foreach ( string key in keys )
				{
					viewState.SetItemDirty( key, true );
				}
			}
		}

		/// <summary>
		/// Loads the view state that had previously been saved.
		/// </summary>
		void IStateManager.LoadViewState( Object savedState )
		{
			if (savedState == null)
				return;
    
			object[] states	= ( object[] ) savedState;
           
			if (states[0] != null)
				((IStateManager)this.ViewState).LoadViewState(states[0]);
            
		    
			if (states[1] != null)
				((IStateManager)this.Style).LoadViewState(states[1]);
		    
			if (states[2] != null)
				((IStateManager)this.HoverStyle).LoadViewState(states[2]);
		    
           
		}


		/// <summary>
		/// Saves the changes that have occurred since the last page postback.
		/// </summary>
		Object IStateManager.SaveViewState()
		{
			object[] savedState = new Object[3];

			if(this.viewState != null)
				savedState[0] = ((IStateManager)this.viewState).SaveViewState();

			if(this.style != null)
				savedState[1] = ((IStateManager)this.Style).SaveViewState();

			if(this.hoverStyle != null)
				savedState[2] = ((IStateManager)this.HoverStyle).SaveViewState();
 

			return savedState;
		}


		/// <summary>
		/// Instructs the state management system to track changes to the object.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			this.IsTrackingViewState = true;

			if(this.viewState != null)
				((IStateManager)this.viewState).TrackViewState();

			if( this.style != null )
				((IStateManager)this.Style).TrackViewState();

			if( this.hoverStyle != null )
				((IStateManager)this.HoverStyle).TrackViewState();
		}

		#endregion

		#region Fields

        private bool isTrackingViewState;
        private StateBag viewState;

        #endregion
	}

}
