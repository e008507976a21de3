namespace Infragistics.Olap
{
	/// <summary>
	/// An olap data source: it takes its <see cref="InitialSettings"/> and locks them once it
	/// initializes.
	/// </summary>
	public class OlapDataSource
	{
		private InitialSettings _initialSettings;

		public InitialSettings InitialSettings
		{
			get { return _initialSettings; }
			set
			{
				if (value != null)
				{
					value.VerifyDataSource();
					value.InitDataSource(this);
				}
				if (_initialSettings != null)
					_initialSettings.InitDataSource(null);
				_initialSettings = value;
			}
		}

		public bool IsInitializing { get; private set; }

		public bool IsInitialized { get; private set; }

		public void Initialize()
		{
			this.IsInitializing = true;
			this.IsInitialized = true;
			this.IsInitializing = false;
		}
	}
}

namespace Infragistics.Olap.Core
{
	/// <summary>
	/// The options a data source starts from: cube, measures, filters, columns and rows.
	/// </summary>
	internal class DataSourceBaseOptions
	{
		public string Cube { get; set; }
		public string Measures { get; set; }
		public string Filters { get; set; }
		public string Columns { get; set; }
		public string Rows { get; set; }
	}
}
