using Infragistics.Shared;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Controls.Charts;
using Infragistics.Win.DataVisualization.Design;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Provides an abstract base from which all brush scales derive.
    /// </summary>
    public abstract class BrushScale
    {
        #region Private Members
        /// <summary>
        /// Engine brush scale wrapped by this object. Derived scales keep their own typed reference
        /// to the same instance.
        /// </summary>
        private Infragistics.Controls.Charts.BrushScale _BrushScaleImplementation;
        /// <summary>
        /// Created lazily by the Brushes getter. Null means the collection was never touched, and
        /// ShouldSerializeBrushes relies on that.
        /// </summary>
        private BrushCollection _brushes;
        #endregion // Private Members

        #region Construction/Destruction
        internal Infragistics.Controls.Charts.BrushScale Implementation
        {
            get
            {
                return this._BrushScaleImplementation;
            }
        }
        /// <summary>
        /// Creates a new instance of the BrushScale.
        /// </summary>
        public BrushScale()
            : this(new Infragistics.Controls.Charts.BrushScale())
        {
        }
        
        /// <summary>
        /// Every construction path ends here, so the engine's back-reference is always set.
        /// </summary>
        internal BrushScale( Infragistics.Controls.Charts.BrushScale BrushScaleImpl)
        {
            _BrushScaleImplementation = BrushScaleImpl;
            // Links the engine scale back to this wrapper so engine-side code can reach the
            // managed object.
            this.OnCreateBrushScale();
		}
        #endregion //Construction/Destruction

        #region Methods
        #region Public Methods
        /// <summary>
        /// Resets the properties for this object to their default states.
        /// </summary>
        public void Reset()
        {
            this.ResetInternal();
        }
        #endregion //Public Methods
        #endregion //Methods

        #region Properties
        #region Public Properties
        
        /// <summary>
        /// Gets whether this BrushScale is ready to create brushes.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsReady
        {
            get
            {
                return _BrushScaleImplementation.IsReady;
            }
        }
        
		/// <summary>
        /// Gets the brush at the given index.
        /// </summary>
        /// <param name="index">The index of the brush to get.</param>
		/// <returns>Returns the brush at the given index.</returns>
        public Brush GetBrush( int index)
        {
            // The engine brush is converted to the wrapper Brush type on every call.
            return Brush.FromBrush(_BrushScaleImplementation.GetBrush(index));
        }

        /// <summary>
        /// Gets the collection of brushes associated with this BrushScale. 
        /// </summary>
        [LocalizedCategory("LC_Collection")]
        [LocalizedDescription("BrushScale_Brushes_Property")]
        public BrushCollection Brushes
        {
            get
            {
                // The wrapper collection is built on first access around the engine's own brush
                // list, so edits go to the engine.
                if (null == _brushes)
                {
                    _brushes = new BrushCollection(Implementation.Brushes);
                }
                return _brushes;
            }
            set
            {
                // The value must not be null, because its Target is read straight away to replace
                // the engine's brush list.
                _brushes = value;
                Implementation.Brushes = _brushes.Target;
            }
        }
        /// <summary>
        /// Determines whether the Brushes property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the Brushes property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeBrushes()
        {
            // The Brushes getter creates the collection on first access, so the null check keeps
            // an untouched scale from being serialized. Only a changed collection is written.
            return null != _brushes && _brushes.IsDirty;
        }

        /// <summary>
        /// Resets the Brushes property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBrushes()
        {
            // The new, empty collection replaces the engine's brushes too.
            this.Brushes = new BrushCollection();
        }
        #endregion //Public Properties
        #endregion //Properties

        #region Methods
        #region Private Methods
        private void OnCreateBrushScale()
        {
            this.Implementation.ExternalObject = this;
        }

        private void ResetInternal()
        {
            this.ResetBrushes();
        }

        #endregion //Private Methods

        #region Protected methods/Event dispatchers

        #region PropertyChanging
        /// <summary>
        /// Re-raises engine changes with this wrapper as the sender, so subscribers never see the
        /// engine object.
        /// </summary>
        internal void RaiseBrushScalePropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
			if ( this._brushScalePropertyChanged != null )
				this._brushScalePropertyChanged(this, args);
		}
        #endregion //PropertyChanging
        #region PropertyChanged
        private System.ComponentModel.PropertyChangedEventHandler _brushScalePropertyChanged;

        /// <summary>
        /// Occurs when an property value is chagned.
        /// </summary>
        [LocalizedDescription("PropertyChanged_Event")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// The engine is hooked once, with the first handler, and unhooked once the last
				// handler is removed.
				bool hooked = _brushScalePropertyChanged != null;
				_brushScalePropertyChanged += value;
				if(!hooked && _brushScalePropertyChanged != null)
				{
					this.Implementation.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(RaiseBrushScalePropertyChanged);
				}
			}
			remove
			{
				_brushScalePropertyChanged -= value;
				// Once no handlers remain, the engine subscription is removed so it no longer
				// calls into this wrapper.
				if(_brushScalePropertyChanged == null)
				{
					this.Implementation.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(RaiseBrushScalePropertyChanged);
				}
			}
		}
        #endregion //PropertyChanged
        #region PropertyUpdated
		internal void RaiseBrushScalePropertyUpdated( object sender, Infragistics.Controls.Charts.PropertyUpdatedEventArgs args)
        {
			// The engine event args are wrapped in the public PropertyUpdatedEventArgs type before
			// being forwarded.
			PropertyUpdatedEventArgs eventArgs = new PropertyUpdatedEventArgs(args);
			if ( this._brushScalePropertyUpdated != null )
				this._brushScalePropertyUpdated(this, eventArgs);
		}
        private PropertyUpdatedEventHandler _brushScalePropertyUpdated;

        /// <summary>
        /// Occurs when an object property value is changed.
        /// </summary>
        [LocalizedDescription("PropertyUpdated_Event")]
        public event PropertyUpdatedEventHandler PropertyUpdated
		{
			add
			{
				bool hooked = _brushScalePropertyUpdated != null;
				_brushScalePropertyUpdated += value;
				// Same forwarding scheme as PropertyChanged, using the engine's PropertyUpdated
				// event.
				if(!hooked && _brushScalePropertyUpdated != null)
				{
					this.Implementation.PropertyUpdated += new Infragistics.Controls.Charts.PropertyUpdatedEventHandler(RaiseBrushScalePropertyUpdated);
				}
			}
			remove
			{
				_brushScalePropertyUpdated -= value;
				// The engine handler is detached only when the last public handler is removed.
				if(_brushScalePropertyUpdated == null)
				{
					this.Implementation.PropertyUpdated -= new Infragistics.Controls.Charts.PropertyUpdatedEventHandler(RaiseBrushScalePropertyUpdated);
				}
			}
		}
        #endregion //PropertyUpdated

        #endregion

        #endregion //Methods
    }   
}
