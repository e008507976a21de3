namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>The track of a track bar editor's element: drawn with the appearance its owner resolves for the "Track" area.</summary>
	public class TrackUIElement : UIElement
	{
		public TrackUIElement(UIElement parent)
			: base(parent)
		{
		}

		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			EmbeddableUIElementBase editorElement = (EmbeddableUIElementBase)this.GetAncestor(typeof(EmbeddableUIElementBase));
			if (editorElement == null || editorElement.Owner.ResolveAppearance(editorElement.OwnerContext, ref appearance, ref requestedProps, EmbeddableEditorArea.Default, false, "Track"))
				base.InitAppearance(ref appearance, ref requestedProps);
		}
	}
}
