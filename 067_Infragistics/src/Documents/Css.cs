/*
 * Turns report css into table cell formatting. CssClassCollection reads style sheet text into
 * lists of declarations per class name. InlineStyleCollection gives each distinct inline style a
 * generated class name so that it follows the same path, and CssSelector holds an element's own
 * and inherited class names. ApplyStyles feeds the rules of a list of classes into a CssStyle, and
 * its ApplyTo then sets a cell's width, colours and boldness. GraphicsCache loads each image once
 * and disposes all of them together.
 */
namespace Infragistics.Documents
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Web;
    using Infragistics.Documents.Report.Table;

    /// <summary>
    /// The css declarations that apply to one report element.
    /// </summary>
    internal class CssStyle
    {
        /// <summary>
        /// These are the keywords Apply accepts when all is false, compared after lower-casing; any
        /// other keyword, such as width or background-color, passes only when all is true.
        /// </summary>
        private static readonly string[] InheritedKeywords = { "color", "font-family", "font-size", "font-style", "font-weight", "text-align", "white-space" };

        /// <summary>
        /// Keywords ignore case, so "Color" and "color" share one entry.
        /// </summary>
        private Dictionary<string, CssAttribute> attributes = new Dictionary<string, CssAttribute>(StringComparer.OrdinalIgnoreCase);

        public IEnumerable<CssAttribute> Attributes
        {
            get { return this.attributes.Values; }
        }

        public string this[string keyword]
        {
            get
            {
                CssAttribute attribute;
                // Gives null when the keyword has no declaration, which ApplyTo's null checks rely
                // on.
                return this.attributes.TryGetValue(keyword, out attribute) ? attribute.Value : null;
            }
        }

        /// <summary>
        /// Takes <paramref name="attribute"/> unless an important declaration holds its keyword;
        /// only the inherited keywords are taken where <paramref name="all"/> is false.
        /// </summary>
        public void Apply(CssAttribute attribute, bool all)
        {
            // Only declarations whose Type is Normal are taken; all others leave the style
            // unchanged.
            if (attribute.Type != AttributeType.Normal)
                return;
            if (!all && Array.IndexOf(InheritedKeywords, attribute.Keyword.ToLowerInvariant()) < 0)
                return;
            CssAttribute current;
            // A held important declaration blocks normal ones but not another important one. After
            // "color: red !important", a later "color: blue" is dropped, while "color: green
            // !important" replaces it. Otherwise the last declaration applied wins.
            if (this.attributes.TryGetValue(attribute.Keyword, out current) && current.Important && !attribute.Important)
                return;
            this.attributes[attribute.Keyword] = attribute;
        }

        /// <summary>
        /// Sets the width, colours and weight of <paramref name="cell"/> from the declarations.
        /// </summary>
        public void ApplyTo(ITableCell cell, bool autoSize)
        {
            string width = this["width"];
            // Only a px width sets the cell, and only when autoSize is false: "25px" parses to 25
            // and is converted to points, while "50%" or "10em" leaves the width alone.
            if (!autoSize && !string.IsNullOrEmpty(width) && width.EndsWith("px", StringComparison.OrdinalIgnoreCase))
            {
                float pixels;
                if (float.TryParse(width.Substring(0, width.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out pixels))
                    cell.Width = Utils.Converter.PixelsToPoints(pixels);
            }
            // background-color is preferred over the background shorthand; ParseColor keeps only
            // the first space-separated word, so "#fff url(a.png)" gives #fff.
            Graphics.Color color = ParseColor(this["background-color"] ?? this["background"]);
            if (color != null)
                cell.Background = color;
            color = ParseColor(this["color"]);
            if (color != null)
                cell.Foreground = color;
            // Bold is set for "bold" or a weight starting with 7, 8 or 9, so "700" is bold, and
            // "600" or "normal" sets Bold to false; with no declaration, Bold is left unchanged.
            string weight = this["font-weight"];
            if (weight != null)
                cell.Bold = weight.Equals("bold", StringComparison.OrdinalIgnoreCase) || weight.StartsWith("7", StringComparison.Ordinal) || weight.StartsWith("8", StringComparison.Ordinal) || weight.StartsWith("9", StringComparison.Ordinal);
        }

        private static Graphics.Color ParseColor(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;
            try
            {
                // FromHtml accepts forms such as "#rrggbb" and colour names; an unknown word
                // throws, and the catch turns that into null.
                System.Drawing.Color color = System.Drawing.ColorTranslator.FromHtml(value.Trim().Split(' ')[0]);
                // Empty and fully transparent colours give null, so the cell keeps its colour.
                return color.IsEmpty || color.A == 0 ? null : new Graphics.Color(color);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the declarations of a style text such as "width: 25px; color: red".
        /// </summary>
        public static List<CssAttribute> ParseDeclarations(string text, ref int index)
        {
            // Each declaration takes the next index and the caller's counter advances with it, so
            // the numbers keep rising across calls; empty text leaves the counter as it was.
            List<CssAttribute> attributes = new List<CssAttribute>();
            if (string.IsNullOrEmpty(text))
                return attributes;
            foreach (string declaration in text.Split(';'))
            {
                int colon = declaration.IndexOf(':');
                if (colon <= 0)
                    continue;
                string keyword = declaration.Substring(0, colon).Trim();
                string value = declaration.Substring(colon + 1).Trim();
                bool important = value.EndsWith("!important", StringComparison.OrdinalIgnoreCase);
                if (important)
                    value = value.Substring(0, value.Length - "!important".Length).Trim();
                attributes.Add(new CssAttribute(keyword, value, index++, important, true));
            }
            return attributes;
        }
    }

    /// <summary>
    /// The css classes that a report element has, and those it inherits from the elements around it.
    /// </summary>
    internal class CssSelector
    {
        private List<string> classNames;
        private List<string> inheritedClassNames;

        public CssSelector(IEnumerable<string> classNames, IEnumerable<string> inheritedClassNames)
        {
            this.classNames = Split(classNames);
            this.inheritedClassNames = Split(inheritedClassNames);
        }

        private static List<string> Split(IEnumerable<string> names)
        {
            // Splits each entry on spaces and keeps the first occurrence of each name: {"a b", "b
            // c"} gives [a, b, c].
            List<string> list = new List<string>();
            if (names != null)
                foreach (string name in names)
                    if (!string.IsNullOrEmpty(name))
                        foreach (string part in name.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                            if (!list.Contains(part))
                                list.Add(part);
            return list;
        }

        public List<string> ClassNames { get { return this.classNames; } }

        public List<string> InheritedClassNames { get { return this.inheritedClassNames; } }

        public string Key
        {
            // Inherited names, a bar, then own names: inherited [x] and own [a, b] give "x|a b",
            // so elements with the same lists share a key.
            get { return string.Join(" ", this.inheritedClassNames) + "|" + string.Join(" ", this.classNames); }
        }
    }

    /// <summary>
    /// Css rules by class name, read from style sheet text.
    /// </summary>
    internal class CssClassCollection
    {
        private Dictionary<string, List<CssAttribute>> rules = new Dictionary<string, List<CssAttribute>>(StringComparer.Ordinal);
        private int index;

        /// <summary>
        /// Reads the class rules of <paramref name="css"/> (".a, .b td.c { ... }": the last class of each selector).
        /// </summary>
        public void AddStyles(string css)
        {
            if (string.IsNullOrEmpty(css))
                return;
            int position = 0;
            while (position < css.Length)
            {
                // A comment that starts before the next brace is skipped whole; if it never
                // closes, reading stops.
                int comment = css.IndexOf("/*", position, StringComparison.Ordinal);
                int open = css.IndexOf('{', position);
                if (open < 0)
                    break;
                if (comment >= 0 && comment < open)
                {
                    int end = css.IndexOf("*/", comment + 2, StringComparison.Ordinal);
                    position = end < 0 ? css.Length : end + 2;
                    continue;
                }
                int close = css.IndexOf('}', open);
                if (close < 0)
                    break;
                string selectors = css.Substring(position, open - position);
                List<CssAttribute> declarations = CssStyle.ParseDeclarations(css.Substring(open + 1, close - open - 1), ref this.index);
                // Every class named in the group gets the same declaration objects, appended after
                // any it already has, so a later block for a class overrides an earlier one when
                // applied.
                foreach (string selector in selectors.Split(','))
                {
                    string name = LastClassName(selector);
                    if (name == null)
                        continue;
                    List<CssAttribute> rule;
                    if (!this.rules.TryGetValue(name, out rule))
                        this.rules[name] = rule = new List<CssAttribute>();
                    rule.AddRange(declarations);
                }
                position = close + 1;
            }
        }

        private static string LastClassName(string selector)
        {
            // Takes the class after the last dot and stops at the first character that is not a
            // letter, digit, '_' or '-'. "td.c:hover" gives "c", ".a.b" gives "b", and "td" or
            // "td." gives null.
            int dot = selector.LastIndexOf('.');
            if (dot < 0)
                return null;
            int end = dot + 1;
            while (end < selector.Length && (char.IsLetterOrDigit(selector[end]) || selector[end] == '_' || selector[end] == '-'))
                end++;
            return end > dot + 1 ? selector.Substring(dot + 1, end - dot - 1) : null;
        }

        protected void AddRule(string className, List<CssAttribute> declarations)
        {
            // Replaces any rule already held under className rather than appending to it.
            this.rules[className] = declarations;
        }

        protected int NextIndex
        {
            get { return this.index; }
            set { this.index = value; }
        }

        /// <summary>
        /// Applies the rules of <paramref name="classNames"/> to <paramref name="style"/>, in order.
        /// </summary>
        public void ApplyStyles(CssStyle style, List<string> classNames, bool all)
        {
            // Later class names in the list override earlier ones for the same keyword, subject to
            // the important rule in CssStyle.Apply.
            foreach (string name in classNames)
            {
                List<CssAttribute> rule;
                if (this.rules.TryGetValue(name, out rule))
                    foreach (CssAttribute attribute in rule)
                        style.Apply(attribute, all);
            }
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, List<CssAttribute>> rule in this.rules)
            {
                // Writes ".name { keyword: value; }" for each class; the important flag is not
                // written, since the values were stored without "!important".
                text.Append('.').Append(rule.Key).Append(" {");
                foreach (CssAttribute attribute in rule.Value)
                    text.Append(' ').Append(attribute.Keyword).Append(": ").Append(attribute.Value).Append(';');
                text.AppendLine(" }");
            }
            return text.ToString();
        }
    }

    /// <summary>
    /// The rules of the style sheets that the page links to.
    /// </summary>
    internal class LinkedStyleCollection : CssClassCollection
    {
    }

    /// <summary>
    /// The inline styles of the report's elements, each kept under a class name of its own.
    /// </summary>
    internal class InlineStyleCollection : CssClassCollection
    {
        private Dictionary<string, string> namesByStyle = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// The class name that stands for <paramref name="style"/>.
        /// </summary>
        public string GetClassName(string style)
        {
            string name;
            if (!this.namesByStyle.TryGetValue(style, out name))
            {
                // Names are handed out in first-seen order: "inline0", "inline1" and so on. The
                // same text always maps to the same name, while texts differing only in spacing
                // get separate names.
                name = "inline" + this.namesByStyle.Count;
                this.namesByStyle[style] = name;
                // A property cannot be passed by ref, so the counter goes through a local and is
                // written back afterwards.
                int index = this.NextIndex;
                this.AddRule(name, CssStyle.ParseDeclarations(style, ref index));
                this.NextIndex = index;
            }
            return name;
        }
    }

    /// <summary>
    /// The images that the style sheet's elements show, loaded once each.
    /// </summary>
    internal class GraphicsCache : IDisposable
    {
        private StyleSheet styleSheet;
        private Dictionary<string, Graphics.Image> images = new Dictionary<string, Graphics.Image>(StringComparer.OrdinalIgnoreCase);

        public GraphicsCache(StyleSheet styleSheet)
        {
            this.styleSheet = styleSheet;
        }

        /// <summary>
        /// The image at <paramref name="url"/> (relative to the application), or null where there is none.
        /// </summary>
        public Graphics.Image GetImage(string url)
        {
            Graphics.Image image;
            if (this.images.TryGetValue(url, out image))
                return image;
            // During a web request, MapPath resolves the url against the application; outside one,
            // the url is used as a file path as it stands.
            string path = HttpContext.Current == null ? url : HttpContext.Current.Server.MapPath(url);
            image = File.Exists(path) ? new Graphics.Image(path) : null;
            // Null is cached too, so a missing file is not looked for again.
            this.images[url] = image;
            return image;
        }

        public void Dispose()
        {
            foreach (Graphics.Image image in this.images.Values)
                if (image != null)
                    image.Dispose();
            this.images.Clear();
        }
    }
}
