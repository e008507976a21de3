using System;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	#region TextEditorValueChangedEventArgs
	/// <summary>
	/// Provides the old and the new value of an editor whose value has changed.
	/// </summary>
	public class TextEditorValueChangedEventArgs : EventArgs
	{
		private object _newValue;
		private object _oldValue;
        
		/// <summary>
		/// Both values are kept as given, with no copy and no null check. Either one may be null.
		/// </summary>
		internal TextEditorValueChangedEventArgs(object newValue, object oldValue) 
		{
			_newValue = newValue;
			_oldValue = oldValue;
		}

		/// <summary>
		/// Gets the text value associated with the old value.
		/// </summary>
		/// <remarks>
		/// This value is also available from the client-side event.
		/// </remarks>
		public object OldValue
		{
			get{ return _oldValue;}
		}

		/// <summary>
		/// Gets the text value associated with the new value.
		/// </summary>
		/// <remarks>
		/// This value is also available from the client-side event.
		/// </remarks>
		public object NewValue
		{
			get{ return _newValue;}
		}
	}

	#endregion // TextEditorValueChangedEventArgs

	#region InvalidDateEventArgs Class
	/// <summary>
	/// Provides the <see cref="EventArgs"/> class to date related <see cref="InvalidDateEditorHandler"/> event.
	/// </summary>
	/// <remarks>
	/// <p class="body">This class provides all the components of a general and
	/// valid date (year, month, day, hours, minutes, seconds and milliseconds) of 
	/// a incomplete or invalid value entered. It also provides the reason for the 
	/// exception: if the value was valid but was out of range (<see cref="T:InvalidValueType.OutOfRange"/>) or
	/// if it has an invalid format (<see cref="T:InvalidValueType.Format"/>)</p> 
	/// The value has to be returned into the <see cref="P:InvalidDateEventArgs.SuggestedValue"/>
	/// property, and it must be a valid (non null) date and it will tell the editor
	/// how to handle the exception generated.
	/// <p class="note"><b>Note:</b> For a complete explanation of validation
	/// refer to <see cref="WebDateTimeEditor"/> and <see cref="WebDatePicker"/> definitions.</p>
	/// </remarks>
	public class InvalidDateEventArgs : EventArgs
	{
		/// <summary>
		/// The fields are expected in the order year, month, day, hours, minutes, seconds,
		/// milliseconds, at indexes 0 to 6. The array is stored without checking, so a shorter or
		/// null array makes the getters below throw.
		/// </summary>
		private int[] fields;
		private InvalidValueType type;
		/// <summary>
		/// This initializer is always overwritten by the constructor argument.
		/// </summary>
		private DateTime value = DateTime.MinValue;

		internal InvalidDateEventArgs(int[] fields, InvalidValueType type, DateTime value)
		{
			this.fields = fields;
			this.type = type;
			this.value = value;
		}

		/// <summary>
		/// Returns the year specified in the value being validated by the <see cref="InvalidDateEditorHandler"/> event.
		/// </summary>
		/// <remarks>
		/// This property is available from client event.
		/// </remarks>
		public int Year
		{
			// Index 0 holds the year. The other getters read indexes 1 to 6 in the same fixed
			// order.
			get { return this.fields[0]; }
		}

		/// <summary>
		/// Returns the month specified in the value being validated by the <see cref="InvalidDateEditorHandler"/> event.
		/// </summary>
		/// <remarks>
		/// This property is available from client event.
		/// </remarks>
		public int Month
		{
			get { return this.fields[1]; }
		}

		/// <summary>
		/// Returns the day specified in the value being validated by the <see cref="InvalidDateEditorHandler"/> event.
		/// </summary>
		/// <remarks>
		/// This property is available from client event.
		/// </remarks>
		public int Day
		{
			get { return this.fields[2]; }
		}

		/// <summary>
		/// Returns the hours value specified in the value being validated by the <see cref="InvalidDateEditorHandler"/> event.
		/// </summary>
		/// <remarks>
		/// This property is available from client event
		/// </remarks>
		public int Hours
		{
			get { return this.fields[3]; }
		}

		/// <summary>
		/// Returns the minutes specified in the value being validated by the <see cref="InvalidDateEditorHandler"/> event.
		/// </summary>
		/// <remarks>
		/// This property is available from client event.
		/// </remarks>
		public int Minutes
		{
			get { return this.fields[4]; }
		}

		/// <summary>
		/// Returns the seconds value specified in the value being validated by the <see cref="InvalidDateEditorHandler"/> event.
		/// </summary>
		/// <remarks>
		/// This property is available from client event.
		/// </remarks>
		public int Seconds
		{
			get { return this.fields[5]; }
		}

		/// <summary>
		/// Returns the milliseconds specified in the value being validated by the <see cref="InvalidDateEditorHandler"/> event.
		/// </summary>
		/// <remarks>
		/// This property is available from client event.
		/// </remarks>
		public int Milliseconds
		{
			get { return this.fields[6]; }
		}

		/// <summary>
		/// Returns the new value that could be assigned to the <see cref="WebDatePicker.Value"/>
		/// property if the user decides so.
		/// </summary>
		public DateTime SuggestedValue
		{
			get { return this.value; }
		}

		/// <summary>
		/// Returns the type of problem found in the validation when the Date was found
		/// to be non valid.
		/// </summary>
		public InvalidValueType Type
		{
			get { return this.type; }
		}
	}
	#endregion //InvalidDateEventArgs Class

	#region InvalidNumberEventArgs Class
	/// <summary>
	/// Provides the <see cref="EventArgs"/> class to the <see cref="T:WebNumericEditor.InvalidValueEntered"/>
	/// event of the <see cref="WebNumericEditor">WebNumericEditor</see> and derived controls.
	/// </summary>
	public class InvalidNumberEventArgs : EventArgs
	{
		private InvalidValueType type;
		private string text;
		/// <summary>
		/// NaN here is always replaced by the constructor's value. A caller may still pass NaN when
		/// there is no suggestion.
		/// </summary>
		private double value = double.NaN;

		internal InvalidNumberEventArgs(string text, InvalidValueType type, double value)
		{
			this.text = text;
			this.type = type;
			this.value = value;
		}

		/// <summary>
		/// Gets the text.
		/// </summary>
		public string Text
		{
			get { return this.text; }
		}

		/// <summary>
		/// Returns the new value that could be assigned to the editor if the user decides it.
		/// </summary>
		public double SuggestedValue
		{
			get { return this.value; }
		}

		/// <summary>
		/// Gets the Type
		/// </summary>
		public InvalidValueType Type
		{
			get { return this.type; }
		}
	}
	#endregion //InvalidNumberEventArgs
}
