using System.ComponentModel;
using Infragistics.Olap.Core;

namespace Infragistics.Olap
{
	/// <summary>
	/// Provides initial settings for an <see cref="OlapDataSource"/>.
	/// </summary>
	public abstract class InitialSettings
	{
		private OlapDataSource dataSource;

		internal InitialSettings(DataSourceBaseOptions options)
		{
			this.Options = options;
		}

		/// <summary>
		/// Records the owning data source so later setters can refuse changes once it starts
		/// initializing.
		/// </summary>
		internal void InitDataSource(OlapDataSource dataSource)
		{
			this.dataSource = dataSource;
		}

		/// <summary>
		/// Throws when these settings already belong to a data source, so one instance cannot serve
		/// two.
		/// </summary>
		internal void VerifyDataSource()
		{
			if (dataSource != null)
			{
				throw SettingsAlreadyAssignedException.Create();
			}
		}

		/// <summary>
		/// Unassigned settings can be changed freely; once the owner is initializing or
		/// initialized, any setter throws.
		/// </summary>
		protected void VerifyPropertySet(string propertyName)
		{
			if (dataSource == null)
			{
				// settings were not assigned to an oalp data source.
				return;
			}

			if (dataSource.IsInitializing || dataSource.IsInitialized)
			{
				// cannot modify initial settings after data source had been initialized.
				throw CannotModifySettingsException.Create(propertyName);
			}
		}

		internal DataSourceBaseOptions Options { get; set; }

		/// <summary>
		/// Gets or sets the cube used to initialize the olap data source.
		/// </summary>
		[DefaultValue(null)]
		public virtual string Cube
		{
			get
			{
				return this.Options.Cube;
			}
			set
			{
				this.VerifyPropertySet("Cube");
				this.Options.Cube = value;
			}
		}

		/// <summary>
		/// Gets or sets the comma delimited list of measures used to initialize the olap data source.
		/// </summary>
		[DefaultValue(null)]
		public string Measures
		{
			get
			{
				return this.Options.Measures;
			}
			set
			{
				this.VerifyPropertySet("Measures");
				this.Options.Measures = value;
			}

		}

		/// <summary>
		/// Gets or sets the comma delimited list of filters used to initialize the olap data source.
		/// </summary>
		[DefaultValue(null)]
		public string Filters
		{
			get
			{
				return this.Options.Filters;
			}
			set
			{
				this.VerifyPropertySet("Filters");
				this.Options.Filters = value;
			}

		}

		/// <summary>
		/// Gets or sets the columns axis as a comma delimited list of hierarchies used to initialize the olap data source.
		/// </summary>
		[DefaultValue(null)]
		public string Columns
		{
			get
			{
				return this.Options.Columns;
			}
			set
			{
				this.VerifyPropertySet("Columns");
				this.Options.Columns = value;
			}

		}

		/// <summary>
		/// Gets or sets the rows axis as a comma delimited list of hierarchies used to initialize the olap data source.
		/// </summary>
		[DefaultValue(null)]
		public string Rows
		{
			get
			{
				return this.Options.Rows;
			}
			set
			{
				this.VerifyPropertySet("Rows");
				this.Options.Rows = value;
			}

		}

	}
}
