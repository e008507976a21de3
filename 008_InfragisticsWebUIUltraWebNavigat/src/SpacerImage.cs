namespace Infragistics.WebUI.UltraWebNavigator
{
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.WebControls;

	/// <summary>
	/// Represents the SpacerImage object used by UltraWebNavigator.
	/// </summary>
	public class SpacerImage : SimpleImage
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SpacerImage"/> class.
		/// </summary>
		public SpacerImage( )
			: base( )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SpacerImage"/> class.
		/// </summary>
		/// <param name="imageUrlResolutionProvider"></param>
		internal SpacerImage(IProvideImageDirectoryResolution imageUrlResolutionProvider ) : base(imageUrlResolutionProvider)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SpacerImage"/> class.
		/// </summary>
		/// <param name="imageUrlResolutionProvider"></param>
		/// <param name="isTrackingViewState"></param>
		internal SpacerImage(IProvideImageDirectoryResolution imageUrlResolutionProvider, bool isTrackingViewState)
			:base((imageUrlResolutionProvider), isTrackingViewState)
		{
		}
		#endregion //Constructors

		#region Constants

		/// <summary>
		/// The value used when no width is stored; it also gates serialization and IsEmpty, so
		/// changing it needs the DefaultValue attribute below changed too.
		/// </summary>
		private static readonly Unit defaultWidth = Unit.Pixel(25);

		#endregion //Constants

		#region Public Properties
		/// <summary>
		/// The width of the image, specified in pixels/percentage by appending px or % to the number, or in
		/// points by appending pt.
		/// </summary>
		[LocalizedDescription("LD_XPSpacerWidth")]
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "25px")]
		[NotifyParentProperty(true)]
		public virtual Unit Width
		{
			get
			{
				object val = this.ViewState["width"];
				// A missing entry or a non-Unit value in view state falls back to 25 pixels rather
				// than throwing.
				return (val is Unit) ? (Unit)val : defaultWidth;
			}

			set
			{
				this.ViewState["width"] = value;
			}
		}

		/// <summary>
		/// Returns whether the object has persistable contents.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeWidth()
		{
			// A width set explicitly to 25px counts as unset, so it is neither persisted nor makes
			// the image non-empty.
			return this.Width != defaultWidth;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// The object is persisted if either the base image data or a non-default width needs
			// saving.
			return base.ShouldSerialize() || this.ShouldSerializeWidth();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool IsEmpty()
		{
			// Empty only when the base is empty and the width is still at its 25px default.
			return base.IsEmpty() && !this.ShouldSerializeWidth();
		}

		/// <summary>
		/// Clears the object
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void Reset()
		{
			base.Reset();
			// Writes the default into view state rather than removing the entry, so a tracked bag
			// marks it dirty; the getter returns the same value either way.
			this.Width = defaultWidth;
		}

		#endregion //Public Properties

		#region Non-Public Methods

		/// <summary>
		/// Renders additional css properties such as height and width
		/// </summary>
		/// <param name="writer"></param>
		protected override void OnRenderAdditionalProperties(HtmlTextWriter writer)
		{
			base.OnRenderAdditionalProperties(writer);

			// An empty Unit writes no width style at all, leaving the width to CSS.
			if (this.Width.IsEmpty == false)
				writer.AddStyleAttribute("width", this.Width.ToString());
		}
		#endregion //Non-Public Methods
	}
}
