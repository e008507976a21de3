/*
 * Draws a soft shadow around a form by placing four borderless edge windows along its top, bottom,
 * left and right sides, none of which take activation. The manager subscribes to the form's move,
 * size, visibility, activation and parent events, and to the events of the form that contains its
 * parent. Each of those events leads into PositionShadowWindows, which recomputes the four edge
 * rectangles from the form's bounds and then shows, refreshes or hides each edge. When unmanaged
 * code permission is granted, the edges are GlowEdgeEx layered windows that render a per-pixel
 * alpha gradient and forward sizing clicks to the form; otherwise they are plain GlowEdge forms
 * filled with a solid colour. For modal forms, a thread hook flashes an owned form when the
 * disabled form is clicked, and disposing the shadowed form disposes the manager, which releases
 * the edges, the subscriptions and the hook.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Security;
using System.Drawing.Imaging;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// Renders the Infragistics themed shadows of a Form.
	/// </summary>
	public class FormGlowManager : SubObjectBase
	{
		#region Private Variables

		/// <summary>
		/// Rectangle last given to Show or ShadowRect; a change to it triggers
		/// PositionShadowWindows, which measures the edges from the form's own Bounds.
		/// </summary>
		private Rectangle shadowRect = Rectangle.Empty;

		/// <summary>
		/// One edge window per side; any of them may stay null if the constructor failed to create
		/// it, so every user checks for null first.
		/// </summary>
		private GlowEdge rightShadow;
		private GlowEdge leftShadow;
		private GlowEdge bottomShadow;
		private GlowEdge topShadow;
		
		private Color glowColor = Color.Black;

		/// <summary>
		/// Requested thickness in pixels; zero is accepted and makes the painters draw nothing,
		/// while the setter rejects negative values.
		/// </summary>
		private int shadowDepth = DEFAULT_NONLAYERED_SHADOW_DEPTH;
		private const int DEFAULT_NONLAYERED_SHADOW_DEPTH = 4;

		private const int WH_CALLWNDPROC = 4;

		private Form formToShadow;
		/// <summary>
		/// Parent whose events HookParentEvents subscribed to; kept so UnhookParentEvents removes
		/// the handlers from that same object after Parent changes, and used to convert MDI child
		/// bounds to screen coordinates.
		/// </summary>
		private Control currentParent;

		private bool hideOnNonActiveForm = false;

		/// <summary>
		/// True while the glow is meant to be visible; Hide clears it, Show and a successful
		/// PositionShadowWindows set it, and ShadowDepth repositions only while it is set.
		/// </summary>
		private bool show = false;
		private double opacity = 0.5;

		private DefaultableBoolean isFormSizable = DefaultableBoolean.Default;

		/// <summary>
		/// Handle of the call-window-procedure hook installed for modal forms; zero means no hook,
		/// which lets HookEvents install at most one and UnhookEvents skip removal.
		/// </summary>
		private IntPtr hookHandle = IntPtr.Zero;

		private static bool? useLayeredWindows = false;

		/// <summary>
		/// Keeps the hook delegate reachable from managed code for as long as the native hook may
		/// call it, so the garbage collector cannot collect it.
		/// </summary>
		private NativeWindowMethods.HookProc hookProc;

		#endregion // Private Variables	
	
		#region Constructor

		/// <summary>
		/// Creates a new instance of the FormGlowManager object.
		/// </summary>
		/// <param name="formToShadow"></param>
		public FormGlowManager(Form formToShadow)
		{
			// Subscribes to events before creating the edges, then checks for unmanaged code
			// permission; a failed check leaves the flag false instead of throwing. If permission
			// is granted the edges are GlowEdgeEx, otherwise plain GlowEdge. Any exception while
			// building or positioning the edges is swallowed, so the manager exists even when some
			// edges are null.
			if ( formToShadow == null )
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_148"));

			if ( formToShadow.IsDisposed )
				throw new ArgumentException(SR.GetString("LE_ArgumentException_149"));

            this.formToShadow = formToShadow;

			this.HookEvents();

			bool hasUnmanagedCodePerms = false;

			SecurityPermission sp = new SecurityPermission( SecurityPermissionFlag.UnmanagedCode );

			try
			{
				Utilities.VerifyPermission(sp);

				hasUnmanagedCodePerms = true;
			}
			catch {}
			
			try 
			{
				if ( hasUnmanagedCodePerms )
				{
					this.rightShadow = this.CreateUnmanagedShadowForm(GlowEdge.GlowSide.Right);
					this.leftShadow = this.CreateUnmanagedShadowForm(GlowEdge.GlowSide.Left);
					this.bottomShadow = this.CreateUnmanagedShadowForm(GlowEdge.GlowSide.Bottom);
					this.topShadow = this.CreateUnmanagedShadowForm(GlowEdge.GlowSide.Top);
				}
				else
				{
					this.rightShadow = new GlowEdge( this, GlowEdge.GlowSide.Right );
					this.leftShadow = new GlowEdge( this, GlowEdge.GlowSide.Left );
					this.bottomShadow = new GlowEdge( this, GlowEdge.GlowSide.Bottom );
					this.topShadow = new GlowEdge( this, GlowEdge.GlowSide.Top );
				}


				// Shows the edges immediately if the form is already visible, passes
				// ShouldRenderGlow and is in the normal window state; otherwise this hides them.
				this.PositionShadowWindows();
			}
			catch {}
		}

		#endregion // Constructor

		#region Properties

		#region Public Properties

			#region FormToShadow

		/// <summary>
		/// Gets the form that is being shadowed.
		/// </summary>
		public Form FormToShadow
		{
			get { return this.formToShadow; }
		}

			#endregion // FormToShadow

			#region GlowColor

		/// <summary>
		/// Gets/sets the color to use when rendering the glow.
		/// </summary>
		public Color GlowColor
		{
			get { return this.glowColor; }
			set 
			{
				// Only a real change re-renders, and RedrawGlow rebuilds only layered edges; plain
				// edges paint a fixed system colour.
				if ( this.glowColor != value )
				{
					this.glowColor = value;

					this.RedrawGlow();
				}
			}
		}

			#endregion // GlowColor

			#region HideOnNonActiveForm

		/// <summary>
		/// Gets/sets whether the glow is rendered when the <see cref="FormToShadow"/> is not the <see cref="Form.ActiveForm"/>.
		/// </summary>
		public bool HideOnNonActiveForm
		{
			get { return this.hideOnNonActiveForm; }
			set 
			{
				if ( this.hideOnNonActiveForm != value )
				{
					this.hideOnNonActiveForm = value;

					// Repositioning re-evaluates ShouldRenderGlow, so turning this on hides the
					// edges at once while the form is inactive.
					this.PositionShadowWindows();				
				}
			}
		}

			#endregion // HideOnNonActiveForm

			#region IsFormSizable

		/// <summary>
		/// Gets/sets whether the <see cref="FormToShadow"/> can be resized.
		/// </summary>
		public DefaultableBoolean IsFormSizable
		{
			get { return this.isFormSizable; }
			set { this.isFormSizable = value; }
		}

		/// <summary>
		/// Fixed border styles always give false, whatever IsFormSizable says; for other styles
		/// Default counts as sizable. Example: FormBorderStyle.None with Default yields true, and
		/// with False yields false. GetHitTest uses this to decide whether the edges act as resize
		/// handles.
		/// </summary>
		internal bool IsFormSizableResolved
		{
			get 
			{
				switch ( this.formToShadow.FormBorderStyle )
				{
					case FormBorderStyle.FixedDialog:
					case FormBorderStyle.FixedSingle:
					case FormBorderStyle.FixedToolWindow:
					case FormBorderStyle.Fixed3D:
						return false;
				}

				if ( this.isFormSizable == DefaultableBoolean.Default )
					return true;   

				return this.isFormSizable == DefaultableBoolean.True;
			}
		}

			#endregion // IsFormSizable

			#region Opacity

		/// <summary>
		/// Gets/sets the opacity of the glow. Valid values range from 0..1.
		/// </summary>
		public double Opacity
		{
			get { return this.opacity; }
			set 
			{				
				// Values are clamped into 0..1 before they are stored, e.g. 1.5 is stored as 1 and
				// -0.2 as 0; DarkAlpha later maps 0.5 to alpha 127.
				if ( this.opacity != value )
				{
					value = Math.Max( value, 0d );
					value = Math.Min( value, 1d );

					this.opacity = value;

					this.RedrawGlow();
				}
			}
		}

			#endregion // Opacity

			#region ShadowDepth

		/// <summary>
		/// Gets/sets the depth of the shadow.
		/// </summary>
		public int ShadowDepth
		{
			get { return this.shadowDepth; }
			set 
			{
				// maching behavior of other components that ignore property
				// values that are too small.
				if ( value < 0 )
					return;

				// Repositioning and redrawing happen only while the glow is shown; a hidden glow
				// picks up the new depth on its next PositionShadowWindows.
				if ( this.shadowDepth != value )
				{
					this.shadowDepth = value;

					if ( this.show )
					{
						this.PositionShadowWindows();
						this.RedrawGlow();
					}
				}
			}
		}

		/// <summary>
		/// Thickness used for layout, painting and hit testing: twice the stored depth when
		/// UseLayeredWindows is true (4 becomes 8), otherwise the stored depth.
		/// </summary>
		internal int ShadowDepthResolved
		{
			get
			{
				if ( UseLayeredWindows )
					return this.shadowDepth * 2;

				return this.shadowDepth;
			}
		}

			#endregion // ShadowDepth

			#region ShadowRect

		/// <summary>
		/// Gets/sets the screen coordinates of the form to shadow.
		/// </summary>
		public Rectangle ShadowRect
		{
			get { return this.shadowRect; }
			set 
			{
				// Assigning repositions immediately, even while hidden; PositionShadowWindows
				// decides from the form's state whether the edges appear.
				if ( value != this.shadowRect )
				{
					this.shadowRect = value;

					this.PositionShadowWindows();
				}
			}
		}

			#endregion // ShadowRect

		#endregion // Public Properties

		#region Internal Properties

		/// <summary>
		/// Returns the cached static value. When the cache is empty, it is filled by checking for
		/// layered window support and then for unmanaged code permission, and a failed permission
		/// check leaves it false.
		/// </summary>
		private static bool UseLayeredWindows
		{
			get 
			{
				if ( !FormGlowManager.useLayeredWindows.HasValue )
				{
					FormGlowManager.useLayeredWindows = false;

					if ( OSFeature.Feature.IsPresent( OSFeature.LayeredWindows ) )
					{
						SecurityPermission sp = new SecurityPermission( SecurityPermissionFlag.UnmanagedCode );
						try
						{
							Utilities.VerifyPermission(sp);
							FormGlowManager.useLayeredWindows = true;
						}
						catch {}
					}
				}

				return FormGlowManager.useLayeredWindows.Value;
			}
		}

		/// <summary>
		/// Forms that are neither top level nor MDI children, such as forms hosted as controls, get
		/// no glow; with HideOnNonActiveForm set, the glow follows Utilities.IsFormActive.
		/// </summary>
		internal bool ShouldRenderGlow
		{
			get 
			{
				if ( !this.formToShadow.TopLevel && !this.formToShadow.IsMdiChild )
					return false;

				if ( this.HideOnNonActiveForm )
					return Utilities.IsFormActive( this.formToShadow );

				return true;
			}
		}

		#endregion // Internal Properties

		#endregion // Properties

		#region Methods

		#region Public Methods

		/// <summary>
		/// Hides the glow.
		/// </summary>
		public void Hide()
		{
			// Clearing the flag first means ShadowDepth changes made while hidden no longer
			// reposition the edges.
			this.show = false;

			this.HideLeftShadow();
			this.HideRightShadow();
			this.HideBottomShadow();
			this.HideTopShadow();
		}

		/// <summary>
		/// Passes a null owner to Utilities.SetOwner before hiding; ShowNoActivate sets the
		/// shadowed form as owner again when the edge next appears.
		/// </summary>
		private void HideBottomShadow()
		{
			if ( null != this.bottomShadow )
			{
				Utilities.SetOwner( this.bottomShadow, null );

				this.bottomShadow.Hide();
			}
		}

		private void HideLeftShadow()
		{
			if ( null != this.leftShadow )
			{
				Utilities.SetOwner( this.leftShadow, null );

				this.leftShadow.Hide();
			}
		}

		private void HideRightShadow()
		{
			if ( null != this.rightShadow )
			{
				Utilities.SetOwner( this.rightShadow, null );

				this.rightShadow.Hide();
			}
		}

		private void HideTopShadow()
		{
			if ( null != this.topShadow )
			{
				Utilities.SetOwner( this.topShadow, null );

				this.topShadow.Hide();
			}
		}

		/// <summary>
		/// Forces a redraw of the glow.
		/// </summary>
		public void Refresh()
		{
			// Goes through the normal control paint cycle only; layered edges paint nothing in
			// OnPaint and are re-rendered by RedrawGlow or RefreshShadow instead.
			if ( this.rightShadow != null )
				this.rightShadow.Refresh();

			if ( this.leftShadow != null )
				this.leftShadow.Refresh();

			if ( this.bottomShadow != null )
				this.bottomShadow.Refresh();

			if ( this.topShadow != null )
				this.topShadow.Refresh();
		}

		/// <summary>
		/// Shows the glow.
		/// </summary>
		public void Show()
		{
			this.Show( this.shadowRect );
		}

		/// <summary>
		/// Shows the glow at the specified rectangle.
		/// </summary>
		/// <param name="shadowRect"></param>
		public void Show( Rectangle shadowRect )
		{
			// Skips all work when the glow is already shown at the same rectangle, e.g. on
			// repeated Show() calls after the first one.
			if ( shadowRect != this.shadowRect || !this.show )
			{
				this.shadowRect = shadowRect;

				this.show = true;

				this.PositionShadowWindows();
			}
		}

		#endregion // Public Methods

		#region Private Methods

		/// <summary>
		/// Edges created here override window creation, hit testing and painting so they render
		/// through a layered window.
		/// </summary>
		private GlowEdge CreateUnmanagedShadowForm( GlowEdge.GlowSide side )
		{
			return new GlowEdgeEx( this, side );
		}

		/// <summary>
		/// Disposes of the shadow forms
		/// </summary>
		protected override void OnDispose()
		{
			// Each edge is hidden before disposal and its field cleared, so later events or hook
			// callbacks find null. Unhooking comes last because it still needs the form reference
			// to remove handlers, and it clears formToShadow itself.
			if ( this.rightShadow != null )
			{
				this.rightShadow.Hide();
				this.rightShadow.Dispose();
				this.rightShadow = null;
			}

			if ( this.leftShadow != null )
			{
				this.leftShadow.Hide();
				this.leftShadow.Dispose();
				this.leftShadow = null;
			}

			if ( this.bottomShadow != null )
			{
				this.bottomShadow.Hide();
				this.bottomShadow.Dispose();
				this.bottomShadow = null;
			}

			if ( this.topShadow != null )
			{
				this.topShadow.Hide();
				this.topShadow.Dispose();
				this.topShadow = null;
			}

			this.UnhookEvents();

			this.formToShadow = null;
		}

		#region Event Handlers

		private void OnFormActivated( object sender, EventArgs e )
		{
			if ( this.formToShadow != null )
			{
				// BeginInvoke queues the repositioning on the form's message loop, so it runs
				// after the activation notification has finished rather than inside it.
				this.formToShadow.BeginInvoke( new MethodInvoker( this.PositionShadowWindows ) );			
			}
		}

		private void OnFormDeactivate( object sender, EventArgs e )
		{
			if ( this.formToShadow != null )
			{
				// Deactivation only re-renders the layered edges, or hides all edges if
				// ShouldRenderGlow now fails; it does not move them.
				this.formToShadow.BeginInvoke( new MethodInvoker( this.RedrawGlow ) );			
			}
		}		

		private void OnFormDisposed( object sender, EventArgs e )
		{
			// Disposing the shadowed form tears the manager down through OnDispose.
			this.Dispose();
		}

		private void OnFormLocationChanged( object sender, EventArgs e )
		{
			this.PositionShadowWindows();
		}

		private void OnFormParentChanged( object sender, EventArgs e )
		{
			// A new parent brings new parent events; HookParentEvents drops the old subscriptions
			// first.
			this.HookParentEvents();
		}

		private void OnFormSizeChanged( object sender, EventArgs e )
		{
			this.PositionShadowWindows();
		}

		private void OnFormVisibleChanged( object sender, EventArgs e )
		{
			this.PositionShadowWindows();
		}

		#endregion // Event Handlers

		/// <summary>
		/// Hides everything and returns when the form is hidden, fails ShouldRenderGlow, or is
		/// minimized or maximized. Otherwise each side is laid out around the form's bounds with
		/// thickness d = ShadowDepthResolved. Example with bounds (100,100,200,150) and d = 4:
		/// right (300,100,4,150), left (96,100,4,150), bottom (96,250,208,4), top (96,96,208,4).
		/// The horizontal edges stretch by d on each side whose vertical edge is drawn, so they
		/// cover the corners.
		/// </summary>
		private void PositionShadowWindows()
		{
            if (!formToShadow.Visible || !ShouldRenderGlow || NativeWindowMethods.GetWindowState(formToShadow) != FormWindowState.Normal)
            {
                Hide();
                return;
            }

            this.show = true;

            // start w/ all the shadow...
            Rectangle formRect = this.formToShadow.Bounds;

            // since we're an mdi child, clip the shadow to the contained
            bool clipLeft = true;
            bool clipRight = true;
            bool clipBottom = true;
            bool clipTop = true;
            // MDI child bounds are relative to the parent, so they are moved to screen
            // coordinates. Each flag is true, meaning that side is drawn, only when the child sits
            // more than one pixel inside the parent's display rectangle on that side. For example,
            // a child flush with the container's left gets no left edge and no left extension on
            // its top and bottom edges.
            if (formToShadow.IsMdiChild)
            {
                // transform the shadow to screen coordinates
                formRect = currentParent.RectangleToScreen(formRect);

                // clip to the remainder of the display
                Rectangle containerRect = currentParent.RectangleToScreen(currentParent.DisplayRectangle);
                clipLeft = formRect.Left > (containerRect.Left + 1);
                clipRight = formRect.Right < (containerRect.Right - 1);
                clipTop = formRect.Top > (containerRect.Top + 1);
                clipBottom = formRect.Bottom < (containerRect.Bottom - 1);

                // We need to truncate the form bounds not just apply the left/top
                // in case you have a really wide and tall mdi client area.
                formRect.Intersect( containerRect );
            }

            int shadowDepthResolved = this.ShadowDepthResolved;

            // A hidden vertical side contributes 0, so the horizontal edges do not reach past a
            // side that draws nothing.
            int extraLeft = clipLeft ? shadowDepthResolved : 0;
            int extraRight = clipRight ? shadowDepthResolved : 0;

            // declare out here for in-place updating
            Rectangle shadowEdge = new Rectangle();

            #region Right Edge
            if (null != this.rightShadow)
            {
                shadowEdge.X = formRect.Right;
                shadowEdge.Y = formRect.Top;
                shadowEdge.Width = shadowDepthResolved;
                shadowEdge.Height = Math.Max(0, formRect.Height);

                this.rightShadow.Bounds = shadowEdge;

                if (this.show && clipRight)
                {
                    // ShowNoActivate runs only for a hidden edge and receives whether the top and
                    // bottom edges are drawn as its corner flags; Refresh then repaints the edge
                    // at its new bounds.
                    if (!this.rightShadow.Visible)
                        this.rightShadow.ShowNoActivate(clipTop, clipBottom);

                    this.rightShadow.Refresh();
                }
                else
                    this.HideRightShadow();
            }
            #endregion // Right Edge

            #region Left Edge
            if (null != this.leftShadow)
            {
                shadowEdge.X = formRect.Left - shadowDepthResolved;
                shadowEdge.Y = formRect.Top;
                shadowEdge.Width = shadowDepthResolved;
                shadowEdge.Height = Math.Max(0, formRect.Height);

                this.leftShadow.Bounds = shadowEdge;

                if (this.show && clipLeft)
                {
                    if (!this.leftShadow.Visible)
                        this.leftShadow.ShowNoActivate(clipTop, clipBottom);

                    this.leftShadow.Refresh();
                }
                else
                    this.HideLeftShadow();
            }
            #endregion // Left Edge

            #region Bottom Edge
            if (null != this.bottomShadow)
            {
                // The bottom and top edges receive whether the left and right edges are drawn, so
                // their painters round the corners only where a vertical edge exists.
                shadowEdge.X = formRect.Left - extraLeft;
                shadowEdge.Y = formRect.Bottom;
                shadowEdge.Width = Math.Max(0, formRect.Width + extraLeft + extraRight);
                shadowEdge.Height = shadowDepthResolved;

                this.bottomShadow.Bounds = shadowEdge;

                if (this.show && clipBottom)
                {
                    if (!this.bottomShadow.Visible)
                        this.bottomShadow.ShowNoActivate(clipLeft, clipRight);

                    this.bottomShadow.Refresh();
                }
                else
                    this.HideBottomShadow();
            }
            #endregion // Bottom Edge

            #region Top Edge
            if (null != this.topShadow)
            {
                shadowEdge.X = formRect.Left - extraLeft;
                shadowEdge.Y = formRect.Top - shadowDepthResolved;
                shadowEdge.Width = Math.Max(0, formRect.Width + extraLeft + extraRight);
                shadowEdge.Height = shadowDepthResolved;

                this.topShadow.Bounds = shadowEdge;

                if (this.show && clipTop)
                {
                    if (!this.topShadow.Visible)
                        this.topShadow.ShowNoActivate(clipLeft, clipRight);

                    this.topShadow.Refresh();
                }
                else
                    this.HideTopShadow();
            }
            #endregion // Top Edge
		}

		/// <summary>
		/// Rebuilds the bitmaps of the layered edges with the current colour, opacity and depth,
		/// without moving them; all edges are hidden instead when ShouldRenderGlow fails.
		/// </summary>
		private void RedrawGlow()
		{
			if ( !this.ShouldRenderGlow )
			{
				this.Hide();
				return;
			}

			GlowEdgeEx layered;

			layered = this.rightShadow as GlowEdgeEx;

			if ( layered != null )
				layered.InitializeLayeredWindowSafe();

			layered = this.leftShadow as GlowEdgeEx;

			if ( layered != null )
				layered.InitializeLayeredWindowSafe();

			layered = this.bottomShadow as GlowEdgeEx;

			if ( layered != null )
				layered.InitializeLayeredWindowSafe();

			layered = this.topShadow as GlowEdgeEx;

			if ( layered != null )
				layered.InitializeLayeredWindowSafe();
		}

		#region Hooking

		/// <summary>
		/// The hook is installed only when the form is modal at the time the manager is created,
		/// only on the current thread, and only if none exists yet; failures are swallowed and
		/// leave hookHandle at zero.
		/// </summary>
		private void HookEvents()
		{
			if ( this.formToShadow != null )
			{
                formToShadow.Disposed += new EventHandler(OnFormDisposed);
                formToShadow.LocationChanged += new EventHandler(OnFormLocationChanged);
                formToShadow.SizeChanged += new EventHandler(OnFormSizeChanged);
                formToShadow.VisibleChanged += new EventHandler(OnFormVisibleChanged);
                formToShadow.Deactivate += new EventHandler(OnFormDeactivate);
                formToShadow.Activated += new EventHandler(OnFormActivated);
                formToShadow.ParentChanged += new EventHandler(OnFormParentChanged);

				this.HookParentEvents();

				if ( formToShadow.Modal && this.hookHandle == IntPtr.Zero )
				{
					this.hookProc = new NativeWindowMethods.HookProc( this.HookProcImp );
						
					try
					{					
						this.hookHandle = NativeWindowMethods.SetWindowsHookEx(
							WH_CALLWNDPROC,
							this.hookProc,
							IntPtr.Zero,
							NativeWindowMethods.GetCurrentThreadIdApi() );
					}
					catch {}				
				}
			}
		}

		/// <summary>
		/// Handlers are removed with fresh delegates, which works because delegates to the same
		/// instance method compare equal; the hook is released once and its handle cleared.
		/// </summary>
		private void UnhookEvents()
		{
			if ( this.formToShadow != null )
			{
                formToShadow.Disposed -= new EventHandler(OnFormDisposed);
                formToShadow.LocationChanged -= new EventHandler(OnFormLocationChanged);
                formToShadow.SizeChanged -= new EventHandler(OnFormSizeChanged);
                formToShadow.VisibleChanged -= new EventHandler(OnFormVisibleChanged);
                formToShadow.Deactivate -= new EventHandler(OnFormDeactivate);
                formToShadow.Activated -= new EventHandler(OnFormActivated);                
                formToShadow.ParentChanged -= new EventHandler(OnFormParentChanged);

				this.UnhookParentEvents();

				if ( this.hookHandle != IntPtr.Zero )
				{
					try
					{						
						NativeWindowMethods.UnhookWindowsHookEx( this.hookHandle );

						this.hookHandle = IntPtr.Zero;
					}
					catch { }
				}

				this.formToShadow = null;
			}
		}

		/// <summary>
		/// Runs for every message sent to a window procedure on this thread. It acts only while the
		/// shadowed form can take focus and the message is a WM_SETCURSOR reporting HTERROR, which
		/// signals the cursor over a disabled window; the mouse message that caused it is in the
		/// high word.
		/// </summary>
		private IntPtr HookProcImp( int ncode, IntPtr wParam, IntPtr lParam )
		{
			// flash the owned form when the disabled shadowed form is clicked
			if ( this.formToShadow != null && formToShadow.CanFocus )
			{
				NativeWindowMethods.CWPSTRUCT cwp = (NativeWindowMethods.CWPSTRUCT)Marshal.PtrToStructure( lParam, typeof( NativeWindowMethods.CWPSTRUCT ) );

				// 0xFFFE is the low word of HTERROR
				if ( cwp.message == NativeWindowMethods.WM_SETCURSOR &&
					( ( cwp.lParam.ToInt64() & 0xFFFF ) == 0xFFFE ) )
				{
					short notification = (short)( 0xFFFF & ( cwp.lParam.ToInt64() >> 0x10 ) );

					switch ( notification )
					{
						case NativeWindowMethods.WM_LBUTTONDOWN:
						case NativeWindowMethods.WM_MBUTTONDOWN:
						case NativeWindowMethods.WM_RBUTTONDOWN:
							// get our owned form with the highest z-order
							//
							Form formToFlash = this.formToShadow;
							int childrenCount = this.formToShadow.OwnedForms.Length;

							// With four or fewer owned forms, the shadowed form itself flashes.
							// With more, the last entry of OwnedForms that is not a GlowEdge is
							// chosen, but only when the active form is a GlowEdge; in every other
							// case the message goes to the next hook untouched.
							if ( childrenCount > 4 )
							{
								// if the active form is one of the glow forms, then get the z-order
								// from the like forms - this will be the form we will flash
								if ( Form.ActiveForm is GlowEdge )
								{
									for ( int i = childrenCount - 1; i >= 0 ; i-- )
									{
										Form candidateFormToFlash = this.formToShadow.OwnedForms[i];
										if ( !( candidateFormToFlash is GlowEdge ) )
										{
											formToFlash = candidateFormToFlash;
											break;
										}
									}
								}
								else
								{
									return NativeWindowMethods.CallNextHookEx( hookHandle, ncode, wParam, lParam );
								}
							}

							// flash the form that has the next z-order
							//
							NativeWindowMethods.FlashWindow( 
								formToFlash, 
								true, // flash at least once
								6,
								75 );

							// queue activation
							Form formActivate = formToFlash;
							formToShadow.BeginInvoke( new MethodInvoker( delegate { Utilities.ActivateForm( formActivate ); } ) );

							// Returning zero without calling CallNextHookEx keeps later hooks from
							// seeing this click; activation was queued so that it runs after the
							// hook returns.
							return IntPtr.Zero;
					}
				}
			}

			return NativeWindowMethods.CallNextHookEx( hookHandle,ncode,wParam,lParam );
		}

		/// <summary>
		/// Unsubscribes from the previous parent first, so repeated parent changes never subscribe
		/// twice. The containing form's move and activation events reuse the form's own handlers,
		/// and the parent's ClientSizeChanged repositions the edges when an MDI client area is
		/// resized.
		/// </summary>
		private void HookParentEvents()
		{
			this.UnhookParentEvents();

			this.currentParent = this.formToShadow.Parent;

			if ( this.currentParent != null )
			{
				Form parentForm = this.currentParent.FindForm();
				
				if ( parentForm != null )
				{
                    parentForm.LocationChanged += new EventHandler(OnFormLocationChanged);
                    parentForm.Deactivate += new EventHandler(OnFormDeactivate);
                    parentForm.Activated += new EventHandler(OnFormActivated);
				}

				currentParent.ClientSizeChanged += new EventHandler( OnFormSizeChanged );
			}
		}

		/// <summary>
		/// FindForm is called again here, so the handlers come off whichever form contains the
		/// stored parent now; currentParent is cleared in every case.
		/// </summary>
		private void UnhookParentEvents()
		{
			if (this.formToShadow != null && this.currentParent != null )
			{
				Form parentForm = this.currentParent.FindForm();
				
				if ( parentForm != null )
				{
                    parentForm.LocationChanged -= new EventHandler(OnFormLocationChanged);
                    parentForm.Deactivate -= new EventHandler(OnFormDeactivate);
                    parentForm.Activated -= new EventHandler(OnFormActivated);
				}

                currentParent.ClientSizeChanged -= new EventHandler(OnFormSizeChanged);
			}

			this.currentParent = null;
		}

		#endregion // Hooking

		#endregion // Private Methods

		#endregion // Methods

		#region GlowEdge Class

		/// <summary>
		/// Borderless, non-selectable form without a taskbar entry that draws one side of the glow;
		/// the manager sets its Bounds and shows it without activation.
		/// </summary>
		private class GlowEdge : Form
		{
			internal enum GlowSide
			{
				Top,
				Bottom,
				Left,
				Right
			}

			private static bool? cachedIsLayeredWindowSupported;

			private GlowSide side;
			private FormGlowManager manager;
			/// <summary>
			/// Set by ShowNoActivate; when set, the top and bottom painters draw a radial corner at
			/// the near (left) or far (right) end.
			/// </summary>
			private bool renderNearCorner;
			private bool renderFarCorner;
			
			internal GlowEdge( FormGlowManager manager, GlowSide side )
			{
				this.manager = manager;
				this.side = side;

				this.SetStyle( ControlStyles.Selectable, false );
				this.SetStyle( ControlStyles.OptimizedDoubleBuffer, false );
				this.SetStyle( ControlStyles.SupportsTransparentBackColor, false );

				this.AutoScaleMode = AutoScaleMode.None;
				this.Visible = false;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.ControlBox = false;
				this.Text = null;
				this.FormBorderStyle = FormBorderStyle.None;
				this.StartPosition = FormStartPosition.Manual;
				this.ShowInTaskbar = false;

				// Only the plain edge gets a 1x1 minimum size; the layered subclass lowers the
				// minimum tracking size in WM_GETMINMAXINFO instead.
				if ( !IsFullTrust )
					this.MinimumSize = new Size(1, 1);
			}

			protected override void OnLoad( EventArgs e )
			{
				// Forces the thickness dimension to ShadowDepthResolved when the window first
				// loads: height for horizontal sides, width for vertical ones. The length keeps
				// the value from the assigned Bounds.
				Size shadowSize = this.Size;

				if ( this.side == GlowSide.Bottom || this.side == GlowSide.Top )
					shadowSize.Height = manager.ShadowDepthResolved;
				else
					shadowSize.Width = manager.ShadowDepthResolved;

				this.Size = shadowSize;
			}

			protected override void OnPaint( PaintEventArgs e )
			{
				// Plain edges, and systems without layered windows, get a solid ControlDark fill;
				// layered edges paint nothing here because their content comes from
				// UpdateLayeredWindow.
				if ( !IsFullTrust || !IsLayeredWindowSupported )
					e.Graphics.Clear( SystemColors.ControlDark );
			}

			protected override void OnPaintBackground( PaintEventArgs e )
			{
				// do nothing since when we override the createparams,
				// the windows style includes the window-only background
			}

			private int DarkAlpha
			{
				// Alpha of the opaque end of every gradient, truncated toward zero: opacity 0.5
				// gives 127 and 1 gives 255.
				get { return (int)(255 * manager.Opacity ); }
			}

			protected virtual bool IsFullTrust
			{
				get { return false; }
			}

			protected FormGlowManager Manager
			{
				get { return this.manager; }
			}

			protected GlowSide Side
			{
				get { return this.side; }
			}

			/// <summary>
			/// The edge is re-rendered only when a corner flag changes. The edge is owned by the
			/// shadowed form and shown without activation, at the topmost level when that form is
			/// topmost. Errors from showing it are ignored.
			/// </summary>
			internal void ShowNoActivate( bool nearCorner, bool farCorner )
			{
				bool refreshShadow = nearCorner != this.renderNearCorner || farCorner != this.renderFarCorner;

				this.renderNearCorner = nearCorner;
				this.renderFarCorner = farCorner;

				Utilities.SetOwner( this, manager.formToShadow );

				// ask the manager what the topmost of the form we are shadowing is and use it
				bool topmost = DropDownManager.IsTopMost( manager.formToShadow );

				try
				{
					this.ShowNoActivateHelper( topmost );
				}
				catch ( System.Exception )
				{
				}

				if ( refreshShadow )
					this.RefreshShadow();
			}

			private void ShowNoActivateHelper( bool topmost )
			{
				// SetWindowPos places the edge directly behind hWndAfter, so a non-topmost edge
				// sits just under the shadowed window; SWP_NOSIZE keeps the size already set
				// through Bounds.
				IntPtr hWndAfter = topmost ? NativeWindowMethods.HWND_TOPMOST : manager.formToShadow.TopLevelControl.Handle;

				NativeWindowMethods.ShowWindow( this.Handle, NativeWindowMethods.SW_SHOWNA );
				NativeWindowMethods.SetWindowPos( this.Handle, hWndAfter, this.Location.X, this.Location.Y,
					0, 0, NativeWindowMethods.SWP_NOSIZE | NativeWindowMethods.SWP_NOACTIVATE );
			}

			/// <summary>
			/// The painters use only the Width and Height of screenRect and draw from (0,0) in
			/// bitmap coordinates; while ShouldRenderGlow fails nothing is drawn, which leaves the
			/// bitmap fully transparent.
			/// </summary>
			protected void DrawShadows( Graphics g, Rectangle screenRect )
			{
				if ( !this.Manager.ShouldRenderGlow )
					return;

				switch ( this.side )
				{
					case GlowSide.Top:
						this.PaintTopShadow( g, screenRect );
						break;
					case GlowSide.Bottom:
						this.PaintBottomShadow( g, screenRect );
						break;
					case GlowSide.Left:
						this.PaintLeftShadow( g, screenRect );
						break;
					case GlowSide.Right:
						this.PaintRightShadow( g, screenRect );
						break;
				}
			}

			/// <summary>
			/// Draws a vertical gradient that is opaque at the top, next to the form, and fades to
			/// transparent. The strip is shortened by d at each end that has a corner, and a radial
			/// corner is drawn there. Example with width 208, d = 4 and both corners: the strip
			/// covers x 4..204, and the corners cover 0..4 and 204..208.
			/// </summary>
			private void PaintBottomShadow( Graphics g, Rectangle screenRect )
			{
				Rectangle glowRect = new Rectangle(0, 0, screenRect.Width, screenRect.Height );

				Color darkGlow = Color.FromArgb( this.DarkAlpha, this.manager.glowColor );
				Color lightGlow = Color.Transparent;

				int shadowDepth = manager.ShadowDepthResolved;

				if ( shadowDepth <= 0 )
					return;

				if ( this.renderNearCorner )
				{
					glowRect.Width = shadowDepth;
					glowRect.Height = shadowDepth;

					using ( GraphicsPath path = new GraphicsPath() )
					{
						// The ellipse has diameter 2d+1 and is shifted up by d+1, so its centre
						// lies just above the square; the gradient centre (d+1, -1) is the corner
						// touching the form. For d = 4 the ellipse is (0,-5,9,9).
						Rectangle ellipse = glowRect;
						ellipse.Y = ellipse.Y - ( shadowDepth + 1 );
						ellipse.Width = 2 * shadowDepth + 1;
						ellipse.Height = 2 * shadowDepth + 1;

						path.AddEllipse( ellipse );

						using ( PathGradientBrush brush = new PathGradientBrush( path ) )
						{
							brush.CenterColor = darkGlow;
							brush.SurroundColors = new Color[] { lightGlow };
							brush.CenterPoint = new PointF( glowRect.Right + 1, glowRect.Top - 1 );
							g.FillRectangle( brush, glowRect );
						}
					}
				}

				glowRect = new Rectangle( 0, 0, screenRect.Width, screenRect.Height );
				glowRect.Height = shadowDepth;
				
				if ( this.renderNearCorner )
				{
					glowRect.X += shadowDepth;
					glowRect.Width -= shadowDepth;
				}

				if ( this.renderFarCorner )
				{
					glowRect.Width -= shadowDepth;
				}
				
				if ( glowRect.Width > 0 )
				{
					using ( LinearGradientBrush brush = new LinearGradientBrush( glowRect, darkGlow, lightGlow, LinearGradientMode.Vertical ) )
					{
						g.FillRectangle( brush, glowRect );
					}
				}

				if ( this.renderFarCorner )
				{
					glowRect.X = screenRect.Width - shadowDepth;
					glowRect.Y = 0;
					glowRect.Width = shadowDepth;
					glowRect.Height = shadowDepth;

					using ( GraphicsPath path = new GraphicsPath() )
					{
						Rectangle ellipse = glowRect;
						// Mirrors the near corner. For width 208 and d = 4, the square starts at
						// 204, the ellipse at 199, and the gradient centre is (203,-1).
						ellipse.X = ellipse.X - ( shadowDepth + 1 );
						ellipse.Y = ellipse.Y - ( shadowDepth + 1 );
						ellipse.Width = 2 * shadowDepth + 1;
						ellipse.Height = 2 * shadowDepth + 1;

						path.AddEllipse( ellipse );

						using ( PathGradientBrush brush = new PathGradientBrush( path ) )
						{
							brush.CenterColor = darkGlow;
							brush.SurroundColors = new Color[] { lightGlow };
							brush.CenterPoint = new PointF( glowRect.Left - 1, glowRect.Top - 1 );
							g.FillRectangle( brush, glowRect );
						}
					}
				}
			}

			private void PaintLeftShadow( Graphics g, Rectangle screenRect )
			{
				Rectangle glowRect = new Rectangle(0, 0, screenRect.Width, screenRect.Height );

				Color darkGlow = Color.FromArgb( this.DarkAlpha, this.manager.glowColor );
				Color lightGlow = Color.Transparent;

				int shadowDepth = manager.ShadowDepthResolved;

				if ( shadowDepth <= 0 )
					return;

				glowRect.Width = shadowDepth;
				
				if ( glowRect.Height > 0 )
				{
					// Horizontal gradient that is transparent at the outer left and opaque at the
					// right, where the edge adjoins the form; vertical sides draw no corners.
					using ( LinearGradientBrush brush = new LinearGradientBrush( glowRect, lightGlow, darkGlow, LinearGradientMode.Horizontal ) )
					{
						g.FillRectangle( brush, glowRect );
					}
				}
			}

			private void PaintRightShadow( Graphics g, Rectangle screenRect )
			{
				Rectangle glowRect = new Rectangle(0, 0, screenRect.Width, screenRect.Height );

				Color darkGlow = Color.FromArgb( this.DarkAlpha, this.manager.glowColor );
				Color lightGlow = Color.Transparent;

				int shadowDepth = manager.ShadowDepthResolved;

				if ( shadowDepth <= 0 )
					return;

				glowRect.Width = shadowDepth;

				if ( glowRect.Height > 0 )
				{
					// Opaque at the left, where the edge touches the form, and fading to
					// transparent outward.
					using ( LinearGradientBrush brush = new LinearGradientBrush( glowRect, darkGlow, lightGlow, LinearGradientMode.Horizontal ) )
					{
						g.FillRectangle( brush, glowRect );
					}
				}
			}

			private void PaintTopShadow( Graphics g, Rectangle screenRect )
			{
				Rectangle glowRect = new Rectangle(0, 0, screenRect.Width, screenRect.Height );

				// The variable names swap roles here: darkGlow is transparent and lightGlow
				// carries the colour. The vertical gradient therefore runs from transparent at the
				// top to opaque at the bottom, next to the form.
				Color darkGlow = Color.Transparent;
				Color lightGlow = Color.FromArgb( this.DarkAlpha, this.manager.glowColor );

				int shadowDepth = manager.ShadowDepthResolved;

				if ( shadowDepth <= 0 )
					return;

				if ( this.renderNearCorner )
				{
					glowRect.Width = shadowDepth;
					glowRect.Height = shadowDepth;

					using ( GraphicsPath path = new GraphicsPath() )
					{
						// The ellipse sits at the square's origin with diameter 2d+1, and the
						// opaque centre point (d+1, d+1) is the corner touching the form, so the
						// colour fades up and to the left.
						Rectangle ellipse = glowRect;
						ellipse.Width = 2 * shadowDepth + 1;
						ellipse.Height = 2 * shadowDepth + 1;

						path.AddEllipse( ellipse );

						using ( PathGradientBrush brush = new PathGradientBrush( path ) )
						{
							brush.CenterColor = lightGlow;
							brush.SurroundColors = new Color[] { darkGlow };
							brush.CenterPoint = new PointF( glowRect.Right + 1, glowRect.Bottom + 1 );
							g.FillRectangle( brush, glowRect );
						}
					}
				}

				glowRect = new Rectangle( 0, 0, screenRect.Width, screenRect.Height );
				glowRect.Height = shadowDepth;
				
				if ( this.renderNearCorner )
				{
					glowRect.X += shadowDepth;
					glowRect.Width -= shadowDepth;
				}

				if ( this.renderFarCorner )
				{
					glowRect.Width -= shadowDepth;
				}
				
				if ( glowRect.Width > 0 )
				{
					using ( LinearGradientBrush brush = new LinearGradientBrush( glowRect, darkGlow, lightGlow, LinearGradientMode.Vertical ) )
					{
						g.FillRectangle( brush, glowRect );
					}
				}

				if ( this.renderFarCorner )
				{
					glowRect.X = screenRect.Width - shadowDepth;
					glowRect.Y = 0;
					glowRect.Width = shadowDepth;
					glowRect.Height = shadowDepth;

					using ( GraphicsPath path = new GraphicsPath() )
					{
						Rectangle ellipse = glowRect;
						// For the far corner the ellipse is moved left by d+1 so it covers the
						// square; the centre point (Left-1, d+1) is the form's top-right corner.
						ellipse.X = ellipse.X - ( shadowDepth + 1 );
						ellipse.Width = 2 * shadowDepth + 1;
						ellipse.Height = 2 * shadowDepth + 1;

						path.AddEllipse( ellipse );

						using ( PathGradientBrush brush = new PathGradientBrush( path ) )
						{
							brush.CenterColor = lightGlow;
							brush.SurroundColors = new Color[] { darkGlow };
							brush.CenterPoint = new PointF( glowRect.Left - 1, glowRect.Bottom + 1 );
							g.FillRectangle( brush, glowRect );
						}
					}
				}
			}

			/// <summary>
			/// Called by WndProc in response to a WM_NCHITTEST message.
			/// </summary>
			/// <param name="point">The point being tested for hits.</param>
			/// <returns></returns>
			protected int GetHitTest( Point point )
			{
				// Turns the edges of a sizable form into resize handles, and top and bottom report
				// diagonal codes within d pixels of either end. Example with width 208 and d = 4:
				// x 2 gives the left corner, x 205 the right corner, and x 100 plain top or
				// bottom. Non-sizable forms return -1, which Windows reads as HTTRANSPARENT for
				// WM_NCHITTEST.
				if ( this.manager.IsFormSizableResolved )
				{
					switch ( this.side )
					{
						case GlowSide.Top:
						{
							int hitWidth = manager.ShadowDepthResolved;

							if ( point.X < hitWidth )
								return NativeWindowMethods.HTTOPLEFT;

							if ( point.X > this.Width - hitWidth)
								return NativeWindowMethods.HTTOPRIGHT;            

							return NativeWindowMethods.HTTOP;
						}

						case GlowSide.Bottom:
						{
							int hitWidth = manager.ShadowDepthResolved;

							if ( point.X < hitWidth )
								return NativeWindowMethods.HTBOTTOMLEFT;

							if ( point.X > this.Width - hitWidth)
								return NativeWindowMethods.HTBOTTOMRIGHT;            

							return NativeWindowMethods.HTBOTTOM;
						}

						case GlowSide.Left:
						{
							return NativeWindowMethods.HTLEFT;
						}

						case GlowSide.Right:
						{
							return NativeWindowMethods.HTRIGHT;
						}					
					}
				}
			
				// the default action
				return -1;
			}

			protected virtual void RefreshShadow()
			{
				this.Refresh();
			}

			/// <summary>
			/// Checked once per process for all edges, then cached.
			/// </summary>
			protected static bool IsLayeredWindowSupported
			{
				get
				{
					if ( !GlowEdge.cachedIsLayeredWindowSupported.HasValue )
						GlowEdge.cachedIsLayeredWindowSupported = OSFeature.Feature.IsPresent( OSFeature.LayeredWindows );

					return GlowEdge.cachedIsLayeredWindowSupported.Value;
				}
			}
		}

		#endregion // GlowEdge Class

		#region GlowEdgeEx Class

		/// <summary>
		/// Layered edge, created when unmanaged code permission is available; it renders through
		/// UpdateLayeredWindow and relays resize hit tests and clicks to the shadowed form.
		/// </summary>
		private class GlowEdgeEx : GlowEdge
		{
			internal GlowEdgeEx( FormGlowManager manager, GlowSide side )
				: base( manager, side )
			{			
			}

			[DllImport( "gdi32.dll" )]
			private static extern bool DeleteDC( IntPtr hdc );

			protected override void WndProc( ref System.Windows.Forms.Message message )
			{
				switch ( message.Msg )
				{
					case NativeWindowMethods.WM_GETMINMAXINFO:
					{
						// Lets the base procedure fill in the limits first, then lowers the
						// minimum tracking size to 1x1, so an edge only a few pixels thick is not
						// enlarged to the system minimum. Writing the struct back makes the change
						// take effect.
						base.WndProc( ref message );

						NativeWindowMethods.MINMAXINFO minMax = (NativeWindowMethods.MINMAXINFO)
							Marshal.PtrToStructure( message.LParam, typeof( NativeWindowMethods.MINMAXINFO ) );

						minMax.ptMinTrackSize = new NativeWindowMethods.POINT( 1, 1 );

						Marshal.StructureToPtr( minMax, message.LParam, true );

						message.Result = IntPtr.Zero;

						return;
					}

					case NativeWindowMethods.WM_NCHITTEST:
					{
						// Only the horizontal edges need the cursor position, to detect the corner
						// zones; vertical edges always answer by side, so they get Point.Empty.
						// The base procedure is skipped because the result is already complete.
						switch ( this.Side )
						{
							case GlowSide.Top:
							case GlowSide.Bottom:
								Point pt = this.PointFromLParam( message.LParam );

								message.Result = (IntPtr)this.GetHitTest( pt );
								break;
							case GlowSide.Left:
							case GlowSide.Right:
								message.Result = (IntPtr)this.GetHitTest( Point.Empty );
								break;
						}          
                        
						return;
					}
					
					// Starts the form's own sizing by sending it WM_NCLBUTTONDOWN with the edge's
					// hit code, so dragging the glow resizes the form. The base procedure never
					// sees this message, whether or not the form is sizable.
					case NativeWindowMethods.WM_NCLBUTTONDOWN:
					{
						// send a corresponding message to the parent
						if ( this.Manager.IsFormSizableResolved )
						{
							Point pt = Point.Empty;

							if ( this.Side == GlowSide.Bottom || this.Side == GlowSide.Top )
								pt = this.PointFromLParam( message.LParam );

							NativeWindowMethods.SendMessage( Manager.FormToShadow.Handle, NativeWindowMethods.WM_NCLBUTTONDOWN, (System.IntPtr)this.GetHitTest( pt ), IntPtr.Zero );
						}

						break;
					}

					default:
						base.WndProc( ref message );
						break;
				}
			}

			protected override bool IsFullTrust
			{
				get { return true; }
			}

			protected override CreateParams CreateParams
			{
				get
				{
					// WS_EX_LAYERED has to be present at handle creation for UpdateLayeredWindow
					// to work on this window.
					CreateParams parameters = base.CreateParams;
				
					if ( GlowEdge.IsLayeredWindowSupported )
						parameters.ExStyle |= NativeWindowMethods.WS_EX_LAYERED;

					return parameters;
				}
			}

			protected override void CreateHandle()
			{
				Size size = this.Size;

				// this is to work around a bug where the size is reset to the 
				// minimum size when the handle is recreated. so here we persist
				// it over the handle creation overridden in case we haven't drawn
				// the glow yet
				base.CreateHandle();

				// then restore it back after we return to base CreateHandle
				this.Size = size;

				// Renders the bitmap as soon as the new handle exists.
				this.InitializeLayeredWindowSafe();
			}

			internal void InitializeLayeredWindowSafe()
			{
				// Needs a handle for UpdateLayeredWindow, so before creation this does nothing and
				// CreateHandle renders later. The permission is asserted only where
				// Utilities.CanAssert allows it, and a SecurityException leaves the previous image
				// in place.
				if ( !this.IsHandleCreated )
					return;

				if ( GlowEdge.IsLayeredWindowSupported )
				{
					SecurityPermission sp = new SecurityPermission( SecurityPermissionFlag.UnmanagedCode );

					try
					{
						if ( Utilities.CanAssert )
							sp.Assert();

						this.InitializeLayeredWindow();
					}
					catch ( SecurityException ) { }
				}
			}

			private void InitializeLayeredWindow()
			{
				Bitmap bitmapShadow = null;
				IntPtr hdcShadow   = (IntPtr)0;
				IntPtr hdcScreen   = (IntPtr)0;
				IntPtr hbmpShadow  = (IntPtr)0;
				IntPtr hbmpOriginal= (IntPtr)0;

				Point location = this.Location;
				Size size = this.Size;

				try
				{
					// Renders the glow into a 32-bit ARGB bitmap the size of the window; a new
					// bitmap starts fully transparent, so pixels that are not drawn stay clear.
					bitmapShadow = new Bitmap( size.Width, size.Height, PixelFormat.Format32bppArgb );

					using ( Graphics g = Graphics.FromImage( bitmapShadow ) )
					{
						this.DrawShadows( g, this.Bounds );
					}

					// update the window
					NativeWindowMethods.SIZE sz = NativeWindowMethods.SIZE.FromSize( size );
					NativeWindowMethods.POINT srcLocation = NativeWindowMethods.POINT.FromPoint( location );
					NativeWindowMethods.POINT ptZero      = new NativeWindowMethods.POINT( 0, 0 );
					IntPtr hWnd = this.Handle;

					NativeWindowMethods.BLENDFUNCTION blend = new NativeWindowMethods.BLENDFUNCTION();
					blend.BlendOp = 0; // AC_SRC_OVER
					blend.BlendFlags = 0;
					blend.SourceConstantAlpha = 255;
					blend.AlphaFormat = 1; // AC_SRC_ALPHA										

					hdcScreen = NativeWindowMethods.GetDC( IntPtr.Zero );
					// Converts the bitmap to a GDI bitmap with a zero-alpha background and selects
					// it into a memory DC compatible with the screen, keeping the previous
					// selection so it can be restored.
					hbmpShadow = bitmapShadow.GetHbitmap( Color.FromArgb( 0 ) );

					hdcShadow = NativeWindowMethods.CreateCompatibleDC( hdcScreen );
					hbmpOriginal = NativeWindowMethods.SelectObject( hdcShadow, hbmpShadow );

					// Moves, sizes and replaces the window's content in one call, blending each
					// pixel by the bitmap's alpha channel.
					NativeWindowMethods.UpdateLayeredWindow( hWnd, hdcScreen, ref srcLocation, ref sz, hdcShadow, ref ptZero, 0, ref blend, NativeWindowMethods.ULW_ALPHA );
				}
				finally
				{
					// The original bitmap is selected back before the DC is deleted, and the GDI
					// bitmap is deleted only once it is no longer selected; every handle is
					// released even when rendering throws.
					if ( hdcShadow != IntPtr.Zero )
                    {
						NativeWindowMethods.SelectObject( hdcShadow, hbmpOriginal );
                        GlowEdgeEx.DeleteDC( hdcShadow );
                    }

					if ( hbmpShadow != IntPtr.Zero )
						NativeWindowMethods.DeleteObject(hbmpShadow);

					if ( hdcScreen != IntPtr.Zero )
						NativeWindowMethods.ReleaseDC( IntPtr.Zero, hdcScreen );

					if ( bitmapShadow != null )
						bitmapShadow.Dispose();
				}
			}

			protected override void OnSizeChanged( EventArgs e )
			{
				// avoid calling initialize till its time because it will set the size changing
				if ( !this.RecreatingHandle )
					this.InitializeLayeredWindowSafe();

				base.OnSizeChanged( e );
			}

			private Point PointFromLParam( IntPtr lParam )
			{
				// lParam packs screen coordinates. Each 16-bit half is cast to short to keep its
				// sign, so a low word of 0xFFF6 gives x = -10 on a monitor left of the primary
				// one; the point is then converted to client coordinates for GetHitTest.
				int screenPoint = lParam.ToInt32();

				Point pt = new Point( (short)( screenPoint & 0xFFFF ), (short)( ( screenPoint >> 16 ) & 0xFFFF ) );

				return this.PointToClient( pt );
			}

			/// <summary>
			/// Layered edges rebuild their bitmap instead of invalidating, because OnPaint draws
			/// nothing for them.
			/// </summary>
			protected override void RefreshShadow()
			{
				this.InitializeLayeredWindowSafe();
			}
		}

		#endregion // GlowEdgeEx Class
	}
}
