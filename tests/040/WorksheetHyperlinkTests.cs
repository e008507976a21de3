/*
 * Exercises worksheet hyperlinks and the resize context kept for rows and columns. The hyperlink
 * tests add a link to a sheet's Hyperlinks collection and then read what adding did to the source
 * cells: the text written as their value, the Hyperlink cell style applied and taken off again,
 * addresses given in A1 or R1C1 form, and arguments refused across workbooks. The resize tests
 * create a context before a change and compare original and current extents after it. They also
 * check where shapes anchor when rows above them grow or are hidden.
 */
using System;
using Infragistics.Documents.Excel;
using Xunit;

namespace Tests
{
    public class WorksheetHyperlinkTests
    {
        [Fact]
        public void HyperlinkFromACellWritesTheTargetAddressWithTheHyperlinkStyle()
        {
            var workbook = new Workbook();
            Worksheet sheet = workbook.Worksheets.Add("Sheet1");
            WorksheetCell cell = sheet.Rows[2].Cells[1];

            // No display text is given, so the test expects the cell to show the target string
            // itself.
            var hyperlink = new WorksheetHyperlink(cell, "http://localhost/docs");
            sheet.Hyperlinks.Add(hyperlink);

            Assert.Equal("http://localhost/docs", cell.Value);
            Assert.Equal("Hyperlink", cell.CellFormat.Style.Name);
            // Row and cell indexes are zero-based, so row 2, cell 1 is B3 in A1 mode and R3C2 once
            // the workbook switches to R1C1; the address is therefore formed from the current mode
            // each time it is read.
            Assert.Equal("B3", hyperlink.SourceAddress);
            workbook.CellReferenceMode = CellReferenceMode.R1C1;
            Assert.Equal("R3C2", hyperlink.SourceAddress);

            // Removing the link puts the cell back on the workbook's normal style and detaches the
            // link from its sheet.
            sheet.Hyperlinks.Remove(hyperlink);
            Assert.Same(workbook.Styles.NormalStyle, cell.CellFormat.Style);
            Assert.Null(hyperlink.Worksheet);
        }

        [Fact]
        public void HyperlinkFromARegionAddressToACellRegionOrNameShowsItsDisplayText()
        {
            var workbook = new Workbook();
            Worksheet sheet = workbook.Worksheets.Add("Sheet1");
            Worksheet other = workbook.Worksheets.Add("Other Sheet");

            // For a region source, only the top-left cell B2 receives the display text, and C2
            // stays empty. Cells inside B2:C3, such as C3, take the Hyperlink style. SourceCell
            // stays null because the source is not a single cell.
            var hyperlink = new WorksheetHyperlink("B2:C3", other.Rows[4].Cells[0], "Go");
            sheet.Hyperlinks.Add(hyperlink);

            Assert.Equal("Go", sheet.Rows[1].Cells[1].Value);
            Assert.Null(sheet.Rows[1].Cells[2].Value);
            Assert.Equal("Hyperlink", sheet.Rows[2].Cells[2].CellFormat.Style.Name);
            Assert.Null(hyperlink.SourceCell);
            // The sheet name contains a space, so it is quoted in the target address;
            // Rows[4].Cells[0] is A5.
            Assert.Equal("'Other Sheet'!A5", hyperlink.TargetAddress);

            // The region string is read as R1C1 notation and reported in the workbook's current A1
            // notation: rows 1 to 2 and columns 1 to 3 become A1:C2.
            hyperlink.Target = other.GetRegion("R1C1:R2C3");
            Assert.Equal("'Other Sheet'!A1:C2", hyperlink.TargetAddress);
            // A named reference target is addressed by its name alone, not by the cells it refers
            // to.
            hyperlink.TargetNamedReference = workbook.NamedReferences.Add("Totals", "=Sheet1!$A$1");
            Assert.Equal("Totals", hyperlink.TargetAddress);

            // Changing the display text of a link already on the sheet rewrites the source cell's
            // value at once.
            hyperlink.DisplayText = "Totals";
            Assert.Equal("Totals", sheet.Rows[1].Cells[1].Value);
        }

