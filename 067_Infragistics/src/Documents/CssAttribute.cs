/*
 * Holds one parsed CSS entry as a read-only record: either a normal declaration with keyword,
 * value, importance and whether the keyword is recognized, or a comment whose text is kept in
 * Value. Index keeps the entry's position, and Type tells the two kinds apart.
 */
using System;

namespace Infragistics.Documents
{
    /// <summary>
    /// Represents css attribute (name - value pair).
    /// </summary>    
    internal class CssAttribute
    {
        private string keyword;
        private string val;
        private AttributeType type;
        private int index;
        private bool knownKeyword;
        private bool important;

        public CssAttribute(string keyword, string val, int index,  bool important, bool known)
        {
            this.keyword = keyword;
            this.val = val;
            this.index = index;
            this.type = AttributeType.Normal;
            this.knownKeyword = known;
            this.important = important;
        }

        /// <summary>
        /// Comment entries leave Keyword null and KnownKeyword and Important false; only Value,
        /// Index and Type are set.
        /// </summary>
        public CssAttribute(string comment, int index)
        {
            this.val = comment;
            this.index = index;
            this.type = AttributeType.Comment;
        }
                
        public string Keyword
        {
            get { return this.keyword; }
        }
                
        public string Value
        {
            get { return this.val; }
        }
                
        public int Index
        {
            get { return this.index; }
        }
                
        public AttributeType Type
        {
            get { return this.type; }
        }
                
        public bool KnownKeyword
        {
            get { return this.knownKeyword; }
        }
                
        public bool Important
        {
            get { return this.important; }
        }
    }
}
