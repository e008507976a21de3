/*
 * Accumulates CSS declarations as text in one StringBuilder, one declaration per line, each ending
 * in a semicolon. The typed AddStyle overloads turn colors, enums, units and arbitrary objects
 * into CSS text and then pass it to the name/value overload. AddBorder chooses between one
 * shorthand declaration and separate longhand border declarations. ToString returns everything
 * added so far in call order, and HasStyles reports whether anything was added.
 */
namespace Infragistics.Documents
{
    using System;
    using System.Text;
    using System.Web.UI.WebControls;
    using System.Drawing;

    internal class StyleBuilder
    {

        #region Member Variables

        private StringBuilder styles = new StringBuilder();

        #endregion // Member Variables

        #region Methods

        /// <summary>
        /// Appends a raw declaration as given. A semicolon is added only when the text, ignoring
        /// trailing whitespace, does not already end with one. Null or empty input adds nothing.
        /// </summary>
        public void AddStyle(string style)
        {
            if (!string.IsNullOrEmpty(style))
            {
                this.styles.Append(style);
                if (!style.TrimEnd().EndsWith(";"))
                {
                    this.styles.Append(";");
                }
                this.styles.Append(Environment.NewLine);
            }
        }

        /// <summary>
        /// Nothing is checked here, so an empty value still produces a line: a tab, then color: ;.
        /// </summary>
        public void AddStyle(string name, string value)
        {
            this.styles.Append("\t" + name + ": " + value + ";" + Environment.NewLine);
        }

        public void AddStyle(string name, Color value)
        {
            if (!value.IsEmpty)
            {
                this.AddStyle(name, this.GetColorValue(value));
            }
        }

        /// <summary>
        /// The enum member name becomes the CSS value. NotSet is skipped, underscores become
        /// hyphens and the result is lowercased, so a member named Line_Through is written as
        /// line-through.
        /// </summary>
        public void AddStyle(string name, Enum value)
        {
            string enumValue = this.GetEnumValue(value);
            if (value != null && !string.IsNullOrEmpty(enumValue) && enumValue != "NotSet")
            {
                string lower = enumValue.Replace("_", "-").ToLower();
                this.AddStyle(name, lower);
            }
        }

        public void AddStyle(string name, Unit value)
        {
            if (!value.IsEmpty)
            {
                this.AddStyle(name, value.ToString());
            }
        }

        /// <summary>
        /// A null object still writes the property, with an empty value.
        /// </summary>
        public void AddStyle(string name, object value)
        {
            if (value != null)
            {
                this.AddStyle(name, value.ToString());
            }
            else
            {
                this.AddStyle(name, string.Empty);
            }
        }

        /// <summary>
        /// When style, width and color are all set, one shorthand line is written, such as Solid
        /// 2px followed by the HTML color text. The style name is not lowercased here, unlike in
        /// the Enum overload. Otherwise each part that is set gets its own -style, -color or -width
        /// line, so Solid with 2px and no color gives two lines. Nothing is written when no part is
        /// set.
        /// </summary>
        public void AddBorder(string borderName, BorderStyle borderStyle, Unit width, Color color)
        {
            string borderStyleValue = this.GetEnumValue(borderStyle);
            string colorValue = this.GetColorValue(color);
            if (!borderStyle.Equals(BorderStyle.NotSet) && !width.IsEmpty && !color.IsEmpty)
            {
                this.AddStyle(borderName, borderStyleValue + " " + width.ToString() + " " + colorValue); 
            }
            else
            {
                if (!borderStyle.Equals(BorderStyle.NotSet))
                {
                    this.AddStyle(borderName + "-style", borderStyleValue);                        
                }

                if (!color.IsEmpty)
                {
                    this.AddStyle(borderName + "-color", colorValue);                        
                }

                if (!width.IsEmpty)
                {
                    this.AddStyle(borderName + "-width", width);
                }
            }
        }

        #endregion // Methods

        #region Properties

        public bool HasStyles
        {
            get { return this.styles.Length > 0; }
        }

        #endregion // Properties

        #region Overrides

        public override string ToString()
        {
            return this.styles.ToString();
        }

        #endregion // Overrides

        #region Private

        private string GetEnumValue(Enum value)
        {
            return Enum.GetName(value.GetType(), value);
        }

        private string GetColorValue(Color value)
        {
            return ColorTranslator.ToHtml(value);
        }

        #endregion // Private
    }
}
