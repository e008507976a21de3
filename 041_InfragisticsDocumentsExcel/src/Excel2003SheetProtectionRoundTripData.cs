/*
 * Holds sheet protection values as plain public fields (two flags, a 16-bit password and raw
 * bytes) with no logic.
 */
#region Using directives





#endregion // Using directives

namespace Infragistics.Documents.Excel
{
	#region Excel2003SheetProtectionRoundTripData Class

	internal class Excel2003SheetProtectionRoundTripData
	{
		#region Member Variables

		public bool OBJPROTECTValue;
		public ushort PASSWORDValue;
		public bool SCENPROTECTValue;
		public byte[] FEATHEADRData;

		#endregion // Member Variables
	}

	#endregion Excel2003SheetProtectionRoundTripData Class
}
