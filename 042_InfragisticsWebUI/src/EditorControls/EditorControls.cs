using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// How the text of a multi-line editor may overflow its input area.
	/// </summary>
	public enum ContentOverflow
	{
		Auto,
		Visible,
		Hidden,
		Scroll
	}

	/// <summary>
	/// Why an entered value was refused.
	/// </summary>
	public enum InvalidValueType
	{
		/// <summary>The text could not be read as a value.</summary>
		Invalid,
		/// <summary>The value was below the minimum.</summary>
		LessThanMinValue,
		/// <summary>The value was above the maximum.</summary>
		GreaterThanMaxValue
	}

	/// <summary>
	/// Which text editor events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TextEditorAutoPostBackFlags
	{
		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag ValueChanged { get; set; }

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag CustomButtonClick { get; set; }
	}

	/// <summary>
	/// A text editor: its text in an input, a text area where MultiLine is set; a different text posted in
	/// the input becomes its text and raises ValueChanged.
	/// </summary>
	public class WebTextEditor : ControlMain
	{
		private TextEditorAutoPostBackFlags _autoPostBackFlags = new TextEditorAutoPostBackFlags();
		private MultiLine _multiLine;
		private string _oldText;

		public event EventHandler<TextEditorValueChangedEventArgs> ValueChanged;

		[DefaultValue("")]
		public string Text
		{
			get { return this.ViewState["Text"] as string ?? string.Empty; }
			set { this.ViewState["Text"] = value; }
		}

		public TextEditorAutoPostBackFlags AutoPostBackFlags { get { return _autoPostBackFlags; } }

		public TextEditorClientEvents ClientEvents { get { return (TextEditorClientEvents)this.ClientEventsBase; } }

		public MultiLine MultiLine
		{
			get
			{
				if (_multiLine == null)
					_multiLine = new MultiLine(this.IsTrackingViewState);
				return _multiLine;
			}
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new TextEditorClientEvents(this, this.IsTrackingViewState);
		}

		protected override bool LoadPostData(NameValueCollection postCollection)
		{
			bool changed = base.LoadPostData(postCollection);
			string text = postCollection[this.UniqueID];
			if (text == null || text == this.Text)
				return changed;
			_oldText = this.Text;
			this.Text = text;
			return true;
		}

		public override void RaisePostDataChangedEvent()
		{
			base.RaisePostDataChangedEvent();
			if (_oldText != null && this.ValueChanged != null)
				this.ValueChanged(this, new TextEditorValueChangedEventArgs(this.Text, _oldText));
			_oldText = null;
		}

		/// <summary>
		/// Writes the input after the client state field, named so that the page posts its text back to the editor.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			base.RenderContents(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_text");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, this.UniqueID);
			if (this.MultiLine.IsEmpty)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
				writer.AddAttribute(HtmlTextWriterAttribute.Value, this.Text);
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
			}
			else
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Rows, this.MultiLine.Rows.ToString(CultureInfo.InvariantCulture));
				writer.AddAttribute(HtmlTextWriterAttribute.Cols, this.MultiLine.Columns.ToString(CultureInfo.InvariantCulture));
				writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
				writer.WriteEncodedText(this.Text);
			}
			writer.RenderEndTag();
		}
	}

	/// <summary>
	/// A date editor with a drop-down calendar.
	/// </summary>
	public class WebDatePicker : WebTextEditor
	{
		public new DatePickerClientEvents ClientEvents { get { return (DatePickerClientEvents)this.ClientEventsBase; } }

		protected override ClientEventsBase CreateClientEvents()
		{
			return new DatePickerClientEvents(this, this.IsTrackingViewState);
		}
	}

	/// <summary>
	/// Which calendar events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CalendarAutoPostBackFlags
	{
		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag SelectionChanged { get; set; }

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag VisibleMonthChanged { get; set; }
	}

	/// <summary>
	/// A month calendar.
	/// </summary>
	public class WebMonthCalendar : ControlMain
	{
		private CalendarAutoPostBackFlags _autoPostBackFlags = new CalendarAutoPostBackFlags();
		private CalendarCssClasses _cssClasses;

		public CalendarAutoPostBackFlags AutoPostBackFlags { get { return _autoPostBackFlags; } }

		public CalendarClientEvents ClientEvents { get { return (CalendarClientEvents)this.ClientEventsBase; } }

		public CalendarCssClasses CssClasses
		{
			get
			{
				if (_cssClasses == null)
					_cssClasses = new CalendarCssClasses(this.RunBot);
				return _cssClasses;
			}
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new CalendarClientEvents(this, this.IsTrackingViewState);
		}
	}

	/// <summary>
	/// Which slider events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SliderAutoPostBackFlags
	{
		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag ValueChanged { get; set; }
	}

	/// <summary>
	/// The track of a slider; its css classes are kept in its value bag.
	/// </summary>
	public class SliderTrack : ObjectBase
	{
		private SliderTrackCssClasses _cssClasses;

		internal SliderTrack() : base(false)
		{
		}

		public SliderTrackCssClasses CssClasses
		{
			get
			{
				if (_cssClasses == null)
					_cssClasses = new SliderTrackCssClasses(this);
				return _cssClasses;
			}
		}

		internal string GetSubValue(string id)
		{
			return this.GetValue(id, string.Empty);
		}

		internal void SetSubValue(string id, string value)
		{
			this.SetValue(id, value);
		}
	}

	/// <summary>
	/// A slider.
	/// </summary>
	public class WebSlider : ControlMain
	{
		private SliderAutoPostBackFlags _autoPostBackFlags = new SliderAutoPostBackFlags();
		private SliderTrack _track = new SliderTrack();

		public SliderAutoPostBackFlags AutoPostBackFlags { get { return _autoPostBackFlags; } }

		public SliderClientEvents ClientEvents { get { return (SliderClientEvents)this.ClientEventsBase; } }

		public SliderTrack Track { get { return _track; } }

		protected override ClientEventsBase CreateClientEvents()
		{
			return new SliderClientEvents(this, this.IsTrackingViewState);
		}
	}
}

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// A rating: a value shown as a row of stars.
	/// </summary>
	public class WebRating : ControlMain
	{
		private const string ValueID = "Value", MaxValueID = "MaxValue";

		[DefaultValue(0.0)]
		public double Value
		{
			get { return this.RunBot.GetValue(ValueID, 0.0); }
			set { this.RunBot.SetValue(ValueID, value); }
		}

		[DefaultValue(5)]
		public int MaxValue
		{
			get { return this.RunBot.GetValue(MaxValueID, 5); }
			set { this.RunBot.SetValue(MaxValueID, value); }
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new RatingClientEvents(this, this.IsTrackingViewState);
		}

		/// <summary>
		/// The rating has only the base client events.
		/// </summary>
		private class RatingClientEvents : ClientEventsBase
		{
			public RatingClientEvents(Control owner, bool trackViewState) : base(owner, trackViewState)
			{
			}
		}
	}
}
