namespace Infragistics.Web.UI.EditorControls
{
	using System.Drawing.Design ;
	using System.Web.UI ;
    using System.ComponentModel;
    using Infragistics.Web.UI.Framework;


	/// <summary>
	/// A custom collection class which manages a collection of strings used to 
	/// assign css classes to the slider track.
	/// </summary>
	public class SliderTrackCssClasses
	{
		#region Private members

		/// <summary>
		/// Each ID is "CS" followed by its index, so Reset and IsEmpty can rebuild every key as
		/// "CS" + c. A new class must take the next free index and NumberOfProps must grow with it,
		/// or the loops will skip it.
		/// </summary>
		private const string CssClassID = "CS0";
		private const string ValueFillCssClassID = "CS1";
		private const string SecondaryValueFillCssClassID = "CS2";
		private const string MarginCssClassID = "CS3";
		private const string HoverCssClassID = "CS4";
		private const string FocusCssClassID = "CS5";
		private const string DisabledCssClassID = "CS6";


		private const string LeftOrTopEdgeCssClassID = "CS7";
		private const string RightOrBottomEdgeCssClassID = "CS8";
		private const string ValueEdgeCssClassID = "CS9";


		/// <summary>
		/// This must equal the number of CS IDs above, which run from CS0 to CS9. The loops in
		/// Reset and IsEmpty cover indexes 0 to NumberOfProps - 1.
		/// </summary>
		private const int NumberOfProps = 10;

		/// <summary>
		/// The values are stored on the owning track through its sub-value methods, not in this
		/// object. With no owner, every getter returns an empty string and every setter does
		/// nothing.
		/// </summary>
		private SliderTrack _owner;

		#endregion // Private members

		#region Constructor

		/// <summary>
		/// The owner may be null. GetValue, SetValue, Reset and IsEmpty each check for that before
		/// using it.
		/// </summary>
		internal SliderTrackCssClasses(SliderTrack owner)
		{
			_owner = owner;
		}

		#endregion // Constructor

		#region Public Properties / Indexers

		#region CssClass
		/// <summary>
		/// Gets or sets the css class for the slider track.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This css class will be used in most cases. If there are more specific child element css classes that
		/// are ommitted then it will fall back to using this.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_CssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CssClass
		{
			get
			{
				return GetValue(CssClassID);
			}
			set
			{
				SetValue(CssClassID, value);
			}
		}
		#endregion // CssClass

		#region ValueFillCssClass
		/// <summary>
		/// Gets or sets the css class for the part of the track representing the value itself.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// When the slider is in singlethumb mode this area is shown from the minimum value to the value thumb, else 
		/// it is always shown from the secondary value thumb. If this css class is omitted it will use the
		/// <see cref="SliderTrackCssClasses.CssClass"/> css class.
		/// </p>
		/// </remarks>
		/// <seealso cref="SecondaryValueFillCssClass"/>
		/// <seealso cref="SliderTrackCssClasses.CssClass"/>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_ValueFillCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ValueFillCssClass
		{
			get
			{
				return GetValue(ValueFillCssClassID);
			}
			set
			{
				SetValue(ValueFillCssClassID, value);
			}
		}
		#endregion

		#region SecondaryValueFillCssClass
		/// <summary>
		/// Gets or sets the css class that is used for the filling part between the secondary value thumb and the maximum.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This part is only visible in singlethumb mode and will fill the track from the value thumb to the maximum. 
		/// If this css class is omitted it will use the
		/// <see cref="SliderTrackCssClasses.CssClass"/> css class. 
		/// </p>
		/// </remarks>
		/// <seealso cref="ValueFillCssClass"/>
		/// <seealso cref="SliderTrackCssClasses.CssClass"/>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_SecondaryValueFillCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string SecondaryValueFillCssClass
		{
			get
			{
				return GetValue(SecondaryValueFillCssClassID);
			}
			set
			{
				SetValue(SecondaryValueFillCssClassID, value);
			}
		}
		#endregion

