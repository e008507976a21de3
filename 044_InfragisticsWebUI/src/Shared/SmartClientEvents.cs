namespace Infragistics.WebUI.WebControls
{
	using System;
	using System.Text;
	using System.Web.UI;

	/// <summary>
	/// Base of the client event holders of the smart controls: keeps the name of the client-side
	/// handler of each event in view state, under the event's name, and renders them for the
	/// control's creation script.
	/// </summary>
	public abstract class SmartClientEvents : IStateManager
	{
		private object owner;
		private StateBag viewState;
		private bool isTrackingViewState;

		/// <summary>
		/// Creates the holder for the given owner; starts tracking view state when the owner does.
		/// </summary>
		protected SmartClientEvents( object owner, bool trackViewState )
		{
			this.owner = owner;
			if ( trackViewState )
				((IStateManager)this).TrackViewState();
		}

		/// <summary>
		/// The object whose client events these are.
		/// </summary>
		protected object Owner
		{
			get { return this.owner; }
		}

		/// <summary>
		/// The names of the client events, in the order the client script expects them.
		/// </summary>
		protected abstract string[] GetClientEventNameList();

		/// <summary>
		/// Whether the event at the given index of the name list posts back to the server.
		/// </summary>
		protected virtual bool IsAutoPostBack( int indexOfClientEventName )
		{
			return false;
		}

		/// <summary>
		/// Returns the handler name stored for the event, or the default when none is set.
		/// </summary>
		protected string GetValue( string name, string defaultValue )
		{
			string value = this.viewState == null ? null : this.viewState[name] as string;
			return value == null ? defaultValue : value;
		}

		/// <summary>
		/// Stores the handler name for the event.
		/// </summary>
		protected void SetValue( string name, string value )
		{
			this.ViewState[name] = value;
		}

		private StateBag ViewState
		{
			get
			{
				if ( this.viewState == null )
				{
					this.viewState = new StateBag( true );
					if ( this.isTrackingViewState )
						((IStateManager)this.viewState).TrackViewState();
				}
				return this.viewState;
			}
		}

		/// <summary>
		/// Writes the events as a script array of [name, handler, postBack] entries, one per slot.
		/// </summary>
		internal void Render( StringBuilder buffer )
		{
			string[] names = this.GetClientEventNameList();
			buffer.Append( "[" );
			for ( int i = 0; i < names.Length; i++ )
			{
				if ( i > 0 )
					buffer.Append( "," );
				buffer.Append( "[" ).Append( SmartRenderer.ToScriptValue( names[i] ) ).Append( "," );
				buffer.Append( SmartRenderer.ToScriptValue( this.GetValue( names[i], string.Empty ) ) ).Append( "," );
				buffer.Append( this.IsAutoPostBack( i ) ? "1" : "0" ).Append( "]" );
			}
			buffer.Append( "]" );
		}

		#region IStateManager

		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		void IStateManager.LoadViewState( object state )
		{
			if ( state != null )
				((IStateManager)this.ViewState).LoadViewState( state );
		}

		object IStateManager.SaveViewState()
		{
			return this.viewState == null ? null : ((IStateManager)this.viewState).SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			this.isTrackingViewState = true;
			if ( this.viewState != null )
				((IStateManager)this.viewState).TrackViewState();
		}

		#endregion IStateManager
	}
}
