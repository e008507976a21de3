using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Automation;
using System.Windows.Automation.Provider;



namespace Infragistics.Win.UIAutomation.Stubs
{	
	/// <summary>
    /// UIA provider for a control that hosts an editor. Its members pass through to the provider of the editor itself.
    /// </summary>
	public abstract class EditorControlUIAProviderStub : UltraControlBase.UltraControlUIAProviderStub
	{
		

		/// <summary>
		/// Creates an instance of a wrapper that associates a control and editor that can be exposed to an automation client as a UIA element.
		/// </summary>
		/// <param name="ultraControl">The parent view that the editor is within.</param>
		/// <param name="editor">The editor that is being wrapped.</param>
		/// <param name="editorOwner">The component that own the editor.</param>
		protected EditorControlUIAProviderStub( UltraControlBase ultraControl, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase editorOwner )
            : base( ultraControl )
		{
			// Both arguments are required up front because the editor provider is only created
			// later, on first access. A null found at that point would surface far from the
			// caller.
			if(editor == null) throw new ArgumentNullException("editor");
			if(editorOwner == null) throw new ArgumentNullException("editorOwner");

			this.editor = editor;
			this.editorOwner = editorOwner;
            // The context is taken from the base class's UltraControl after base(ultraControl) has
            // run. It is fixed for the lifetime of this provider.
            this.editorOwnerContext = this.UltraControl;
		}

		#region Public Methods


        /// <summary>
        /// Hit testing is left entirely to the editor provider, so a point inside the control
        /// resolves to whatever element the editor reports.
        /// </summary>
        public override IRawElementProviderFragment ElementProviderFromPoint(Point clientPoint)
        {
            return this.EditorUIAProviderStub.ElementProviderFromPoint( clientPoint );
        }


        /// <summary>
		/// Returns the AutomationControlType supported by the UI element that is associated with this element.
		/// </summary>
		/// <returns>Returns one of the AutomationControlType values</returns>
        public override ControlType GetControlType()
		{
            // The control reports the editor's control type rather than its own. Clients therefore
            // see the control as the kind of element the editor is.
            return this.EditorUIAProviderStub.GetControlType();
		}

		/// <summary>
		/// Returns the first child of this element provider.
		/// </summary>
		/// <returns>The first child element.</returns>
        public override IRawElementProviderFragment GetFirstChild()
		{
			// The editor's provider is the only child, so the first and last child are the same
			// element.
			return EditorUIAProviderStub.Provider;
		}

		/// <summary>
		/// Returns the last child of this element provider.
		/// </summary>
		/// <returns>The last child element.</returns>
        public override IRawElementProviderFragment GetLastChild()
		{
			return EditorUIAProviderStub.Provider;
		}

		/// <summary>
		/// Indicates whether the element contains protected content. If true, then the Value and ValuePattern.Value properties return either an empty string or null.
		/// </summary>
		/// <returns>True if element contains protected content; otherwise false.</returns>
        public override bool GetIsPassword()
		{
			return EditorUIAProviderStub.GetIsPassword();
		}

		/// <summary>
        /// Called when an automation client has requested an instance of control pattern from the editor.
		/// </summary>
		/// <param name="patternId">The type of pattern being requested.</param>
		/// <returns>An instance of the requested type of pattern, or null if the pattern is unsupported.</returns>
        public override object GetPatternProvider(AutomationPatternIds patternId)
        {
            // A pattern is supported here only if the editor provider supports it. Unsupported
            // patterns come back as null.
            return this.EditorUIAProviderStub.GetPatternProvider( patternId );
        }


		#endregion Public Methods


		#region Private/Internal Methods



        /// <summary>
		/// Returns an instance of the wrapper for the automation element associated with the editor assigned.
		/// </summary>
        private EmbeddableEditorBase.EmbeddableEditorUIAProviderStub EditorUIAProviderStub
		{
			get
			{
				if ( this.editorUIAProviderStub == null )
				{
                    // Created once, on first use, then cached, so every delegating member shares
                    // one editor provider. This provider is passed as both the parent and the
                    // root, and the owner context is the hosting control.
                    this.editorUIAProviderStub = this.editor.CreateUIAutomationProvider( this, this, this.editorOwner, this.editorOwnerContext );
				}
				return this.editorUIAProviderStub;
			}
		}
		#endregion Private/Internal Methods

        #region Data

		private EmbeddableEditorBase							editor;					
		private EmbeddableEditorOwnerBase						editorOwner;
        private object editorOwnerContext;
		private EmbeddableEditorBase.EmbeddableEditorUIAProviderStub				editorUIAProviderStub;

        #endregion Data
	}
}
