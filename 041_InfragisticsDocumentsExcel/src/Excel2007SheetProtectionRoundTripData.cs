/*
 * Holds sheet protection settings as public fields: an optional hex password, hashing parameters
 * and one flag per protectable action, plus a single check based on document conformance and those
 * hash parameters.
 */
#region Using directives

using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

#endregion // Using directives

namespace Infragistics.Documents.Excel
{
	#region Excel2007SheetProtectionRoundTripData Class

	internal class Excel2007SheetProtectionRoundTripData
	{
		#region Member Variables

		/// <summary>
		/// Nullable so an absent password differs from a zero one; the check below does not look at
		/// this field.
		/// </summary>
		public ST_UnsignedShortHex? password;
		public string algorithmName;
		public string hashValue;
		public string saltValue;
		public uint? spinCount;

		public bool objects;
		public bool scenarios;
		public bool formatCells;
		public bool formatColumns;
		public bool formatRows;
		public bool insertColumns;
		public bool insertRows;
		public bool insertHyperlinks;
		public bool deleteColumns;
		public bool deleteRows;
		public bool selectLockedCells;
		public bool sort;
		public bool autoFilter;
		public bool pivotTables;
		public bool selectUnlockedCells;

		#endregion // Member Variables

		#region Methods
		#region Public Methods
		#region ShouldSaveStrictSheetProtectionElement
		
		public bool ShouldSaveStrictSheetProtectionElement(XmlPartManagerBase partManager)
		{
			// True under Strict conformance or when any hash setting is non-null; a non-Strict
			// document with only password set returns false.
			return partManager.DocumentManager.Conformance == ST_ConformanceClass.Strict || this.algorithmName != null || this.hashValue != null || this.saltValue != null || this.spinCount != null;
		} 
		#endregion // ShouldSaveStrictSheetProtectionElement
		#endregion // Public Methods
		#endregion // Methods
	} 
	#endregion Excel2007SheetProtectionRoundTripData Class
}
