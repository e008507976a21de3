using System;
using Infragistics.Shared;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Design;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Zoom properties.
    /// </summary>
    [TypeConverter(typeof(ZoomPropertiesTypeConverter))]
    [Serializable()]
    public class ZoomProperties : SubObjectBase
    {
        #region Private/Internal Members

        /// <summary>
        /// The defaults here must match the ShouldSerialize and Reset methods below: a factor of 1,
        /// a range of 1 to 10, everything allowed, and All messages.
        /// </summary>
        private float zoomFactor = 1.0f;
        private float minZoomFactor = 1.0f;
        private float maxZoomFactor = 10.0f;
        private bool allowZoomingWithGestures   = true;
        private bool allowPanningWithGestures   = true;
        private bool allowZoomingWithMouseWheel = true;
        private bool allowPanningWithMouse      = true;
        private ZoomPanelMessages interceptedMessages = ZoomPanelMessages.All;

        /// <summary>
        /// Internal constructor
        /// </summary>
        internal ZoomProperties()
        {
        }

        #endregion Private/Internal Members

        #region Public Members

        #region ZoomFactor

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ZoomProperties_P_ZoomFactor")]
        public float ZoomFactor
        {
            get
            {
                return this.zoomFactor;
            }
            set
            {
                // Values are clamped rather than rejected. A notification is raised only when the
                // clamped value actually changes.
                float zf = this.ValidateZoomFactor(value);
                if (this.zoomFactor != zf)
                {
                    this.zoomFactor = zf;
                    // This notification is what drives UltraZoomPanel to rescale its children.
                    this.NotifyPropChange( ZoomPropertyIds.ZoomFactor );
                }
            }
        }

        /// <summary>
        /// Indicates if ZoomFactor should be serialized
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeZoomFactor()
        {
            return zoomFactor != 1.0f;
        }

        /// <summary>
        /// Resets ZoomFactor to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetZoomFactor()
        {
            this.ZoomFactor = 1.0f;
        }
        #endregion ZoomFactor

        #region MinZoomFactor

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ZoomProperties_P_MinZoomFactor")]
        public float MinZoomFactor
        {
            get
            {
                return this.minZoomFactor;
            }
            set
            {
                if (this.minZoomFactor != value)
                {
                    // The minimum must be at least 1 and must not exceed the current maximum. To
                    // raise both, set the maximum first.
                    if ( value < 1.0f)
                        throw new ArgumentOutOfRangeException("MinZoomFactor", SR.GetString("ZoomProperties_E_ZoomFactorOutOfRange"));
                    if (value > this.maxZoomFactor)
                        throw new ArgumentException(SR.GetString("ZoomProperties_E_MinZoomFactorAE"), "MinZoomFactor");
                    
                    this.minZoomFactor = value;
                    // The notification goes out before any adjustment of the factor. A factor that
                    // is now below the new minimum then raises its own change.
                    this.NotifyPropChange( ZoomPropertyIds.MinZoomFactor );

                    //Checking if the ZoomFactor becomes out of MinMax range
                    //and adjusting it accordingly
                    if (this.ZoomFactor < this.minZoomFactor)
                        this.ZoomFactor = this.minZoomFactor;
                }
            }
        }

        /// <summary>
        /// Indicates if MinZoomFactor should be serialized
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeMinZoomFactor()
        {
            return minZoomFactor != 1.0f;
        }

        /// <summary>
        /// Resets MinZoomFactor to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMinZoomFactor()
        {
            this.MinZoomFactor = 1.0f;
        }

        #endregion MinZoomFactor

        #region MaxZoomFactor

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ZoomProperties_P_MaxZoomFactor")]
        public float MaxZoomFactor
        {
            get
            {
                return this.maxZoomFactor;
            }
            set
            {
                if (this.maxZoomFactor != value)
                {
                    if (value < 1.0f)
                        throw new ArgumentOutOfRangeException("MaxZoomFactor", SR.GetString("ZoomProperties_E_ZoomFactorOutOfRange"));
                    // The maximum must be at least 1 and at least the current minimum. To lower
                    // both, set the minimum first.
                    if (value < this.minZoomFactor)
                        throw new ArgumentException(SR.GetString("ZoomProperties_E_MaxZoomFactorAE"), "MaxZoomFactor");

                    this.maxZoomFactor = value;

                    this.NotifyPropChange(ZoomPropertyIds.MaxZoomFactor);

                    //Checking if the ZoomFactor becomes out of MinMax range
                    //and adjusting it accordingly
                    if (this.ZoomFactor > this.maxZoomFactor)
                        this.ZoomFactor = this.maxZoomFactor;
                }
            }
        }

        /// <summary>
        /// Indicates if MaxZoomFactor should be serialized
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeMaxZoomFactor()
        {
            return maxZoomFactor != 10.0f;
        }

        /// <summary>
        /// Resets MaxZoomFactor to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMaxZoomFactor()
        {
            this.MaxZoomFactor = 10f;
        }

        #endregion MaxZoomFactor

        #region AllowZoomingWithGestures

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ZoomProperties_P_AllowZoomingWithGestures")]
        public bool AllowZoomingWithGestures
        {
            get
            {
                return this.allowZoomingWithGestures;
            }
            set
            {
                if (this.allowZoomingWithGestures != value)
                {
                    this.allowZoomingWithGestures = value;
                    this.NotifyPropChange( ZoomPropertyIds.AllowZoomingWithGestures );
                }
            }
        }

        /// <summary>
        /// Indicates if AllowZoomingWithGestures should be serialized
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeAllowZoomingWithGestures()
        {
            return !this.allowZoomingWithGestures;
        }

        /// <summary>
        /// Resets AllowZoomingWithGestures to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowZoomingWithGestures()
        {
            this.AllowZoomingWithGestures = true;
        }

        #endregion AllowZoomingWithGestures

        #region AllowPanningWithGestures

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ZoomProperties_P_AllowPanningWithGestures")]
        public bool AllowPanningWithGestures
        {
            get
            {
                return this.allowPanningWithGestures;
            }
            set
            {
                if (this.allowPanningWithGestures != value)
                {
                    this.allowPanningWithGestures = value;
                    this.NotifyPropChange( ZoomPropertyIds.AllowPanningWithGestures );
                }
            }
        }

        /// <summary>
        /// Indicates if AllowPanningWithGestures should be serialized
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeAllowPanningWithGestures()
        {
            return !this.allowPanningWithGestures;
        }

        /// <summary>
        /// Resets AllowPanningWithGestures to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowPanningWithGestures()
        {
            this.AllowPanningWithGestures = true;
        }

        #endregion AllowPanningWithGestures

        #region AllowZoomingWithMouseWheel

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ZoomProperties_P_AllowZoomingWithMouseWheel")]
        public bool AllowZoomingWithMouseWheel
        {
            get
            {
                return this.allowZoomingWithMouseWheel;
            }
            set
            {
                if (this.allowZoomingWithMouseWheel != value)
                {
                    this.allowZoomingWithMouseWheel = value;
                    this.NotifyPropChange( ZoomPropertyIds.AllowZoomingWithMouseWheel );
                }
            }
        }

        /// <summary>
        /// Indicates if AllowZoomingWithMouseWheel should be serialized
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeAllowZoomingWithMouseWheel()
        {
            return !this.allowZoomingWithMouseWheel;
        }

        /// <summary>
        /// Resets AllowZoomingWithMouseWheel to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowZoomingWithMouseWheel()
        {
            this.AllowZoomingWithMouseWheel = true;
        }

        #endregion AllowZoomingWithMouseWheel

        #region AllowPanningWithMouse

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ZoomProperties_P_AllowPanningWithMouse")]
        public bool AllowPanningWithMouse
        {
            get
            {
                return this.allowPanningWithMouse;
            }
            set
            {
                if (this.allowPanningWithMouse != value)
                {
                    this.allowPanningWithMouse = value;
                    this.NotifyPropChange( ZoomPropertyIds.AllowPanningWithMouse );
                }
            }
        }

        /// <summary>
        /// Indicates if AllowPanningWithMouse should be serialized
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeAllowPanningWithMouse()
        {
            return !this.AllowPanningWithMouse;
        }

        /// <summary>
        /// Resets AllowPanningWithMouse to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowPanningWithMouse()
        {
            this.AllowPanningWithMouse = true;
        }

        #endregion AllowPanningWithMouse

        #region InterceptedMessages

        /// <summary>
        /// Gets or sets the message types that will be intercepted.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ZoomProperties_P_InterceptedMessages")]
        public ZoomPanelMessages InterceptedMessages
        {
            get
            {
                return this.interceptedMessages;
            }
            set
            {
                if (this.interceptedMessages != value)
                {
                    // Invalid enum values are rejected before they are stored.
                    Utilities.VerifyIsValidEnum(typeof(ZoomPanelMessages), (int)value);
                    this.interceptedMessages = value;
                    this.NotifyPropChange( ZoomPropertyIds.InterceptedMessages );
                }
            }
        }

        /// <summary>
        /// Indicates if InterceptedMessages should be serialized
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeInterceptedMessages()
        {
            return this.interceptedMessages != ZoomPanelMessages.All;
        }

        /// <summary>
        /// Resets InterceptedMessages to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetInterceptedMessages()
        {
            this.InterceptedMessages = ZoomPanelMessages.All;
        }

        #endregion InterceptedMessages

        #region ShouldSerialize

        /// <summary>
        /// Indicates if any of the properties of this object should be serialized
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerialize()
        {
            return 
                this.ShouldSerializeZoomFactor()                ||
                this.ShouldSerializeMinZoomFactor()             ||
                this.ShouldSerializeMaxZoomFactor()             ||
                this.ShouldSerializeAllowZoomingWithGestures()  ||
                this.ShouldSerializeAllowPanningWithGestures()  ||
                this.ShouldSerializeAllowZoomingWithMouseWheel()||
                this.ShouldSerializeAllowPanningWithMouse()     ||
                this.ShouldSerializeInterceptedMessages()       ||
                this.ShouldSerializeTag();
        }

        #endregion ShouldSerialize

        #region Reset

        /// <summary>
        /// Resets any values change on the object back to its default
        /// </summary>
        public void Reset()
        {
            // The minimum is reset before the maximum. Resetting the maximum to 10 first could
            // fail if the minimum were above 10. ZoomFactor follows the limits, so it is clamped
            // against the default range.
            this.ResetMinZoomFactor();
            this.ResetMaxZoomFactor();
            this.ResetZoomFactor();
            this.ResetAllowZoomingWithGestures();
            this.ResetAllowPanningWithGestures();
            this.ResetAllowZoomingWithMouseWheel();
            this.ResetAllowPanningWithMouse();
            this.ResetInterceptedMessages();
            base.ResetTag();
        }

        #endregion Reset

        #region Private Methods

        /// <summary>
        /// Validates that the zoom factor in question is within the bounds of max and min values 
        /// </summary>
        /// <param name="value"></param>
        private float ValidateZoomFactor(float value)
        {
            // The minimum is applied last. If the limits ever crossed, the minimum would win.
            value = Math.Min(this.maxZoomFactor, value);
            value = Math.Max(this.minZoomFactor, value);
            return value;
        }

        internal bool MouseInteractionIsAllowed(bool mouseWheel)
        {
            bool inAllowedState = mouseWheel ? this.AllowZoomingWithMouseWheel : this.AllowPanningWithMouse;
            // Exactly Ctrl must be held, with no Shift or Alt. Ctrl together with another modifier
            // does not qualify.
            return inAllowedState && Control.ModifierKeys == Keys.Control;
        } 

        #endregion Private Methods

        #endregion Public Members
    }
}

