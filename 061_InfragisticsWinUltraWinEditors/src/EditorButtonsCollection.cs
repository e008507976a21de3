using Infragistics.Shared;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// The buttons an editor or a peek's caption shows on one side: a sub object that its owner disposes and
	/// hears the changes of.
	/// </summary>
	public class EditorButtonsCollection : SubObjectsCollectionBase
	{
		/// <summary>False: buttons may be added and removed.</summary>
		public override bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>Removes all buttons.</summary>
		public void Clear()
		{
			this.InternalClear();
		}
	}
}
