using Infragistics.Olap.Core;

namespace Infragistics.Olap
{
	/// <summary>
	/// The initial settings of a flat data source.
	/// </summary>
	public class FlatDataSourceInitialSettings : InitialSettings
	{
		public FlatDataSourceInitialSettings()
			: base(new DataSourceBaseOptions())
		{
		}
	}
}
