using System;
using System.Linq;
using Infragistics.Documents.Core;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// A hyperlink within a worksheet.
	/// </summary>
	public sealed class WorksheetHyperlink
	{
		#region Constants

		/// <summary>
		/// These limits are checked on construction and on set. In the cell and region constructors
		/// and the internal one, display text and tooltip are not checked.
		/// </summary>
		private const int MaxDisplayTextLength = 2084;
		private const int MaxTargetAddressLength = 256;
		private const int MaxToolTipLength = 256;

		#endregion Constants

		#region Fields

		private string _displayText;
		private bool _isSourceSpecifiedAsString;
		private readonly bool _isSealed;
		private string _sourceAddress;
		private WorksheetCell _sourceCell;
		private WorksheetRegion _sourceRegion;
		private object _target;
		private string _toolTip;
		private Worksheet _worksheet;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WorksheetHyperlink"/> class.
		/// </summary>
		/// <param name="sourceAddress">The source address of the hyperlink. This can be in A1 or R1C1 reference styles. <c>null</c> is not allowed.</param>
		/// <param name="target">The target of the hyperlink. Can be a <see cref="WorksheetCell"/>, <see cref="WorksheetRegion"/>, <see cref="NamedReference"/> or a string. <c>null</c> is not allowed.</param>
		/// <param name="displayText">Optional. The text displayed for the hyperlink or <c>null</c> to use the target address as the display text or <c>empty</c> to not have any text displayed. <b>Default value:</b> <c>null</c></param>
		/// <param name="toolTip">Optional. The text displayed as the hyperlink's ToolTip. <b>Default value:</b> <c>null</c></param>
		/// <exception cref="ArgumentNullException"><paramref name="sourceAddress"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="target"/> is null.</exception>
		/// <exception cref="ArgumentException"><paramref name="displayText"/> exceeds the 2,084 characters limit on the length of the <paramref name="displayText"/>.</exception>
		/// <exception cref="ArgumentException"><paramref name="target"/> is a <see cref="string"/> that exceeds the limit of 256 characters.</exception>
		/// <exception cref="ArgumentException"><paramref name="toolTip"/> exceeds the 256 characters limit on the length of the <paramref name="toolTip"/>.</exception>
		/// <remarks>
		/// <p class="note"><b>Note: </b> In Excel the display text cannot exceed 255 characters. When such text is displayed, the overflowing characters are just clipped and do no show.</p>
		/// </remarks>
		public WorksheetHyperlink( string sourceAddress,
			object target,
			string displayText = null,
			string toolTip = null )
		{
			Infragistics.Documents.Core.Utilities.VerifyNotNull( sourceAddress, "sourceAddress" );
			VerifyTarget( target, "target" );
			VerifyDisplayText( displayText, "displayText" );
			VerifyToolTipText( toolTip, "toolTip" );

			_displayText = displayText;
			_target = target;
			_toolTip = toolTip;

			// The display text and target are assigned first, because applying the source writes
			// display text or the target address into the source cell.
			this.SetSourceAddressCore( sourceAddress );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorksheetHyperlink"/> class.
		/// </summary>
		/// <param name="sourceCell">The source cell of the hyperlink. <c>null</c> is not allowed.</param>
		/// <param name="target">The target of the hyperlink. Can be a <see cref="WorksheetCell"/>, <see cref="WorksheetRegion"/>, <see cref="NamedReference"/> or a string. <c>null</c> is not allowed.</param>
		/// <param name="displayText">Optional. The text displayed for the hyperlink or <c>null</c> to use the target address as the display text. <b>Default value:</b> <c>null</c></param>
		/// <param name="toolTip">Optional. The text displayed as the hyperlink's ToolTip. <b>Default value:</b> <c>null</c></param>
		/// <exception cref="ArgumentNullException"><paramref name="sourceCell"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="target"/> is null.</exception>
		/// <exception cref="ArgumentException"><paramref name="displayText"/> exceeds the 2,084 characters limit on the length of the <paramref name="displayText"/>.</exception>
		/// <exception cref="ArgumentException"><paramref name="target"/> is a <see cref="string"/> that exceeds the limit of 256 characters.</exception>
		/// <exception cref="ArgumentException"><paramref name="toolTip"/> exceeds the 256 characters limit on the length of the <paramref name="toolTip"/>.</exception>
		/// <remarks>
		/// <p class="note"><b>Note: </b> In Excel the display text cannot exceed 255 characters. When such text is displayed, the overflowing characters are just clipped and do no show.</p>
		/// </remarks>
		public WorksheetHyperlink(
			WorksheetCell sourceCell,
			object target,
			string displayText = null,
			string toolTip = null )
		{
			Infragistics.Documents.Core.Utilities.VerifyNotNull( sourceCell, "sourceCell" );

			_displayText = displayText;
			_target = target;
			_toolTip = toolTip;

			// Verification comes after the source is set, so the cross-workbook check can use the
			// source's worksheet.
			this.SetSourceCellCore( sourceCell );

			VerifyTarget( target, "target" );
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="WorksheetHyperlink"/> class.
		/// </summary>
		/// <param name="sourceRegion">The source region of the hyperlink. <c>null</c> is not allowed.</param>
		/// <param name="target">The target of the hyperlink. Can be a <see cref="WorksheetCell"/>, <see cref="WorksheetRegion"/>, <see cref="NamedReference"/> or a string. <c>null</c> is not allowed.</param>
		/// <param name="displayText">Optional. The text displayed for the hyperlink or <c>null</c> to use the target address as the display text. <b>Default value:</b> <c>null</c></param>
		/// <param name="toolTip">Optional. The text displayed as the hyperlink's ToolTip. <b>Default value:</b> <c>null</c></param>
		/// <exception cref="ArgumentNullException"><paramref name="sourceRegion"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="target"/> is null.</exception>
		/// <exception cref="ArgumentException"><paramref name="displayText"/> exceeds the 2,084 characters limit on the length of the <paramref name="displayText"/>.</exception>
		/// <exception cref="ArgumentException"><paramref name="target"/> is a <see cref="string"/> that exceeds the limit of 256 characters.</exception>
		/// <exception cref="ArgumentException"><paramref name="toolTip"/> exceeds the 256 characters limit on the length of the <paramref name="toolTip"/>.</exception>
		/// <remarks>
		/// <p class="note"><b>Note: </b> In Excel the display text cannot exceed 255 characters. When such text is displayed, the overflowing characters are just clipped and do no show.</p>
		/// </remarks>
		public WorksheetHyperlink(
			WorksheetRegion sourceRegion,
			object target,
			string displayText = null,
			string toolTip = null )
		{
			Infragistics.Documents.Core.Utilities.VerifyNotNull( sourceRegion, "sourceRegion" );

			_displayText = displayText;
			_target = target;
			_toolTip = toolTip;

			this.SetSourceRegionCore( sourceRegion );

			VerifyTarget( target, "target" );
		}

		/// <summary>
		/// This internal constructor skips all verification and can create a sealed link that
		/// rejects later changes.
		/// </summary>
		internal WorksheetHyperlink( WorksheetCell sourceCell, string target, string displayText, bool isSealed )
		{
			_displayText = displayText;
			_isSealed = isSealed;
			_target = target;

			this.SetSourceCellCore( sourceCell );
		}

		#endregion Constructors

		#region Interface

		#region Methods

		public override string ToString()
		{
			if ( this.DisplayText != null )
			{
				return string.Format( "Hyperlink: {0} [{1}]", this.DisplayText, this.TargetAddress );
			}

			return string.Format( "Hyperlink: {0}", this.TargetAddress );
		}

		#endregion Methods

		#region Properties

		#region DisplayText

		/// <summary>
		/// Gets/sets the text that is displayed whenever the hyperlink is rendered.
		/// </summary>
		/// <exception cref="InvalidOperationException">The hiperlink is sealed and is not modifiable.</exception>
		/// <exception cref="ArgumentException"><paramref name="value"/> exceeds the 2,084 characters limit on the length of the <paramref name="value"/>.</exception>
		/// <remarks>
		/// <p class="note"><b>Note: </b> In Excel the display text cannot exceed 255 characters. When such text is displayed, the overflowing characters are just clipped and do no show.</p>
		/// </remarks>
		public string DisplayText
		{
			get
			{
				return _displayText;
			}

			set
			{
				this.VerifyIsMutable();

				// An unchanged value returns early, so the source cell is not rewritten.
				if ( this.DisplayText == value )
				{
					return;
				}

				VerifyDisplayText( value, "value" );
				_displayText = value;

				// Only the cell value is refreshed; the style is left as it is.
				ApplyToSourceRegion( true, false );
			}
		}

		#endregion DisplayText

		#region IsSealed

		/// <summary>
		/// Indicates whether the hyperlink object is not modifiable.
		/// </summary>
		public bool IsSealed
		{
			get
			{
				return _isSealed;
			}
		}

		#endregion IsSealed

		#region SourceAddress

		/// <summary>
		/// Gets/sets the source of the hyperlink. When the Workbook's CellReferenceMode is set
		/// to A1 (this is the default settings) then the the region will be in A1 reference mode
		/// i.e. "A3:B6". Otherwise it will be in R1C1 reference mode i.e. "R2C3:R5C4". Additionally,
		/// the source can be set to either one of the modes independent of the current mode.
		/// </summary>
		/// <exception cref="ArgumentNullException">value is null.</exception>
		/// <exception cref="ArgumentException">
		///		<para class="body">This Worksheet and the address belong to different workbooks.</para>
		///		<para class="body">In order to set this property this Hyperlink needs to have either <see cref="WorksheetHyperlinkCollection.Add"/> or
		///		<see cref="WorksheetHyperlinkCollection.Insert"/> callled.</para>
		/// </exception>
		public string SourceAddress
		{
			get
			{
				if ( _worksheet != null )
				{
					// The cached address is rebuilt from the live cell or region, so it follows
					// the worksheet's current reference mode and any moved cells.
					this.UpdateSourceCellFromRegion();

					if ( _sourceCell != null )
					{
						_sourceAddress = this.GetSourceAddress( _sourceCell );
					}
					else if ( _sourceRegion != null )
					{
						_sourceAddress = this.GetSourceAddress( _sourceRegion );
					}
				}

				return _sourceAddress;
			}

			set
			{
				this.VerifyIsMutable();

				// Setting the same address leaves an attached link as it was. An unattached link
				// goes back to string mode below and is resolved on the next SetWorksheet.
				if ( _worksheet != null && this.SourceAddress == value )
				{
					return;
				}

				this.SetSourceAddressCore( value );
			}
		}

		#endregion SourceAddress

		#region SourceCell

		/// <summary>
		/// Gets/sets the source of the hyperlink.
		/// </summary>
		/// <exception cref="ArgumentNullException">value is null.</exception>
		/// <exception cref="ArgumentException">
		///		<para class="body">This Worksheet and the value.Cell belong to different worksheets.</para>
		///		<para class="body">In order to set this property this Hyperlink needs to have either <see cref="WorksheetHyperlinkCollection.Add"/> or
		///		<see cref="WorksheetHyperlinkCollection.Insert"/> callled.</para>
		/// </exception>
		public WorksheetCell SourceCell
		{
			get
			{
				if ( _worksheet != null )
				{
					this.UpdateSourceCellFromRegion();
				}

				return _sourceCell;
			}

			set
			{
				this.VerifyIsMutable();

				if ( _sourceCell == value )
				{
					_isSourceSpecifiedAsString = false;
					return;
				}

				Infragistics.Documents.Core.Utilities.VerifyNotNull( value, "value" );

				// An unowned link accepts a cell from any worksheet; the collection's Insert
				// checks it later.
				if ( _worksheet != null && value.Worksheet != _worksheet )
				{
					throw new ArgumentException( Utilities.GetString( "LE_ArgumentException_SourceFromOtherWorksheetThanHyperlink" ), "value" );
				}

				this.SetSourceCellCore( value );
			}
		}

		#endregion SourceCell

		#region SourceRegion

		/// <summary>
		/// Gets/sets the region to which this hyperlink refers. If the source cell refers to a non-contiguous region, the return value is <c>null</c>.
		/// </summary>
		/// <exception cref="ArgumentNullException">value is null.</exception>
		/// <exception cref="ArgumentException">
		///		<para class="body">This Worksheet and the value.Cell belong to different worksheets.</para>
		///		<para class="body">In order to set this property this Hyperlink needs to have either <see cref="WorksheetHyperlinkCollection.Add"/> or
		///		<see cref="WorksheetHyperlinkCollection.Insert"/> callled.</para>
		/// </exception>
		public WorksheetRegion SourceRegion
		{
			get
			{
				return _sourceRegion;
			}

			set
			{
				this.VerifyIsMutable();

				if ( _sourceRegion == value )
				{
					_isSourceSpecifiedAsString = false;
					return;
				}

				Infragistics.Documents.Core.Utilities.VerifyNotNull( value, "value" );

				if ( _worksheet != null && value.Worksheet != _worksheet )
				{
					throw new ArgumentException( Utilities.GetString( "LE_ArgumentException_SourceFromOtherWorksheetThanHyperlink" ), "value" );
				}

				this.SetSourceRegionCore( value );
			}
		}

		#endregion SourceRegion

		#region Target

		/// <summary>
		/// Gets/sets the target of the hyperlink.
		/// </summary>
		/// <exception cref="InvalidOperationException">The hiperlink is sealed and is not modifiable.</exception>
		public object Target
		{
			get
			{
				return _target;
			}

			set
			{
				this.VerifyIsMutable();

				// Comparison is by reference, so an equal but different string goes through
				// verification again.
				if ( this.Target == value )
				{
					return;
				}

				VerifyTarget( value, "value" );
				_target = value;
			}
		}
		#endregion Target

		#region TargetAddress

		/// <summary>
		/// Gets/sets the target of this hyperlink as a string.
		/// </summary>
		/// <exception cref="ArgumentNullException">value is null.</exception>
		/// <exception cref="InvalidOperationException">The hiperlink is sealed and is not modifiable.</exception>
		public string TargetAddress
		{
			get
			{
				var s = this.Target as string;
				if ( s != null )
				{
					return s;
				}

				var cell = this.Target as WorksheetCell;
				if ( cell != null )
				{
					return cell.ToString( CellReferenceMode.A1, true, true, true );
				}

				var region = this.Target as WorksheetRegion;
				if ( region != null )
				{
					return region.ToString( CellReferenceMode.A1, true, true, true );
				}

				var namedReference = this.Target as NamedReference;
				if ( namedReference != null )
				{
					return namedReference.ToString();
				}

				return null;
			}

			set
			{
				this.Target = value;
			}
		}

		#endregion TargetAddress

		#region TargetCell

		/// <summary>
		/// Gets/sets the hyperlink's target if it is a cell.
		/// </summary>
		/// <exception cref="InvalidOperationException">The hiperlink is sealed and is not modifiable.</exception>
		public WorksheetCell TargetCell
		{
			get
			{
				return this.Target as WorksheetCell;
			}

			set
			{
				this.Target = value;
			}
		}

		#endregion TargetCell

		#region TargetNamedReference

		/// <summary>
		/// Gets/sets the hyperlink's target if it is a named reference.
		/// </summary>
		/// <exception cref="InvalidOperationException">The hiperlink is sealed and is not modifiable.</exception>
		public NamedReference TargetNamedReference
		{
			get
			{
				return this.Target as NamedReference;
			}

			set
			{
				this.Target = value;
			}
		}

		#endregion TargetNamedReference

		#region TargetRegion

		/// <summary>
		/// Gets/sets the hyperlink's target if it is a region.
		/// </summary>
		/// <exception cref="InvalidOperationException">The hiperlink is sealed and is not modifiable.</exception>
		public WorksheetRegion TargetRegion
		{
			get
			{
				return this.Target as WorksheetRegion;
			}

			set
			{
				this.Target = value;
			}
		}

		#endregion TargetRegion

		#region ToolTip

		/// <summary>
		/// Gets/sets a text that is render as a tooltip when the mouse hovers over the hyperlink.
		/// </summary>
		/// <exception cref="InvalidOperationException"> The hiperlink is sealed and is not modifiable.</exception>
		/// <exception cref="ArgumentException"> <paramref name="value"/> exceeds the 256 characters limit on the length of the <paramref name="value"/>.</exception>
		public string ToolTip
		{
			get
			{
				return _toolTip;
			}

			set
			{
				this.VerifyIsMutable();

				// There is no equality short-circuit, and the tooltip does not touch the sheet.
				VerifyToolTipText( value, "value" );
				_toolTip = value;
			}
		}

		#endregion ToolTip

		#region Worksheet

		/// <summary>
		/// Gets the worksheet object that the hyperlink belongs to.
		/// </summary>
		public Worksheet Worksheet
		{
			get
			{
				return _worksheet;
			}
		}

		#endregion Worksheet

		#endregion Properties

		#endregion Interface

		#region Internal Interface

		#region Methods

		internal static void ApplyHyperlinkStyleToRegion( WorksheetRegion region )
		{
			var worksheet = region.Worksheet;
			if ( worksheet.Workbook == null )
			{
				return;
			}

			var workbookStyles = worksheet.Workbook.Styles;

			var hyperlinkStyle = workbookStyles.GetBuiltInStyle( BuiltInStyleType.Hyperlink );
			if ( hyperlinkStyle == null )
			{
				// If the workbook has no hyperlink style yet, a preset copy is added so the cells
				// can share one style object.
				hyperlinkStyle = workbookStyles.Add( WorkbookStyleCollection.PresetCellStyles.First( s => s.Type == BuiltInStyleType.Hyperlink ).Clone( worksheet.Workbook ) );
			}

			for ( var i = region.FirstRow; i <= region.LastRow; i++ )
			{
				var row = worksheet.Rows[i];
				for ( var j = region.FirstColumnInternal; j <= region.LastColumnInternal; j++ )
				{
					row.GetCellFormatInternal( j ).Style = hyperlinkStyle;
				}
			}
		}

		internal void SetWorksheet( Worksheet value, bool changeStyle = true )
		{
			// The style is stripped only when detaching, and only if the link was attached,
			// because RemoveStyleFromSourceRange reads _worksheet.
			if ( changeStyle && value == null && _worksheet != null )
			{
				this.RemoveStyleFromSourceRange();
			}

			if ( _isSourceSpecifiedAsString )
			{
				if ( value == null )
				{
					_sourceCell = null;
					_sourceRegion = null;
				}
				else
				{
					// A string source is resolved against the new worksheet before _worksheet is
					// set, so the region and cell follow the owner.
					_sourceRegion = value.GetRegion( _sourceAddress );
					this.UpdateSourceCellFromRegion();
				}
			}

			// Attaching rewrites the cell value and, unless suppressed, applies the hyperlink
			// style to the whole source region.
			_worksheet = value;
			ApplyToSourceRegion( true, changeStyle );
		}

		#endregion Methods

		#region Properties

		#region IsVisited

		internal bool IsVisited { get; set; }

		#endregion IsVisited

		#endregion Properties

		#endregion Internal Interface

		#region Private Interface

		#region Methods

		private void ApplyToSourceRegion( bool applyCellValue = true, bool applyFormat = true )
		{
			// the worksheet can be null only at construction time
			if ( _worksheet == null )
			{
				return;
			}

			// apply the cell data
			if ( applyCellValue )
			{
				var sourceRow = _sourceRegion.TopRow;
				var sourceColumn = _sourceRegion.FirstColumnInternal;
				var cellValue = sourceRow.GetCellValueRaw( sourceColumn );

				// An empty cell always gets the text. A cell that already holds a string is
				// overwritten only when display text is set, so a computed or non-string value is
				// kept.
				if ( Utilities.IsNullResolved( cellValue ) || ( this.DisplayText != null && WorksheetCellBlock.IsStringValue( cellValue ) ) )
				{
					// With no display text, the target address is shown instead.
					sourceRow.SetCellValue( sourceColumn, this.DisplayText ?? this.TargetAddress );
				}
			}

			// apply the format
			if ( applyFormat )
			{
				ApplyHyperlinkStyleToRegion( _sourceRegion );
			}
		}

		private CellReferenceMode CellReferenceMode
		{
			get
			{
				return _worksheet != null ? _worksheet.CellReferenceMode : CellReferenceMode.A1;
			}
		}

		private string GetSourceAddress( WorksheetCell cell )
		{
			if ( this.CellReferenceMode == CellReferenceMode.A1 )
			{
				// A1 addresses include $ markers, and R1C1 addresses are written in relative form.
				// The result always follows the owning worksheet's mode.
				return cell.ToString( CellReferenceMode.A1, false, true, true );
			}

			return cell.ToString( CellReferenceMode.R1C1, false, false, false );
		}

		private string GetSourceAddress( WorksheetRegion region )
		{
			if ( this.CellReferenceMode == CellReferenceMode.A1 )
			{
				return region.ToString( CellReferenceMode.A1, false, true, true );
			}

			return region.ToString( CellReferenceMode.R1C1, false, false, false );
		}

		private void RemoveStyleFromSourceRange()
		{
			// This does nothing when the region has no worksheet or the worksheet has no workbook.
			// Cells go back to the Normal style rather than their earlier style.
			if ( _sourceRegion.Worksheet == null || _worksheet.Workbook == null )
			{
				return;
			}
			var workbookStyles = _worksheet.Workbook.Styles;
			var normalStyle = workbookStyles.NormalStyle;

			for ( var i = _sourceRegion.FirstRow; i <= _sourceRegion.LastRow; i++ )
			{
				var row = _worksheet.Rows[i];
				for ( var j = _sourceRegion.FirstColumnInternal; j <= _sourceRegion.LastColumnInternal; j++ )
				{
					row.GetCellFormatInternal( j ).Style = normalStyle;
				}
			}
		}

		private void SetSourceAddressCore( string value )
		{
			if ( _worksheet == null )
			{
				// While unattached, the address stays a raw string. It is parsed only when
				// SetWorksheet supplies a worksheet.
				_sourceAddress = value;
				_sourceCell = null;
				_sourceRegion = null;
			}
			else
			{
				this.RemoveStyleFromSourceRange();

				var region = _worksheet.GetRegion( value );

				_sourceAddress = value;
				_sourceRegion = region;

				// Only a single-cell region gets a SourceCell; a multi-cell source has a null
				// cell.
				_sourceCell = _sourceRegion.IsSingleCell
					? _sourceRegion.TopRow.Cells[_sourceRegion.FirstColumn]
					: null;
			}

			_isSourceSpecifiedAsString = true;
			ApplyToSourceRegion( true );
		}

		private void SetSourceCellCore( WorksheetCell value )
		{
			if ( _worksheet != null )
			{
				this.RemoveStyleFromSourceRange();
			}

			_sourceCell = value;
			_sourceAddress = this.GetSourceAddress( _sourceCell );
			_sourceRegion = _sourceCell.GetCachedRegion();

			_isSourceSpecifiedAsString = false;
			ApplyToSourceRegion( true );
		}

		private void SetSourceRegionCore( WorksheetRegion value )
		{
			if ( _worksheet != null )
			{
				this.RemoveStyleFromSourceRange();
			}

			_sourceRegion = value;
			_sourceAddress = this.GetSourceAddress( _sourceRegion );
			_sourceCell = null;

			this.UpdateSourceCellFromRegion();

			_isSourceSpecifiedAsString = false;
			ApplyToSourceRegion( true );
		}

		private void UpdateSourceCellFromRegion()
		{
			if ( _sourceRegion.IsSingleCell )
			{
				// An existing cell is kept, so a cell set directly is not replaced by an
				// equivalent lookup.
				if ( _sourceCell == null )
				{
					_sourceCell = _sourceRegion.TopRow.Cells[_sourceRegion.FirstColumn];
				}
			}
			else
			{
				_sourceCell = null;
			}
		}

		private void VerifyDisplayText( string displayText, string paramName )
		{
			if ( displayText != null &&
				displayText.Length > MaxDisplayTextLength )
			{
				throw new ArgumentException( Utilities.GetString( "LE_ArgumentException_DisplayTextTooLongS" ), paramName );
			}
		}

		private void VerifyIsMutable()
		{
			if ( _isSealed )
			{
				throw new InvalidOperationException( Utilities.GetString( "LE_InvalidOperationException_HyperlinkSealed" ) );
			}
		}

		private void VerifyTarget( object target, string paramName )
		{
			Infragistics.Documents.Core.Utilities.VerifyNotNull( target, paramName );

			var targetCell = target as WorksheetCell;
			var targetRegion = target as WorksheetRegion;
			var targetNamedRef = target as NamedReference;
			var targetAddress = target as string;

			if ( targetAddress != null )
			{
				if ( targetAddress.Length > MaxTargetAddressLength )
					throw new ArgumentException( Utilities.GetString( "LE_ArgumentException_TargetTooLong" ), paramName );
			}
			else if ( targetCell == null && targetRegion == null && targetNamedRef == null )
			{
				throw new ArgumentException( Utilities.GetString( "LE_ArgumentException_InvalidTarget" ), paramName );
			}

			// verify that the target is from the same file as the hyperlink
			var worksheet = _worksheet;

			// For an unattached link the source's worksheet is used, so the same-workbook rule
			// also applies before Insert.
			if ( worksheet == null )
			{
				if ( _sourceCell != null )
				{
					worksheet = _sourceCell.Worksheet;
				}
				else if ( _sourceRegion != null )
				{
					worksheet = _sourceRegion.Worksheet;
				}
			}

			if ( worksheet != null )
			{
				// verify that the target is from the same file as the hyperlink
				var isFromOtherFile = false;
				if ( targetNamedRef != null )
				{
					isFromOtherFile = targetNamedRef.Workbook != worksheet.Workbook;
				}
				else if ( targetCell != null )
				{
					// A cell or region with no worksheet is accepted, since its workbook cannot be
					// compared.
					isFromOtherFile = targetCell.Worksheet != null &&
						targetCell.Worksheet.Workbook != worksheet.Workbook;
				}
				else if ( targetRegion != null )
				{
					isFromOtherFile = targetRegion.Worksheet != null &&
						targetRegion.Worksheet.Workbook != worksheet.Workbook;
				}

				if ( isFromOtherFile )
				{
					throw new ArgumentException( Utilities.GetString( "LE_ArgumentException_HyperlinkTargetFromOtherWorkbook" ), paramName );
				}
			}
		}

		private void VerifyToolTipText( string toolTip, string paramName )
		{
			if ( toolTip != null && toolTip.Length > MaxToolTipLength )
			{
				throw new ArgumentException( Utilities.GetString( "LE_ArgumentException_ToolTipTooLong" ), paramName );
			}
		}

		#endregion Methods

		#endregion Private Interface
	}
}
