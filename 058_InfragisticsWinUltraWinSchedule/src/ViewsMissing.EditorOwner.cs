using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The owner of the editor that edits an activity's subject in place in a schedule control: it
	/// answers the editor from the control's <see cref="IEmbeddableEditorOwner"/> implementation,
	/// the owner context being the activity edited.
	/// </summary>
	internal class UltraScheduleControlBaseEmbeddableEditorOwner : EmbeddableEditorOwnerBase
	{
		private readonly IEmbeddableEditorOwner implementation;

		internal UltraScheduleControlBaseEmbeddableEditorOwner( IEmbeddableEditorOwner implementation )
		{
			if ( implementation == null )
				throw new ArgumentNullException( "implementation" );

			this.implementation = implementation;
		}

		internal IEditableActivity ActivityInEditMode { get { return this.implementation.ActivityInEditMode; } }

		internal bool IsInEditMode { get { return this.implementation.IsInEditMode; } }

		internal bool ExitEditMode( bool forceExit, bool applyChanges ) { return this.implementation.ExitEditMode( forceExit, applyChanges ); }

		internal bool IsKeyMapped( Keys keyData ) { return this.implementation.IsKeyMapped( keyData ); }

		/// <summary>Passes a key the control took while the editor edits without the focus to the editor.</summary>
		internal void RaiseKeyDown( KeyEventArgs e ) { this.EditorInEditMode( ).RaiseOwnerKeyDown( e ); }

		internal void RaiseKeyPress( KeyPressEventArgs e ) { this.EditorInEditMode( ).RaiseOwnerKeyPress( e ); }

		internal void RaiseKeyUp( KeyEventArgs e ) { this.EditorInEditMode( ).RaiseOwnerKeyUp( e ); }

		private EmbeddableEditorBase EditorInEditMode( )
		{
			return this.implementation.GetEditor( this.implementation.ActivityInEditMode );
		}

		internal string GetActivityText( IEditableActivity activity ) { return this.implementation.GetActivityText( activity ); }

		internal void ResolveEditAppearance( IEditableActivity activity, bool isInEditMode, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.implementation.ResolveEditAppearance( activity, isInEditMode, ref appearance, ref requestedProps );
		}

		internal void EnterEditModeOnActivity( IEditableActivity activity, EmbeddableUIElementBase embeddableElement )
		{
			this.implementation.EnterEditModeOnActivity( activity, embeddableElement );
		}

		internal bool IsActivityMultiline( IEditableActivity activity ) { return this.implementation.IsActivityMultiline( activity ); }

		internal EmbeddableEditorBase GetEditor( IEditableActivity activity ) { return this.implementation.GetEditor( activity ); }

		internal bool IsActivityInEditMode( IEditableActivity activity ) { return this.implementation.IsActivityInEditMode( activity ); }

		/// <summary>The control hooks the editor's events before it edits the activity (the owner context).</summary>
		public override bool OnEditorBeforeEnterEditMode( EmbeddableEditorBase editor, object ownerContext )
		{
			IEditableActivity activity = ownerContext as IEditableActivity;
			return activity == null || this.implementation.OnEditorBeforeEnterEditMode( editor, activity );
		}

		/// <summary>A double click on an activity's text goes to the control (the appointment dialog).</summary>
		public override bool OnEditorDoubleClick( object ownerContext )
		{
			IEditableActivity activity = ownerContext as IEditableActivity;
			if ( activity == null )
				return false;

			this.implementation.OnActivityDoubleClick( activity );
			return true;
		}

		internal bool WrapActivityText( IEditableActivity activity ) { return this.implementation.WrapActivityText( activity ); }

		internal Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker GetSpellChecker( IEditableActivity activity ) { return this.implementation.GetSpellChecker( activity ); }

		/// <summary>The text the editor shows for the activity (the owner context): the control's text of it.</summary>
		public override object GetValue( object ownerContext )
		{
			IEditableActivity activity = ownerContext as IEditableActivity;
			return activity != null ? this.implementation.GetActivityText( activity ) : null;
		}

		/// <summary>The control whose activities the editor edits.</summary>
		public override Control GetControl( object ownerContext )
		{
			return this.implementation as Control;
		}

		/// <summary>True when the activity's text wraps.</summary>
		public override bool IsMultiLine( object ownerContext )
		{
			IEditableActivity activity = ownerContext as IEditableActivity;
			return activity != null && this.implementation.WrapActivityText( activity );
		}

		/// <summary>True when the activity may not be changed.</summary>
		public override bool IsReadOnly( object ownerContext )
		{
			IEditableActivity activity = ownerContext as IEditableActivity;
			return activity != null && activity.IsReadOnly;
		}

		/// <summary>Resolves the appearance of the editor from the activity it edits.</summary>
		public override bool ResolveAppearance( object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea )
		{
			IEditableActivity activity = ownerContext as IEditableActivity;
			if ( activity != null )
				this.implementation.ResolveEditAppearance( activity, this.implementation.IsActivityInEditMode( activity ), ref appearance, ref requestedProps );

			return true;
		}
	}
}
