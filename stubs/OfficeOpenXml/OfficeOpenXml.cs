// Stand-in for the Office Open XML reader/writer types that 040 and 041 name (no part declares the
// Infragistics.Documents.OfficeOpenXml namespaces): the schema simple types they use and the part
// manager's document conformance, nothing of the reading or writing itself.

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>The conformance class of a document: transitional or strict.</summary>
	public enum ST_ConformanceClass
	{
		Transitional,
		Strict
	}

	/// <summary>An unsigned short written as four hex digits (the legacy sheet password hash).</summary>
	public struct ST_UnsignedShortHex
	{
		public ST_UnsignedShortHex( ushort value )
		{
			this.Value = value;
		}

		public ushort Value { get; private set; }

		public override string ToString()
		{
			return this.Value.ToString( "X4" );
		}
	}

	/// <summary>The document being read or written, with its conformance class.</summary>
	public class DocumentManager
	{
		public ST_ConformanceClass Conformance { get; set; }
	}
}

namespace Infragistics.Documents.OfficeOpenXml.Core.PartManagers
{
	/// <summary>Reads or writes one XML part of a document.</summary>
	public class XmlPartManagerBase
	{
		public XmlPartManagerBase( Infragistics.Documents.OfficeOpenXml.Core.DocumentManager documentManager )
		{
			this.DocumentManager = documentManager;
		}

		public Infragistics.Documents.OfficeOpenXml.Core.DocumentManager DocumentManager { get; private set; }
	}
}

namespace Infragistics.Documents.OfficeOpenXml.Excel
{
	/// <summary>The dynamic filter types of a worksheet's auto filter.</summary>
	public enum ST_DynamicFilterType
	{
		yearToDate
	}
}
