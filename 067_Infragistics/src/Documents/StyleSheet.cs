/*
 * Resolves CSS selectors to computed CssStyle objects by merging class rules from three sources:
 * linked stylesheets, page classes and inline styles. GetStyleObject caches each result by the
 * selector's key, so later lookups for that key return the same instance without applying the
 * rules again. The three collections and the graphics cache are created on first access.
 * Collections must be filled before styles are resolved, because a cached style does not pick up
 * rules added afterwards. Disposing releases the graphics cache.
 */
namespace Infragistics.Documents
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    internal class StyleSheet : IDisposable
    {
        #region Member Variables

        private GraphicsCache graphicsCache;
        /// <summary>
        /// Cache of resolved styles keyed by CssSelector.Key; entries are never removed.
        /// </summary>
        private Dictionary<string, CssStyle> styles = new Dictionary<string, CssStyle>();
        private LinkedStyleCollection linkedClasses;
        private CssClassCollection pageClasses;
        private InlineStyleCollection inlineClasses;

        #endregion // Member Variables

        #region Constructor

        public StyleSheet()
        {

        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// A null or empty key returns null and caches nothing. Otherwise a miss builds the style
        /// once and stores it, so repeated calls with the same key share one object.
        /// </summary>
        public CssStyle GetStyleObject(CssSelector selector)
        {
            string key = selector.Key;
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            if (this.styles.ContainsKey(key))
            {
                return this.styles[key];
            }

            CssStyle newCssStyle = this.CreateStyleObject(selector);
            this.styles.Add(key, newCssStyle);

            return newCssStyle;
        }

        /// <summary>
        /// Inherited class names are applied before the selector's own class names. Within each
        /// group the sources run linked, page, inline. The flag passed to ApplyStyles is false for
        /// inherited names and true for the selector's own names. With no class names of either
        /// kind, the result is an empty CssStyle.
        /// </summary>
        private CssStyle CreateStyleObject(CssSelector selector)
        {
            CssStyle cssStyle = new CssStyle();


            if (selector.InheritedClassNames.Count > 0)
            {
                this.LinkedClasses.ApplyStyles(cssStyle, selector.InheritedClassNames, false);
                this.PageClasses.ApplyStyles(cssStyle, selector.InheritedClassNames, false);
                this.InlineClasses.ApplyStyles(cssStyle, selector.InheritedClassNames, false);
            }

            if (selector.ClassNames.Count > 0)
            {
                this.LinkedClasses.ApplyStyles(cssStyle, selector.ClassNames, true);
                this.PageClasses.ApplyStyles(cssStyle, selector.ClassNames, true);
                this.InlineClasses.ApplyStyles(cssStyle, selector.ClassNames, true);
            }

            return cssStyle;
        }

        #endregion // Methods

        #region Overrides

        /// <summary>
        /// Each collection's text goes on its own line, in the same linked, page, inline order.
        /// Reading the properties here creates any collection that does not exist yet.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.AppendLine(this.LinkedClasses.ToString());
            result.AppendLine(this.PageClasses.ToString());
            result.AppendLine(this.InlineClasses.ToString());
            return result.ToString();
        }

        #endregion // Overrides

        #region Properties

        public GraphicsCache GraphicsCache
        {
            get
            {
                if (this.graphicsCache == null)
                {
                    this.graphicsCache = new GraphicsCache(this);
                }
                return this.graphicsCache;
            }
        }

        public LinkedStyleCollection LinkedClasses
        {
            get
            {
                if (this.linkedClasses == null)
                {
                    this.linkedClasses = new LinkedStyleCollection();
                }
                return this.linkedClasses;
            }
        }

        public CssClassCollection PageClasses
        {
            get
            {
                if (this.pageClasses == null)
                {
                    this.pageClasses = new CssClassCollection();
                }
                return this.pageClasses;
            }
        }

        public InlineStyleCollection InlineClasses
        {
            get
            {
                if (this.inlineClasses == null)
                {
                    this.inlineClasses = new InlineStyleCollection();
                }
                return this.inlineClasses;
            }
        }

        #endregion // Properties

        #region IDisposable Implementation

        /// <summary>
        /// Goes through the GraphicsCache property, so a cache is created first if none existed and
        /// is then disposed. Clearing the field lets a later access build a fresh one.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.GraphicsCache.Dispose();
            this.graphicsCache = null;
        }

        #endregion // IDisposable Implementation
    }
}
