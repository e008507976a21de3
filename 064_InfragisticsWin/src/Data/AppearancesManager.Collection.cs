namespace Infragistics.Win
{
	public partial class AppearancesManager
	{
		[System.NonSerialized]
		private AppearancesCollection appearancesCollection;

		/// <summary>The collection of named appearances that the owner's slots may hold.</summary>
		public AppearancesCollection Appearances
		{
			get { return this.appearancesCollection; }
			set { this.appearancesCollection = value; }
		}
	}
}