		#region MarginCssClass
		/// <summary>
		/// Gets or sets the css class that represents the part of the track between the start of the track and the min value.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This part is only visible in range mode and will fill the track from the edge to the minimum value.
		/// </p>
		/// <p class="body">
		/// If this css class is omitted it will use the
		/// <see cref="SliderTrackCssClasses.CssClass"/> css class.
		/// </p>
		/// </remarks>
		/// <seealso cref="ValueFillCssClass"/>
		/// <seealso cref="SliderTrackCssClasses.CssClass"/>
		[
		LocalizedDescription("LD_SliderTrackCssClasses_P_MarginCssClass"),
		DefaultValue(""),
		NotifyParentProperty(true)
		]
		public string MarginCssClass
		{
			get
			{
				return GetValue(MarginCssClassID);
			}
			set
			{
				SetValue(MarginCssClassID, value);
			}
		}

		#endregion // MarginCssClass
		#region HoverCssClass
		/// <summary>
		/// Gets or sets the css class that is used to indicate a mouse over effect.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The class will be applied to the area of the track where the mouse is and
		/// when the mouse leaves it will be removed
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_SliderTrackCssClasses_P_HoverCssClass"),
		DefaultValue(""),
		NotifyParentProperty(true)
		]
		public string HoverCssClass
		{
			get
			{
				return GetValue(HoverCssClassID);
			}
			set
			{
				SetValue(HoverCssClassID, value);
			}
		}
		#endregion
		#region FocusCssClass
		/// <summary>
		/// Gets or sets the css class that indicates that the control has focus.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This css class is applied to the control outside any of the parts and should be used to provide
		/// some visual indication that the control has the focus.
		/// </p>
		/// </remarks>
		/// <seealso cref="Slider.FocusCssClass"/>
		[
		LocalizedDescription("LD_SliderTrackCssClasses_P_FocusCssClass"),
		DefaultValue(""),
		NotifyParentProperty(true)
		]
		public string FocusCssClass
		{
			get
			{
				return GetValue(FocusCssClassID);
			}
			set
			{
				SetValue(FocusCssClassID, value);
			}
		}

		#endregion
		#region DisabledCssClass
		/// <summary>
		/// Gets or sets the css class that is applied to the control when it is disabled.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This css class is applied when the <see cref="Slider.Disabled"/> property is true and is
		/// applied to the control as a whole i.e. all the parts.
		/// </p>
		/// <p class="body">
		/// It is imporant to set and properly design this css class if you allow disabling at runtime,
		/// otherwise there will be no visual indication that the control is disabled
		/// </p>
		/// </remarks>
		/// <seealso cref="Slider.Disabled"/>
		[
		LocalizedDescription("LD_SliderTrackCssClasses_P_DisabledCssClass"),
		DefaultValue(""),
		NotifyParentProperty(true)
		]
		public string DisabledCssClass
		{
			get
			{
				return GetValue(DisabledCssClassID);
			}
			set
			{
				SetValue(DisabledCssClassID, value);
			}
		}


		#endregion

		#region LeftOrTopEdgeCssClass

		/// <summary>
		/// Gets or sets the css class used when you use a <see cref="Slider.EdgeRenderer"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The edge css classes will only be used if you have applied a custom edge rendering via the <see cref="Slider.EdgeRenderer"/>
		/// </p>
		/// </remarks>
		/// <seealso cref="Slider.EdgeRenderer"/>
		[
		LocalizedDescription("LD_SliderTrackCssClasses_P_LeftOrTopEdgeCssClass"),
		DefaultValue(""),
		NotifyParentProperty(true)
		]
		public string LeftOrTopEdgeCssClass	
		{
			get
			{
				return GetValue(LeftOrTopEdgeCssClassID);
			}
			set
			{
				SetValue(LeftOrTopEdgeCssClassID, value);
			}
		}


		#endregion