namespace Infragistics.Win.Design
{
	/// <summary>
	/// Custom type converter for the zoom properties object of the UltraZoomPanel.
	/// </summary>
	public class ZoomPropertiesTypeConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Determines whether object of the specified type
		/// can be converted to the custom type.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="destinationType"></param>
		/// <returns></returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the object to the target type
		/// </summary>
		/// <param name="context"></param>
		/// <param name="culture"></param>
		/// <param name="value"></param>
		/// <param name="destinationType"></param>
		/// <returns></returns>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// Only conversion to a string is customised here, and it shows the type name. Every
			// other request goes to the base converter.
			Misc.ZoomProperties zoomProperties = destinationType == typeof(string) ? value as Misc.ZoomProperties : null; 

			if ( null == zoomProperties )
				return base.ConvertTo(context, culture, value, destinationType);
			else
				return zoomProperties.GetType().Name;
		}

		#region CanConvertFrom/ConvertFrom
		/// <summary>
		/// Determines whether object of the custom
		/// type can be converted to the specified type.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="sourceType"></param>
		/// <returns></returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// Converts the object from the specified type 
		/// to the custom type.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="culture"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			string asString = value as string;
			
			// An empty string converts to null instead of being passed to the base converter.
			if ( asString != null && asString.Length == 0 )
				return null;
			
			return base.ConvertFrom(context, culture, value);
		}
		#endregion //CanConvertFrom/ConvertFrom
	}
}
