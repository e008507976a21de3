// Stand-in: the formatted text library (namespace Infragistics.Win.FormattedLinkLabel, which no part
// declares). 065's forms show UltraFormattedLinkLabel with markup such as "text <a href='x'>link</a>";
// this label drops the other tags, makes each <a> a link, and raises LinkClicked with its text and
// href. 021's Ribbon names ParsedFormattedTextValue for its parsed caption.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>How the label reads its value.</summary>
	public enum TreatValueAs { Auto, FormattedText, Html, URL, EMail, Text }

	/// <summary>A formatted text value split into its plain text and its links.</summary>
	public class ParsedFormattedTextValue
	{
		private static readonly Regex Anchor = new Regex("<a(?:\\s+href\\s*=\\s*[\"']?(?<href>[^\"'>]*)[\"']?)?[^>]*>(?<text>.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex Tag = new Regex("<[^>]+>");
		private readonly string text;
		private readonly List<KeyValuePair<LinkArea, string>> links = new List<KeyValuePair<LinkArea, string>>();

		public ParsedFormattedTextValue(string value)
		{
			string plain = string.Empty;
			int last = 0;
			value = value ?? string.Empty;
			foreach (Match match in Anchor.Matches(value))
			{
				plain += Tag.Replace(value.Substring(last, match.Index - last), string.Empty);
				string linkText = Tag.Replace(match.Groups["text"].Value, string.Empty);
				this.links.Add(new KeyValuePair<LinkArea, string>(new LinkArea(plain.Length, linkText.Length), match.Groups["href"].Value));
				plain += linkText;
				last = match.Index + match.Length;
			}
			this.text = System.Net.WebUtility.HtmlDecode(plain + Tag.Replace(value.Substring(last), string.Empty));
		}

		/// <summary>Parses formatted text; the error is given back rather than thrown.</summary>
		public static ParsedFormattedTextValue ParseFormattedText(string value, out Exception error)
		{
			error = null;
			try { return new ParsedFormattedTextValue(value); }
			catch (ArgumentException e) { error = e; return null; }
		}

		/// <summary>The text without markup.</summary>
		public string Text { get { return this.text; } }

		/// <summary>The links: their place in the text and their href.</summary>
		public IList<KeyValuePair<LinkArea, string>> Links { get { return this.links; } }
	}

	public class LinkClickedEventArgs : EventArgs
	{
		private readonly string linkText;
		private readonly string linkRef;

		public LinkClickedEventArgs(string linkText, string linkRef)
		{
			this.linkText = linkText;
			this.linkRef = linkRef;
		}

		public string LinkText { get { return this.linkText; } }
		public string LinkRef { get { return this.linkRef; } }
	}

	public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

	/// <summary>A label that shows formatted text with links.</summary>
	public class UltraFormattedLinkLabel : System.Windows.Forms.LinkLabel
	{
		private object value;

		public object Value
		{
			get { return this.value; }
			set
			{
				this.value = value;
				ParsedFormattedTextValue parsed = new ParsedFormattedTextValue(value == null ? null : value.ToString());
				this.Text = parsed.Text;
				this.Links.Clear();
				foreach (KeyValuePair<LinkArea, string> link in parsed.Links)
					this.Links.Add(link.Key.Start, link.Key.Length, link.Value);
			}
		}

		public TreatValueAs TreatValueAs { get; set; }
		public bool WrapText { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		public DefaultableBoolean UseFlatMode { get; set; }
		public AppearanceBase Appearance { get; set; } = new Infragistics.Win.Appearance();
		public AppearanceBase LinkAppearance { get; set; } = new Infragistics.Win.Appearance();
		public AppearanceBase VisitedLinkAppearance { get; set; } = new Infragistics.Win.Appearance();
		public AppearanceBase HotTrackLinkAppearance { get; set; } = new Infragistics.Win.Appearance();
		public AppearanceBase ActiveLinkAppearance { get; set; } = new Infragistics.Win.Appearance();

		/// <summary>Raised when a link is clicked.</summary>
		public new event LinkClickedEventHandler LinkClicked;

		protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
		{
			base.OnLinkClicked(e);
			if (this.LinkClicked != null)
				this.LinkClicked(this, new LinkClickedEventArgs(this.Text.Substring(e.Link.Start, e.Link.Length), e.Link.LinkData as string));
		}
	}
}