		#region ValueEdgeCssClass
		/// <summary>
		/// Gets or sets the css class for the edge of the value thumb.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This css class is used to provide styles for the edge of the value thumb. The edge is represented
		/// by a tick mark and may appear to the left if the orientation of the slider is set to horizontal or
		/// to the top if the slider is vertical.
		/// </p>
		/// <p class="body">
		/// This css class will be used only if you have supplied a <see cref="TrackEdgeRenderer"/> for the Slider. 
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_SliderTrackCssClasses_P_ValueEdgeCssClass"),
		DefaultValue(""),
		NotifyParentProperty(true)
		]
		public string ValueEdgeCssClass
		{
			get
			{
				return GetValue(ValueEdgeCssClassID);
			}
			set
			{
				SetValue(ValueEdgeCssClassID, value);
			}
		}

		#endregion

		#region RightOrBottomEdgeCssClass

		/// <summary>
		/// Gets or sets the css class used when you use a <see cref="Slider.EdgeRenderer"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The edge css classes will only be used if you have applied a custom edge rendering via the <see cref="Slider.EdgeRenderer"/>
		/// </p>
		/// </remarks>
		/// <seealso cref="Slider.EdgeRenderer"/>
		[
		LocalizedDescription("LD_SliderTrackCssClasses_P_RightOrBottomEdgeCssClass"),
		DefaultValue(""),
		NotifyParentProperty(true)
		]
		public string RightOrBottomEdgeCssClass	
		{
			get
			{
				return GetValue(RightOrBottomEdgeCssClassID);
			}
			set
			{
				SetValue(RightOrBottomEdgeCssClassID, value);
			}
		}
		#endregion // RightOrBottomEdgeCssClass

		#endregion // Public Properties / Indexers

		#region Private Methods
		/// <summary>
		/// Reads one class by its ID from the owner. It returns an empty string, not null, when
		/// there is no owner, so callers can read Length without a null check.
		/// </summary>
		internal string GetValue(string id)
		{
			if(_owner != null)
			{
				return _owner.GetSubValue(id);
			}
			return string.Empty;
		}

		/// <summary>
		/// Writes one class through the owner. The write is dropped when there is no owner.
		/// </summary>
		internal void SetValue(string id, string val)
		{
			if(_owner != null)
			{
				_owner.SetSubValue(id,val);
			}
		}
		#endregion // Private Methods

		#region Public Methods

		/// <summary>
		/// Resets all css classes defined in this collection to an empty string
		/// </summary>
		public void Reset()
		{
			// When the owner cannot hold data there is nothing to clear, and no key is written.
			if (_owner == null || !_owner.IsDataPossible)
				return;

			for(int c=0;c<NumberOfProps; c++)
			{
				// Only non-empty entries are rewritten, so a Reset on classes that are already
				// empty changes nothing in the owner's state.
				if(this.GetValue("CS"+c).Length > 0)
				{
					this.SetValue("CS" + c, string.Empty);
				}
			}		
		}

		#region IsEmpty
		/// <summary>
		/// Returns true if the css classes in the collection are empty. 
		/// </summary>
		/// <remarks>
		/// This property is used internally by the system.
		/// </remarks>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		internal bool IsEmpty
		{
			get
			{
				// With no owner, or an owner that cannot hold data, the collection always counts
				// as empty.
				if (_owner == null || !_owner.IsDataPossible)
					return true;

				// The scan stops at the first non-empty class. With ten IDs, one set entry at
				// index 3 returns false after four reads.
				for(int c=0;c<NumberOfProps;c++)
				{
					if(this.GetValue("CS"+c).Length > 0)
					{
						return false;
					}
				}
				return true;
			}  
		}
		#endregion // IsEmpty
		#endregion // Public Methods

		#region Overrides
		/// <summary>
		/// Returns a string representation of the collection.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// An empty collection shows as an empty string, which a property grid can use to tell
			// unset from set.
			if (IsEmpty)
				return string.Empty;
			else
			{
				string sr = SR.GetString("LD_HasData");

				// If the localized text is missing or empty, the literal fallback on the next line
				// is returned.
				if (sr != null && sr.Length > 0)
					return sr;

				return "(Has Data)";
			}
		} 
		#endregion // Overrides
	}
}
