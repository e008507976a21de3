/*
 * Tests the year-to-date dynamic filter, whose range runs from the first day of the current year
 * to the start of tomorrow, with the end excluded. It also tests when sheet-protection round-trip
 * data writes its strict protection element. A strict document gets it even with a legacy password
 * alone. A transitional document gets it when hash settings are present, but not for a legacy
 * password alone.
 */
using System;
using Infragistics.Documents.Excel;
using Infragistics.Documents.Excel.Filtering;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel;
using Xunit;

namespace Tests
{
    public class ExcelFilteringAndProtectionTests
    {
        [Fact]
        public void YearToDateFilterRunsFromNewYearUpToTomorrow()
        {
            var column = new WorksheetTableColumn("Date");
            var filter = new YearToDateFilter(column);
            DateTime today = DateTime.Today;

            Assert.Equal(new DateTime(today.Year, 1, 1), filter.Start);
            Assert.Equal(today.AddDays(1), filter.End);
            // Late today still passes, while the day before New Year and the end itself fail, so
            // the range is half-open.
            Assert.True(filter.MeetsCriteria(today.AddHours(23)));
            Assert.False(filter.MeetsCriteria(new DateTime(today.Year, 1, 1).AddDays(-1)));
            Assert.False(filter.MeetsCriteria(today.AddDays(1)));
            Assert.Equal(ST_DynamicFilterType.yearToDate, filter.Type2007);

            Assert.True(filter.HasSameData(new YearToDateFilter(column)));
            // A filter built again from the same column has the same data, but one with a later
            // end does not.
            Assert.False(filter.HasSameData(new YearToDateFilter(column, filter.Start, filter.End.AddDays(1))));
        }

        [Fact]
        public void StrictSheetProtectionIsSavedForStrictDocumentsOrHashedPasswords()
        {
            // The two part managers differ only in the document's conformance class, which the
            // protection check reads.
            var transitional = new XmlPartManagerBase(new DocumentManager { Conformance = ST_ConformanceClass.Transitional });
            var strict = new XmlPartManagerBase(new DocumentManager { Conformance = ST_ConformanceClass.Strict });

            var legacyPasswordOnly = new Excel2007SheetProtectionRoundTripData { password = new ST_UnsignedShortHex(0xCC1A) };
            Assert.False(legacyPasswordOnly.ShouldSaveStrictSheetProtectionElement(transitional));
            Assert.True(legacyPasswordOnly.ShouldSaveStrictSheetProtectionElement(strict));

            var hashed = new Excel2007SheetProtectionRoundTripData { algorithmName = "SHA-512", spinCount = 100000 };
            Assert.True(hashed.ShouldSaveStrictSheetProtectionElement(transitional));
        }
    }
}
