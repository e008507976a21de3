using System;

namespace Infragistics.Web.UI.EditorControls
{	
	/// <summary>
	/// Event arguments class for both client and server side ValueChanged events of the WebTextEditor
	/// </summary>
	public class TextEditorValueChangedEventArgs : EventArgs
	{
		private object _newValue;
		private object _oldValue;
		
		/// <summary>
		/// The parameters come as new value first, then old value; callers must keep that order.
		/// </summary>
		internal TextEditorValueChangedEventArgs(object newValue, object oldValue) 
		{
			_newValue = newValue;
			_oldValue = oldValue;
		}

		/// <summary>
		/// Gets the old value of the Editor.
		/// </summary>
		public object OldValue
		{
			get
			{
				return _oldValue;
			}
		}

		/// <summary>
		/// Gets the new value of the Editor
		/// </summary>
		public object NewValue
		{
			get
			{
				return _newValue;
			}
		}
	}

	/// <summary>
	/// EventArgs class for the WebDateTimeEditor's InvalidDateEntered client event
	/// </summary>
	public class InvalidDateEventArgs : EventArgs
	{
		/// <summary>
		/// Expected to hold at least seven entries: year, month, day, hours, minutes, seconds and
		/// milliseconds, at indexes 0 to 6. A shorter array makes the later getters throw
		/// IndexOutOfRangeException, and a null array makes every getter throw.
		/// </summary>
		int[] fields;
		InvalidValueType type;
		/// <summary>
		/// The constructor always overwrites the MinValue initializer.
		/// </summary>
		DateTime value = DateTime.MinValue;

		internal InvalidDateEventArgs(int[] fields, InvalidValueType type, DateTime value)
		{
			this.fields = fields;
			this.type = type;
			this.value = value;
		}

		/// <summary>
		/// Gets the Year component of the date input in that caused the InvalidDateEntered event to be thrown
		/// </summary>
		public int Year
		{
			get { return fields[0]; }
		}
		/// <summary>
		/// Gets the Month component of the date input in that caused the InvalidDateEntered event to be thrown
		/// </summary>
		public int Month
		{
			get { return fields[1]; }
		}
		/// <summary>
		/// Gets the Day component of the date input in that caused the InvalidDateEntered event to be thrown
		/// </summary>
		public int Day
		{
			get { return fields[2]; }
		}
		/// <summary>
		/// Gets the Hours component of the date input in that caused the InvalidDateEntered event to be thrown
		/// </summary>
		public int Hours
		{
			get { return fields[3]; }
		}
		/// <summary>
		/// Gets the Minutes component of the date input in that caused the InvalidDateEntered event to be thrown
		/// </summary>
		public int Minutes
		{
			get { return fields[4]; }
		}
		/// <summary>
		/// Gets the Seconds component of the date input in that caused the InvalidDateEntered event to be thrown
		/// </summary>
		public int Seconds
		{
			get { return fields[5]; }
		}
		/// <summary>
		/// Gets the Milliseconds component of the date input in that caused the InvalidDateEntered event to be thrown
		/// </summary>
		public int Milliseconds
		{
			get { return fields[6]; }
		}

		/// <summary>
		/// Gets a Javascript Date object that can be used to set the Editor's Value to either by calling the setDate method or setValueDate on Undo/Redo
		/// </summary>
		public DateTime SuggestedValue
		{
			get { return value; }
		}

		/// <summary>
		/// Gets the <see cref="Infragistics.Web.UI.InvalidValueType"/> of the InvalidDateEntered event. 
		/// </summary>
		public InvalidValueType Type
		{
			get { return type; }
		}

	}

	/// <summary>
	/// EventArgs class for the WebNumericEditor's InvalidNumberEntered client event
	/// </summary>
	public class InvalidNumberEventArgs : EventArgs
	{

		InvalidValueType type;
		string text;
		/// <summary>
		/// The constructor always assigns this, so the NaN initializer never survives; a caller can
		/// still pass NaN itself.
		/// </summary>
		double value = double.NaN;

		internal InvalidNumberEventArgs(string text, InvalidValueType type, double value)
		{
			this.text = text;
			this.type = type;
			this.value = value;
		}

		/// <summary>
		/// Gets a number that can be used to set the Editor's Value to either by calling the setValue method or setValueNumber on Undo/Redo
		/// </summary>
		public double SuggestedValue
		{
			get { return value; }
		}

		/// <summary>
		/// Gets the <see cref="Infragistics.Web.UI.InvalidValueType"/> of the InvalidNumberEntered event. 
		/// </summary>
		public InvalidValueType Type
		{
			get { return type; }
		}

		/// <summary>
		/// Gets the text value that would have been entered had this event not been raised.
		/// </summary>
		public string Text
		{
			get { return text; }
		}

	}
}
