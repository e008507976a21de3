namespace Infragistics.WebUI.Shared
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Web.UI;

	/// <summary>
	/// The mouse cursors an element can show.
	/// </summary>
	public enum Cursors { normal, Default = normal, hand, pointer, crosshair, move, help, wait, text }

	/// <summary>
	/// The style of the classic web controls: a web style that can start tracking view state when
	/// it is made and that tells the designer of its owner when it changes.
	/// </summary>
	public class Style : System.Web.UI.WebControls.Style
	{
		private object designerOwner;
		private string designerProperty;
		private Margin margin;
		private Padding padding;
		private Cursors cursor = Cursors.normal;

		/// <summary>
		/// Creates a style.
		/// </summary>
		public Style()
		{
		}

		/// <summary>
		/// Creates a style that tracks view state from the start when asked to.
		/// </summary>
		public Style( bool trackViewState )
		{
			if ( trackViewState )
				((IStateManager)this).TrackViewState();
		}

		/// <summary>
		/// The mouse cursor over the element.
		/// </summary>
		[DefaultValue( Cursors.normal ), NotifyParentProperty( true )]
		public Cursors Cursor
		{
			get { return this.cursor; }
			set { this.cursor = value; }
		}

		/// <summary>
		/// The margin around the element.
		/// </summary>
		[NotifyParentProperty( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Margin Margin
		{
			get { return this.margin ?? (this.margin = new Margin()); }
		}

		/// <summary>
		/// The padding inside the element.
		/// </summary>
		[NotifyParentProperty( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Padding Padding
		{
			get { return this.padding ?? (this.padding = new Padding()); }
		}

		/// <summary>
		/// Whether the style sets nothing.
		/// </summary>
		public new bool IsEmpty()
		{
			return base.IsEmpty && this.cursor == Cursors.normal
				&& (this.margin == null || this.margin.ToString().Length == 0)
				&& (this.padding == null || this.padding.ToString().Length == 0);
		}

		/// <summary>
		/// Adds the cursor, margin and padding to the css of the element.
		/// </summary>
		protected override void FillStyleAttributes( CssStyleCollection attributes, IUrlResolutionService urlResolver )
		{
			base.FillStyleAttributes( attributes, urlResolver );
			if ( this.cursor != Cursors.normal )
				attributes["cursor"] = this.cursor.ToString();
			if ( this.margin != null )
				this.margin.AddTo( attributes, "margin" );
			if ( this.padding != null )
				this.padding.AddTo( attributes, "padding" );
		}

		/// <summary>
		/// Whether the style holds any value.
		/// </summary>
		public static bool HasData( System.Web.UI.WebControls.Style style )
		{
			Style own = style as Style;
			return own != null ? !own.IsEmpty() : style != null && !style.IsEmpty;
		}

		/// <summary>
		/// Whether the style holds any value; its css class counts only when asked to.
		/// </summary>
		public static bool HasData( System.Web.UI.WebControls.Style style, bool countCssClass )
		{
			if ( countCssClass || style == null || style.CssClass.Length == 0 )
				return HasData( style );
			System.Web.UI.WebControls.Style copy = new System.Web.UI.WebControls.Style();
			copy.CopyFrom( style );
			copy.CssClass = string.Empty;
			return !copy.IsEmpty;
		}

		/// <summary>
		/// Names the control and property whose designer is told of changes to this style.
		/// </summary>
		public void SetDesignerOwner( object owner, string propertyName )
		{
			this.designerOwner = owner;
			this.designerProperty = propertyName;
		}

		/// <summary>
		/// Tells the designer hosting the component, if any, that its property changed.
		/// </summary>
		public static void UpdateDesigner( object owner, string propertyName )
		{
			IComponent component = owner as IComponent;
			if ( component == null || component.Site == null || !component.Site.DesignMode )
				return;
			IComponentChangeService changes = component.Site.GetService( typeof( IComponentChangeService ) ) as IComponentChangeService;
			if ( changes != null )
				changes.OnComponentChanged( component, TypeDescriptor.GetProperties( component )[propertyName], null, null );
		}

		/// <summary>
		/// Clears the style, and tells the owner's designer when asked to.
		/// </summary>
		public void Reset( bool updateDesigner )
		{
			this.Reset();
			if ( updateDesigner )
				UpdateDesigner( this.designerOwner, this.designerProperty );
		}

		/// <summary>
		/// Takes the values of another style: all of them when overwriting, else only those this
		/// style lacks. A null style changes nothing.
		/// </summary>
		public void Merge( System.Web.UI.WebControls.Style source, bool overwrite )
		{
			if ( source == null )
				return;
			if ( overwrite )
				this.CopyFrom( source );
			else
				this.MergeWith( source );
		}
	}

	/// <summary>
	/// Reads and writes typed values in a state bag, storing only values that differ from the
	/// default.
	/// </summary>
	internal sealed class StyleHelper
	{
		private StyleHelper() { }

		internal static T GetProp<T>( StateBag viewState, string id, T defaultValue )
		{
			object value = viewState == null ? null : viewState[id];
			return value is T ? (T)value : defaultValue;
		}

		internal static void SetProp<T>( StateBag viewState, string id, T value, T defaultValue )
		{
			if ( object.Equals( value, defaultValue ) )
				viewState.Remove( id );
			else
				viewState[id] = value;
		}
	}
}