        [Fact]
        public void TargetsFromAnotherWorkbookTooLongTextAndForeignSourcesAreRefused()
        {
            Worksheet sheet = new Workbook().Worksheets.Add("Sheet1");
            Worksheet foreign = new Workbook().Worksheets.Add("Sheet1");
            WorksheetCell cell = sheet.Rows[0].Cells[0];

            // The refused cases are a target cell in another workbook, a 2085-character third
            // string argument, an int as target, and adding a link whose source cell belongs to
            // another workbook's sheet.
            Assert.Throws<ArgumentException>(() => new WorksheetHyperlink(cell, foreign.Rows[0].Cells[0]));
            Assert.Throws<ArgumentException>(() => new WorksheetHyperlink("A1", "x", new string('a', 2085)));
            Assert.Throws<ArgumentException>(() => new WorksheetHyperlink("A1", 42));
            Assert.Throws<ArgumentException>(() => sheet.Hyperlinks.Add(new WorksheetHyperlink(foreign.Rows[0].Cells[0], "x")));

            var hyperlink = new WorksheetHyperlink(cell, "x");
            sheet.Hyperlinks.Add(hyperlink);
            // Once the link is on the sheet, a foreign target is refused with a message naming
            // another workbook, and an address that cannot be parsed is refused too.
            var ex = Assert.Throws<ArgumentException>(() => hyperlink.TargetCell = foreign.Rows[1].Cells[1]);
            Assert.Contains("another workbook", ex.Message);
            Assert.Throws<ArgumentException>(() => hyperlink.SourceAddress = "not an address");
        }

        [Fact]
        public void ALinkWhoseSourceTheSheetRefusesIsNotListed()
        {
            Worksheet sheet = new Workbook().Worksheets.Add("Sheet1");
            // The sheet refuses ZZZZ9 as a source, and a failed add leaves nothing half done: the
            // collection stays empty and the link has no worksheet.
            var hyperlink = new WorksheetHyperlink("ZZZZ9", "x");

            Assert.Throws<ArgumentException>(() => sheet.Hyperlinks.Add(hyperlink));
            Assert.Empty(sheet.Hyperlinks);
            Assert.Null(hyperlink.Worksheet);
        }

        [Fact]
        public void SettingTheAddressALinkHasLeavesItAttached()
        {
            var workbook = new Workbook();
            Worksheet sheet = workbook.Worksheets.Add("Sheet1");
            WorksheetCell cell = sheet.Rows[1].Cells[1];
            var hyperlink = new WorksheetHyperlink(cell, "http://localhost/docs");
            sheet.Hyperlinks.Add(hyperlink);

            // Assigning the address the link already has must not drop it from the sheet. It stays
            // at B2 and keeps its cell, and Remove still finds it and restores the normal style.
            hyperlink.SourceAddress = hyperlink.SourceAddress;

            Assert.Equal("B2", hyperlink.SourceAddress);
            Assert.Equal(1, hyperlink.SourceCell.RowIndex);
            Assert.True(sheet.Hyperlinks.Remove(hyperlink));
            Assert.Same(workbook.Styles.NormalStyle, cell.CellFormat.Style);
        }

        [Fact]
        public void ALinkFromACellMovedToAnotherOneCellRegionReportsTheNewCell()
        {
            Worksheet sheet = new Workbook().Worksheets.Add("Sheet1");
            var hyperlink = new WorksheetHyperlink(sheet.Rows[1].Cells[1], "http://localhost/docs");
            sheet.Hyperlinks.Add(hyperlink);

            // Moving the source to a one-cell region makes SourceCell report that cell: D5 is row
            // index 4, cell index 3.
            hyperlink.SourceRegion = sheet.GetRegion("D5");

            Assert.Same(sheet.Rows[4].Cells[3], hyperlink.SourceCell);
            Assert.Equal("D5", hyperlink.SourceAddress);
        }
    }

