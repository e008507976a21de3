using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.EditorControls
{

    /// <summary>
    /// Contains data related to the <see cref="WebCurrencyEditor.ValueChanged">ValueChanged</see> and <see cref="WebCurrencyEditor.TextChanged">TextChanged</see> events of the <see cref="WebNumericEditor"/> class.
    /// </summary>
    public class TextEditorValueChangedEventArgs : EventArgs
    {

        #region Member Variables
        /// <summary>
        /// Both values are kept as given, with no conversion. Either may be null.
        /// </summary>
        private object _newValue;
        private object _oldValue;
        #endregion



        // Constructor
        internal TextEditorValueChangedEventArgs(object newValue, object oldValue)
        {
            // The constructor takes the new value first and the old value second, the reverse of
            // the property order below.
            this._newValue = newValue;
            this._oldValue = oldValue;
            
        }

        #region Properties


        /// <exclude/>       
        public object OldValue
        {
            get
            {
                return this._oldValue;
            }
        }

        /// <exclude/>        
        public object NewValue
        {
            get
            {
                return this._newValue;
            }
        }
        #endregion  


    }

    /// <summary>
    /// Contains data related to the <see cref="WebMaskEditor.InvalidDate">InvalidDate</see> event of the <see cref="WebMaskEditor"/> class.
    /// </summary>
    public class InvalidDateEventArgs : EventArgs
    {
        #region Member Variables
        /// <summary>
        /// Holds the date parts by position: 0 year, 1 month, 2 day, 3 hours, 4 minutes, 5 seconds,
        /// 6 milliseconds. The array must have at least seven elements.
        /// </summary>
        private int[] fields;
        private InvalidValueType type;
        /// <summary>
        /// The MinValue initializer is always overwritten by the constructor.
        /// </summary>
        private DateTime value = DateTime.MinValue;
        #endregion

        #region Constructor

        internal InvalidDateEventArgs(int[] fields, InvalidValueType type, DateTime value)
        {
            // The array is stored as passed, not copied. A null or short array makes the part
            // properties throw when read.
            this.fields = fields;
            this.type = type;
            this.value = value;
        }
        #endregion

        #region Properties

        /// <exclude/>
        public int Year
        {
            get
            {
                // Index 0 is the year in the positional layout described above.
                return this.fields[0];
            }
        }

        /// <exclude/>
        public int Month
        {
            get
            {
                return this.fields[1];
            }
        }

        /// <exclude/>
        public int Day
        {
            get
            {
                return this.fields[2];
            }
        }

        /// <exclude/>
        public int Hours
        {
            get
            {
                return this.fields[3];
            }
        }

        /// <exclude/>
        public int Minutes
        {
            get
            {
                return this.fields[4];
            }
        }

        /// <exclude/>
        public int Seconds
        {
            get
            {
                return this.fields[5];
            }
        }

        /// <exclude/>
        public int Milliseconds
        {
            get
            {
                return this.fields[6];
            }
        }

        /// <exclude/>
        public DateTime SuggestedValue
        {
            get
            {
                // The value passed in as a suggestion. It is separate from the entered parts held
                // in fields.
                return this.value;
            }
        }

        /// <exclude/>
        public InvalidValueType Type
        {
            get
            {
                return this.type;
            }
        }
        #endregion
    }

    /// <summary>
    /// Contains data related to the <see cref="WebMaskEditor.InvalidNumber">InvalidNumber</see> event for the <see cref="WebMaskEditor"/> control.
    /// </summary>
    public class InvalidNumberEventArgs : EventArgs
    {
        #region Member Variables
        private InvalidValueType type;
        string text;
        /// <summary>
        /// The NaN initializer is always overwritten by the constructor.
        /// </summary>
        double value = double.NaN;
        #endregion

        #region Constructor
        internal InvalidNumberEventArgs(string text, InvalidValueType type, double value)
        {
            // Text is the raw input. SuggestedValue is the number supplied by the caller alongside
            // it.
            this.text = text;
            this.type = type;
            this.value = value;
        }
        #endregion

        #region Properties

        /// <exclude/>
        public string Text
        {
            get
            {
                return this.text;
            }
        }

        /// <exclude/>
        public double SuggestedValue
        {
            get
            {
                return this.value;
            }
        }

        /// <exclude/>
        public InvalidValueType Type
        {
            get
            {
                return this.type;
            }
        }
        #endregion
    }

    /// <summary>
    /// Contains properties used to configure a MultiLine behavior of the <see cref="WebTextEditor"/>. 
    /// </summary>
    public class MultiLine : Framework.ObjectBase
    {

        #region Constants

        /// <summary>
        /// Single-letter keys under which the values are stored in the base state.
        /// </summary>
        private const string ColumnsID = "A";
        private const string RowsID = "B";
        private const string WrapID = "C";
        private const string OverflowID = "D";
		#endregion // Constants

        #region Constructor
        /// <exclude />
        internal MultiLine(bool trackViewState)
            : base(trackViewState)
        {

        }
		#endregion // Constructor

        #region Properties

        #region Columns
        /// <summary>
        /// Gets or sets a value indicating the width of the <see cref="WebTextEditor"/> in characters when in multi - line mode.
		/// </summary>
        [DefaultValue(20)]
        [LocalizedDescription("LD_TextEditor_MultiLine_Columns")]
        [NotifyParentProperty( true )]
        public int Columns
        {
            get
            {
                // The default 20 must match the DefaultValue attribute and the check in IsEmpty.
                return this.GetValue(ColumnsID, 20);
            }
            set
            {
                this.SetValue(ColumnsID, value);
            }
        }
		#endregion  //Columns

        #region Rows
        /// <summary>
        /// Gets or sets a value indicating the height of the TextArea in lines.
		/// </summary>
        [DefaultValue(2)]
        [LocalizedDescription("LD_TextEditor_MultiLine_Rows")]
        [NotifyParentProperty(true)]
        public int Rows
        {
            get
            {
                // The default 2 must match the DefaultValue attribute and the check in IsEmpty.
                return this.GetValue(RowsID, 2);
            }
            set
            {
                this.SetValue(RowsID, value);
            }
        }
		#endregion  //Rows

        #region Wrap

        /// <summary>
        /// Gets or sets a value indicating whether the text wraps within the the <see cref="WebTextEditor"/> in mutli-line mode.
		/// </summary>
        [DefaultValue(true)]
        [LocalizedDescription("LD_TextEditor_MultiLine_Wrap")]
        [NotifyParentProperty(true)]
        public bool Wrap
        {
            get
            {
                // The default true must match the DefaultValue attribute and the check in IsEmpty.
                return this.GetValue(WrapID, true);
            }
            set
            {
                this.SetValue(WrapID, value);
            }
        }

		#endregion  //Wrap

        #region Overflow
        /// <summary>
        /// Determines how to handle overflow of the <see cref="WebTextEditor"/> in multi-line mode.
        /// </summary>
        [DefaultValue(ContentOverflow.Auto)]
        [LocalizedDescription("LD_TextEditor_MultiLine_Overflow")]
        [NotifyParentProperty(true)]
        public ContentOverflow Overflow
        {
            get
            {
                // Stored as an int and cast back to the enum, so the default is passed as
                // (int)ContentOverflow.Auto.
                return (ContentOverflow)this.GetValue(OverflowID, (int)ContentOverflow.Auto);
            }
            set
            {
                this.SetValue(OverflowID, (int)value);
            }
        }

		#endregion // Overflow

        #endregion //Properties


        /// <exclude/>        
        public override string ToString()
        {
            // Unlike SliderTrackCssClasses, there is no fallback text if the resource lookup
            // returns empty.
            if (IsEmpty)
                return string.Empty;
            return SR.GetString("LD_HasData");
        }

        /// <exclude/>       
        public override bool IsEmpty
        {
            get
            {
				// An object that cannot hold data counts as empty whatever the getters return.
				if ( ! this.IsDataPossible )
				{
					return true;
				}

                // Empty means every property equals its default. Setting a property explicitly to
                // its default value still reads as empty.
                return (Wrap == true && Columns == 20 && Rows == 2 && Overflow == ContentOverflow.Auto);
            }
        }


        
    }
}
