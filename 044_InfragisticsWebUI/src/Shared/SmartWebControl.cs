namespace Infragistics.WebUI.WebControls
{
	using System;
	using System.Collections;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// Base of the smart web controls: keeps its properties and sub-objects in view state, hands
	/// rendering to a <see cref="SmartRenderer"/> and registers its client script.
	/// </summary>
	public abstract class SmartWebControl : WebControl
	{
		/// <summary>The key under which the client script is registered with the page.</summary>
		protected internal string clientScriptRegisterKey;
		/// <summary>The file name of the client script.</summary>
		protected internal string javaScriptFile;
		/// <summary>The script file used when none is set.</summary>
		protected string defaultJavaScriptFileName;
		/// <summary>The name of the embedded script resource.</summary>
		protected string resourceJavaScript;
		/// <summary>The renderer, created by <see cref="EnsureRenderer"/>.</summary>
		protected SmartRenderer renderer;

		private WebAgent webAgent;
		private Hashtable subObjects;

		/// <summary>
		/// Creates the renderer of this control.
		/// </summary>
		protected abstract SmartRenderer CreateRenderer();

		/// <summary>
		/// Creates the renderer once.
		/// </summary>
		protected void EnsureRenderer()
		{
			if ( this.renderer == null )
				this.renderer = this.CreateRenderer();
		}

		/// <summary>
		/// The type the client script knows this control as.
		/// </summary>
		public virtual Type GetControlType()
		{
			return this.GetType();
		}

		/// <summary>
		/// The app styling agent of this control.
		/// </summary>
		protected internal WebAgent WebAgent
		{
			get
			{
				if ( this.webAgent == null )
					this.webAgent = new WebAgent( this, null );
				return this.webAgent;
			}
		}

		/// <summary>
		/// Returns the value stored under the id, or the default when none is stored.
		/// </summary>
		protected object GetValue( string id, object defaultValue )
		{
			object value = this.ViewState[id];
			return value == null ? defaultValue : value;
		}

		/// <summary>
		/// Stores the value under the id.
		/// </summary>
		protected void SetValue( string id, object value )
		{
			this.ViewState[id] = value;
		}

		/// <summary>
		/// Returns the sub-object stored under the id, or null.
		/// </summary>
		protected IStateManager GetSubObject( string id )
		{
			return this.subObjects == null ? null : (IStateManager)this.subObjects[id];
		}

		/// <summary>
		/// Stores a sub-object whose state is saved with the control's.
		/// </summary>
		protected void SetSubObject( string id, IStateManager subObject )
		{
			if ( this.subObjects == null )
				this.subObjects = new Hashtable();
			this.subObjects[id] = subObject;
		}

		/// <summary>
		/// Returns the sub-object that takes the restored state saved under the id.
		/// </summary>
		protected virtual IStateManager CreateSubObject( string id )
		{
			return null;
		}

		internal ICollection SubObjects
		{
			get { return this.subObjects == null ? (ICollection)new object[0] : this.subObjects.Values; }
		}

		/// <summary>
		/// Saves the control's state followed by the state of each sub-object, by id.
		/// </summary>
		protected override object SaveViewState()
		{
			object baseState = base.SaveViewState();
			ArrayList subStates = null;
			if ( this.subObjects != null )
			{
				foreach ( DictionaryEntry entry in this.subObjects )
				{
					object state = ((IStateManager)entry.Value).SaveViewState();
					if ( state == null )
						continue;
					if ( subStates == null )
						subStates = new ArrayList();
					subStates.Add( new Pair( entry.Key, state ) );
				}
			}
			if ( baseState == null && subStates == null )
				return null;
			return new Pair( baseState, subStates == null ? null : subStates.ToArray() );
		}

		/// <summary>
		/// Restores the control's state and hands each saved sub-object state to the sub-object
		/// that <see cref="CreateSubObject"/> returns for its id.
		/// </summary>
		protected override void LoadViewState( object savedState )
		{
			Pair pair = savedState as Pair;
			if ( pair == null )
			{
				base.LoadViewState( savedState );
				return;
			}
			base.LoadViewState( pair.First );
			object[] subStates = pair.Second as object[];
			if ( subStates == null )
				return;
			foreach ( Pair sub in subStates )
			{
				IStateManager subObject = this.CreateSubObject( (string)sub.First );
				if ( subObject != null )
					subObject.LoadViewState( sub.Second );
			}
		}

		/// <summary>
		/// Makes the sub-objects track view state along with the control.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if ( this.subObjects != null )
			{
				foreach ( IStateManager subObject in this.subObjects.Values )
					subObject.TrackViewState();
			}
		}
	}
}