    /// <summary>
    /// Each context is created before the change it records and is closed before the next one is
    /// created.
    /// </summary>
    public class WorksheetElementResizeContextTests
    {
        [Fact]
        public void ContextKeepsTheOriginalRowHeightsAndColumnWidthsThroughAResize()
        {
            Worksheet sheet = new Workbook().Worksheets.Add("Sheet1");

            // The default row height reads 300 in native units. Rows 0 to 4 therefore originally
            // total 5 × 300 = 1500, even after row 2 grows to 900.
            var context = WorksheetElementResizeContext.Create(sheet.Rows[2]);
            sheet.Rows[2].Height = 900;
            Assert.Equal(300, context.GetOriginalNativeExtent(2));
            Assert.Equal(900, context.GetCurrentNativeExtent(2));
            Assert.Equal(1500, context.GetOriginalNativeExtent(0, 4));
            context.Close();

            // Hiding the column makes its current extent 0, while the context keeps the original
            // width 4096 and the not-hidden state; 4096 native units convert to 1680 twips.
            sheet.Columns[1].Width = 4096;
            context = WorksheetElementResizeContext.Create(sheet.Columns[1]);
            sheet.Columns[1].Hidden = true;
            Assert.Equal(0, context.GetCurrentNativeExtent(1));
            Assert.Equal(4096, context.GetOriginalNativeExtent(1));
            Assert.False(context.GetOriginalHiddenState(1));
            Assert.Equal(1680, context.ConvertNativeExtentToTwips(4096));
            context.Close();

            sheet.Rows[6].Hidden = true;
            // The multi-row context records rows 5 to 7 before they are hidden. Row 6 was already
            // hidden, so their original extent is 600, the two visible rows of 300 each, and all
            // three now measure 0.
            context = WorksheetElementResizeContext.CreateForMultiRowsVisibilityChange(sheet, 5, 7, true, false);
            sheet.Rows[5].Hidden = true;
            sheet.Rows[7].Hidden = true;
            Assert.True(context.GetOriginalHiddenState(6));
            Assert.False(context.GetOriginalHiddenState(7));
            Assert.Equal(600, context.GetOriginalNativeExtent(5, 7));
            Assert.Equal(0, context.GetCurrentNativeExtent(5, 7));
            context.Close();
        }

        [Fact]
        public void AShapeThatNeitherMovesNorSizesKeepsItsPlaceWhenARowAboveGrows()
        {
            Worksheet sheet = new Workbook().Worksheets.Add("Sheet1");
            // Both shapes span rows 4 to 6; only the first is set not to move or size with cells.
            var fixedShape = new WorksheetShape(sheet.Rows[4].Cells[0], sheet.Rows[6].Cells[2]) { PositioningMode = ShapePositioningMode.DontMoveOrSizeWithCells };
            var movingShape = new WorksheetShape(sheet.Rows[4].Cells[0], sheet.Rows[6].Cells[2]);
            sheet.Shapes.Add(fixedShape);
            sheet.Shapes.Add(movingShape);

            // Row 1 grows from 300 to 600. The fixed shape keeps its place 1200 twips down, which
            // now falls at the start of row 3 (300 + 600 + 300), so it anchors on rows 3 to 5. The
            // moving shape stays on row 4.
            sheet.Rows[1].Height = 600;

            Assert.Equal(3, fixedShape.TopLeftCornerCell.RowIndex);
            Assert.Equal(5, fixedShape.BottomRightCornerCell.RowIndex);
            Assert.Equal(4, movingShape.TopLeftCornerCell.RowIndex);

            // Hiding the rows without a state of their own (0 and 2 above it) moves its anchor down to
            // the row that now stands 1200 twips from the top.
            sheet.DefaultRowHidden = true;
            // Row 9 has no state of its own and follows the sheet default, while row 1, given its
            // own height, keeps its own visible state.
            Assert.True(sheet.Rows[9].Hidden);
            Assert.False(sheet.Rows[1].Hidden);
            Assert.Equal(5, fixedShape.TopLeftCornerCell.RowIndex);
        }
    }
}
