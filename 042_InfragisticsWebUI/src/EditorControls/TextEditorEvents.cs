using System;
using System.Web.UI;
using System.Drawing.Design;

namespace Infragistics.Web.UI.EditorControls
{
	#region TextEditorValueChangedEventArgs

	/// <summary>
	/// Contains details about a value change
	/// </summary>
	public class TextEditorValueChangedEventArgs : EventArgs
	{
		#region Private Variables

		private object _newValue;
		private object _oldValue;

		#endregion Private Variables		

		#region Constructor

		/// <summary>
		/// Both values are stored as given; either may be null.
		/// </summary>
		internal TextEditorValueChangedEventArgs(object newValue, object oldValue)
		{
			this._newValue = newValue;
			this._oldValue = oldValue;
		}

		#endregion Constructor        

		#region Properties

		#region Public Properties

		#region OldValue

		/// <summary>
		/// Returns the Old Value
		/// </summary>
		public object OldValue
		{
			get
			{
				return this._oldValue;
			}
		}

		#endregion

		#region NewValue

		/// <summary>
		/// Returns the New Value
		/// </summary>
		public object NewValue
		{
			get
			{
				return this._newValue;
			}
		}

		#endregion
		#endregion

		#endregion
	}

	#endregion

	#region InvalidDateEventArgs
	/// <summary>
	/// Contains the details for the InvalidDate event
	/// </summary>
	public class InvalidDateEventArgs : EventArgs
	{
		#region constructor

		/// <summary>
		/// Fields must hold at least 7 entries in the order year, month, day, hours, minutes,
		/// seconds, milliseconds. A shorter array makes the matching property throw
		/// IndexOutOfRangeException, and a null array makes every part property throw.
		/// </summary>
		internal InvalidDateEventArgs(int[] fields, InvalidValueType type, DateTime value)
		{
			this.fields = fields;
			this.type = type;
			this.value = value;
		}

		#endregion //constructor

		#region private vars

		private int[] fields;

		private InvalidValueType type;

		/// <summary>
		/// The initializer is always overwritten by the constructor.
		/// </summary>
		private DateTime value = DateTime.MinValue;

		#endregion //private vars

		#region public properties

		#region Year

		/// <summary>
		/// Returns the year portion of the attempted value;
		/// </summary>
		public int Year
		{
			// These are the raw entered parts and may be out of range, for example month 13. They
			// are not validated here.
			get { return this.fields[0]; }
		}

		#endregion //Year

		#region Month

		/// <summary>
		/// Returns the Month portion of the attempted value.
		/// </summary>
		public int Month
		{
			get { return this.fields[1]; }
		}

		#endregion //Month

		#region Day

		/// <summary>
		/// Returns the Day portion of the attempted value.
		/// </summary>
		public int Day
		{
			get { return this.fields[2]; }
		}

		#endregion //Day

		#region Hours

		/// <summary>
		/// Returns the Hours portion of the attempted value.
		/// </summary>
		public int Hours
		{
			get { return this.fields[3]; }
		}

		#endregion //Hours

		#region Minutes

		/// <summary>
		/// Returns the Minutes portion of the attempted value.
		/// </summary>
		public int Minutes
		{
			get { return this.fields[4]; }
		}

		#endregion //Minutes

		#region Seconds

		/// <summary>
		/// Returns the Seconds portion of the attempted value.
		/// </summary>
		public int Seconds
		{
			get { return this.fields[5]; }
		}

		#endregion //Seconds

		#region Milliseconds

		/// <summary>
		/// Returns the Milliseconds portion of the attempted value.
		/// </summary>
		public int Milliseconds
		{
			get { return this.fields[6]; }
		}

		#endregion //Milliseconds

		#region SuggestedValue

		/// <summary>
		/// Returns a suggested value recommended by the editor.
		/// </summary>
		public DateTime SuggestedValue
		{
			// This may differ from the entered parts, which stay available through Year through
			// Milliseconds.
			get	{ return this.value; }
		}

		#endregion //SuggestedValue

		#region Type

		/// <summary>
		/// Gets the type of invalid value <see cref="InvalidValueType"/>
		/// </summary>
		public InvalidValueType Type
		{
			get { return this.type; }
		}

		#endregion //Type

		#endregion //public properties		
	}
	#endregion //InvalidDateEventArgs

	#region InvalidNumberEventArgs
	/// <summary>
	/// Contains the proptery of the invlaid number
	/// </summary>
	public class InvalidNumberEventArgs : EventArgs
	{
		#region constructor

		/// <summary>
		/// The text is kept exactly as entered, so it can be null or something that does not parse.
		/// </summary>
		internal InvalidNumberEventArgs(string text, InvalidValueType type, double value)
		{
			this.text = text;
			this.type = type;
			this.value = value;
		}

		#endregion //constructor

		#region private vars

		private InvalidValueType type;

		private string text;

		/// <summary>
		/// The initializer is always overwritten by the constructor, which can still pass NaN.
		/// </summary>
		private double value = double.NaN;

		#endregion //private vars

		#region public properties

		/// <summary>
		/// Returns the original text that the user entered.
		/// </summary>
		public string Text
		{
			get { return this.text; }
		}

		/// <summary>
		/// Returns a suggested value recommended by the editor.
		/// </summary>
		public double SuggestedValue
		{
			get { return this.value; }
		}

		/// <summary>
		/// Gets the type of invalid value <see cref="InvalidValueType"/>
		/// </summary>
		public InvalidValueType Type
		{
			get { return this.type; }
		}

		#endregion //public properties			
	}
	#endregion //InvalidNumberEventArgs
}
