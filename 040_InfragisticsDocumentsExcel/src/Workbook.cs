/*
 * Holds the workbook object model. A workbook owns its worksheet, style and named-reference
 * collections, and each collection is built with a back reference to it. Worksheets are kept in
 * insertion order and found by index or by a case-insensitive name. The style collection starts
 * with a copy of the built-in Normal style bound to its workbook, and any style added later is
 * rebound to that workbook. Named references are stored as plain name and formula text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// How cell and region addresses are written: "B3" or "R3C2".
	/// </summary>
	public enum CellReferenceMode
	{
		A1,
		R1C1
	}

	/// <summary>
	/// A workbook: its worksheets, styles and named references.
	/// </summary>
	public class Workbook
	{
		public Workbook()
		{
			// The three collections are made once here and never replaced, since their setters are
			// private.
			this.Worksheets = new WorksheetCollection( this );
			// Creating the style collection also adds the Normal style, so every new workbook
			// starts with one style.
			this.Styles = new WorkbookStyleCollection( this );
			this.NamedReferences = new NamedReferenceCollection( this );
		}

		public CellReferenceMode CellReferenceMode { get; set; }

		public WorksheetCollection Worksheets { get; private set; }

		public WorkbookStyleCollection Styles { get; private set; }

		public NamedReferenceCollection NamedReferences { get; private set; }
	}

	/// <summary>
	/// The worksheets of a workbook, by index or name.
	/// </summary>
	public sealed class WorksheetCollection : IEnumerable<Worksheet>
	{
		private readonly Workbook _workbook;
		private readonly List<Worksheet> _worksheets = new List<Worksheet>();

		internal WorksheetCollection( Workbook workbook )
		{
			_workbook = workbook;
		}

		public Worksheet Add( string name )
		{
			Infragistics.Documents.Core.Utilities.VerifyNotNull( name, "name" );
			// The name lookup ignores case, so adding "Sheet1" after "SHEET1" throws instead of
			// making a second sheet.
			if ( this[name] != null )
				throw new ArgumentException( Utilities.GetString( "LE_ArgumentException_WorksheetNameAlreadyExists", name ), "name" );

			Worksheet worksheet = new Worksheet( _workbook, name );
			_worksheets.Add( worksheet );
			return worksheet;
		}

		public int Count
		{
			get { return _worksheets.Count; }
		}

		public Worksheet this[int index]
		{
			// An out-of-range index throws from the underlying list.
			get { return _worksheets[index]; }
		}

		public Worksheet this[string name]
		{
			// Returns null when no sheet has the name; the ordinal comparison keeps the result the
			// same under any culture.
			get { return _worksheets.FirstOrDefault( w => string.Equals( w.Name, name, StringComparison.OrdinalIgnoreCase ) ); }
		}

		public IEnumerator<Worksheet> GetEnumerator()
		{
			return _worksheets.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}

	/// <summary>
	/// A name for a formula (usually a cell or region) in a workbook.
	/// </summary>
	public sealed class NamedReference
	{
		internal NamedReference( Workbook workbook, string name, string formula )
		{
			this.Workbook = workbook;
			this.Name = name;
			this.Formula = formula;
		}

		public Workbook Workbook { get; private set; }

		public string Name { get; private set; }

		public string Formula { get; set; }

		public override string ToString()
		{
			return this.Name;
		}
	}

	public sealed class NamedReferenceCollection : IEnumerable<NamedReference>
	{
		private readonly Workbook _workbook;
		private readonly List<NamedReference> _references = new List<NamedReference>();

		internal NamedReferenceCollection( Workbook workbook )
		{
			_workbook = workbook;
		}

		public NamedReference Add( string name, string formula )
		{
			// Names are not checked, so a null or repeated name is stored as a new entry.
			NamedReference reference = new NamedReference( _workbook, name, formula );
			_references.Add( reference );
			return reference;
		}

		public int Count
		{
			get { return _references.Count; }
		}

		public IEnumerator<NamedReference> GetEnumerator()
		{
			return _references.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}

	/// <summary>
	/// The built-in cell styles a workbook knows.
	/// </summary>
	public enum BuiltInStyleType
	{
		Normal,
		Hyperlink,
		FollowedHyperlink
	}

	/// <summary>
	/// A named cell style of a workbook.
	/// </summary>
	public partial class WorkbookStyle
	{
		internal WorkbookStyle( Workbook workbook, string name )
		{
			this.Workbook = workbook;
			this.Name = name;
		}

		/// <summary>
		/// Settable within the assembly so the style collection can bind a style to its workbook
		/// when the style is added.
		/// </summary>
		public Workbook Workbook { get; internal set; }

		public string Name { get; private set; }
	}

	/// <summary>
	/// One of the built-in cell styles.
	/// </summary>
	public sealed class WorkbookBuiltInStyle : WorkbookStyle
	{
		internal WorkbookBuiltInStyle( Workbook workbook, BuiltInStyleType type, string name )
			: base( workbook, name )
		{
			this.Type = type;
		}

		public BuiltInStyleType Type { get; private set; }

		internal WorkbookBuiltInStyle Clone( Workbook workbook )
		{
			// Copies the type and name onto a new style bound to the given workbook and leaves the
			// shared preset untouched.
			return new WorkbookBuiltInStyle( workbook, this.Type, this.Name );
		}
	}

	/// <summary>
	/// The styles of a workbook; it starts with the Normal style.
	/// </summary>
	public sealed class WorkbookStyleCollection : IEnumerable<WorkbookStyle>
	{
		/// <summary>
		/// Shared presets with no workbook. The collection adds a clone, because Add sets Workbook
		/// on the style it receives, and adding a shared preset directly would rebind it for every
		/// workbook.
		/// </summary>
		internal static readonly WorkbookBuiltInStyle[] PresetCellStyles =
		{
			new WorkbookBuiltInStyle( null, BuiltInStyleType.Normal, "Normal" ),
			new WorkbookBuiltInStyle( null, BuiltInStyleType.Hyperlink, "Hyperlink" ),
			new WorkbookBuiltInStyle( null, BuiltInStyleType.FollowedHyperlink, "Followed Hyperlink" )
		};

		private readonly Workbook _workbook;
		private readonly List<WorkbookStyle> _styles = new List<WorkbookStyle>();

		internal WorkbookStyleCollection( Workbook workbook )
		{
			_workbook = workbook;
			// Index 0 is the Normal preset; its clone becomes both the first entry and
			// NormalStyle.
			this.NormalStyle = this.Add( PresetCellStyles[0].Clone( workbook ) );
		}

		public WorkbookStyle NormalStyle { get; private set; }

		public int Count
		{
			get { return _styles.Count; }
		}

		internal WorkbookStyle Add( WorkbookStyle style )
		{
			// The style is rebound to this workbook, whatever workbook it held before.
			style.Workbook = _workbook;
			_styles.Add( style );
			return style;
		}

		public WorkbookStyle GetBuiltInStyle( BuiltInStyleType type )
		{
			// Returns the first built-in style of that type, or null. A new collection holds only
			// Normal, so asking for Hyperlink gives null until one is added.
			return _styles.OfType<WorkbookBuiltInStyle>().FirstOrDefault( s => s.Type == type );
		}

		public IEnumerator<WorkbookStyle> GetEnumerator()
		{
			return _styles.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}

	/// <summary>
	/// The format of a cell; here its style.
	/// </summary>
	public sealed class WorksheetCellFormat
	{
		public WorkbookStyle Style { get; set; }
	}
}
