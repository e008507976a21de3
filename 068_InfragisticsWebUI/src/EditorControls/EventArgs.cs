using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Provides data for the ValueChanged event of the WebTextEditor control.
	/// </summary>
	public class TextEditorValueChangedEventArgs : System.EventArgs
	{
		private object _newValue = null;
		private object _oldValue = null;

		/// <summary>
		/// Both values are stored exactly as passed and may be null.
		/// </summary>
		internal TextEditorValueChangedEventArgs(object newValue, object oldValue)
		{
			this._newValue = newValue;
			this._oldValue = oldValue;
		}

		/// <summary>
		/// The old value of the control.
		/// </summary>
		public object OldValue
		{
			get
			{
				return _oldValue;
			}
		}

		/// <summary>
		/// The new value of the control.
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
	/// Provides data for the InvalidDateEntered event of the WebDatePicker control.
	/// </summary>
	public class InvalidDateEventArgs : System.EventArgs
	{
		/// <summary>
		/// The constructor stores the array as given. The getters below read indices 0 to 6 in the
		/// order year, month, day, hours, minutes, seconds, milliseconds, so they need at least
		/// seven elements. A null or shorter array makes a getter throw.
		/// </summary>
		private int[] fields;
		/// <summary>
		/// This holds whatever DateTime the constructor receives. MinValue is only the field's
		/// initial value before the constructor assigns it.
		/// </summary>
		private System.DateTime value = System.DateTime.MinValue;
		private InvalidValueType type;

		internal InvalidDateEventArgs( int[] fields, InvalidValueType type, System.DateTime value )
		{
			this.fields = fields;
			this.type	= type;
			this.value	= value;
		}

		/// <summary>
		/// Gets the year part of the entered DateTime value
		/// </summary>
		public int Year
		{
			get
			{
				return this.fields[0];
			}
		}		
		/// <summary>
		/// Gets the Month part of the entered DateTime value
		/// </summary>
		public int Month
		{
			get
			{
				return this.fields[1];
			}
		}		

		/// <summary>
		/// Gets the Day part of the entered DateTime value
		/// </summary>
		public int Day
		{
			get
			{
				return this.fields[2];
			}
		}		

		/// <summary>
		/// Gets the Hour part of the entered DateTime value
		/// </summary>
		public int Hours
		{
			get
			{
				return this.fields[3];
			}
		}		

		/// <summary>
		/// Gets the Minutes part of the entered DateTime value
		/// </summary>
		public int Minutes
		{
			get
			{
				return this.fields[4];
			}
		}		

		/// <summary>
		/// Gets the Seconds part of the entered DateTime value
		/// </summary>
		public int Seconds
		{
			get
			{
				return this.fields[5];
			}
		}

		/// <summary>
		/// Gets the Milliseconds part of the entered DateTime value
		/// </summary>
		public int Milliseconds
		{
			get
			{
				return this.fields[6];
			}
		}

		/// <summary>
		/// The DateTime value suggested by the editor
		/// </summary>
		public System.DateTime SuggestedValue
		{
			get
			{
				return this.value;
			}
		}

		/// <summary>
		/// Indicates the specific type of error that occured
		/// <para>Note: <see cref="InvalidValueType"/> is an object from the Infragistics.Shared namespace contained
		/// by the Infragistics.Web.shared.dll. You can find this library in
		/// <b>[product installation folder]/ASP.NET/AssemblyCache</b></para>
		/// </summary>
		public InvalidValueType Type
		{
			get
			{
				return this.type;
			}
		}
	}

	/// <summary>
	/// Provides data for the InvalidNumberEntered event of the WebNumeric, WebPercent and WebCurrency editors.
	/// </summary>
	public class InvalidNumberEventArgs : System.EventArgs
	{
		private string text;
		/// <summary>
		/// This holds whatever double the constructor receives. NaN is only the field's initial
		/// value before the constructor assigns it.
		/// </summary>
		private double value = Double.NaN;
		private InvalidValueType type;

		internal InvalidNumberEventArgs( string text, InvalidValueType type, double value )
		{
			this.text	= text;
			this.type	= type;
			this.value	= value;
		}

		/// <summary>
		/// Gets the text that couldn't be converted to a number
		/// </summary>
		public string Text
		{
			get
			{
				return this.text;
			}
		}

		/// <summary>
		/// The number that the editor suggests as valid
		/// </summary>
		public double SuggestedValue
		{
			get
			{
				return this.value;
			}
		}

		/// <summary>
		/// Indicates the specific type of error that occured
		/// <para>Note: <see cref="InvalidValueType"/> is an object from the Infragistics.Shared namespace contained
		/// by the Infragistics.Web.shared.dll. You can find this library in
		/// <b>[product installation folder]/ASP.NET/AssemblyCache</b></para>
		/// </summary>
		public InvalidValueType Type
		{
			get
			{
				return this.type;
			}
		}

	}
}
