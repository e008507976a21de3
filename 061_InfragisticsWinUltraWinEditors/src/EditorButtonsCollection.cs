using Infragistics.Shared;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// The buttons an editor or a peek's caption shows on one side: a sub object that its owner disposes and
	/// hears the changes of.
	/// </summary>
	public class EditorButtonsCollection : SubObjectsCollectionBase
	{
		private readonly EditorWithText editor;

		public EditorButtonsCollection()
		{
		}

		internal EditorButtonsCollection(EditorWithText editor)
		{
			this.editor = editor;
		}

		/// <summary>The button of the key, or null.</summary>
		public EditorButtonBase this[string key]
		{
			get
			{
				foreach (EditorButtonBase button in this)
					if (button.Key == key)
						return button;
				return null;
			}
		}

		/// <summary>Adds a button; a state button reports its changes through the editor.</summary>
		public void Add(EditorButtonBase button)
		{
			button.Editor = this.editor;
			this.InternalAdd(button);
		}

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
