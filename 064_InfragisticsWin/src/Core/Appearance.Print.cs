namespace Infragistics.Win
{
	// What the schedule's printing asks of an appearance.
	public abstract partial class AppearanceBase
	{
		/// <summary>True when the appearance sets any font setting.</summary>
		public bool HasFontData
		{
			get { return this.data.HasFontData; }
		}
	}
}
