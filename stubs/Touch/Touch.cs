// Stand-in for the touch library (`Infragistics.Win.Touch`, a namespace no part of this repository declares) as
// 058's dialogs and calendar info call it: a touch provider component that a form holds, the question whether a
// container's provider turns touch metrics on, and sizes enlarged for touch when it does.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Touch
{
	/// <summary>A source of touch metrics.</summary>
	public interface ITouchProvider
	{
		bool Enabled { get; }
	}

	/// <summary>A control or form that follows the touch metrics of its provider.</summary>
	public interface ISupportTouchMetrics
	{
		void OnTouchProviderRegistrationChanged( ITouchProvider touchProvider, int touchProviderListVersion );

		void OnTouchProviderStateChange( bool invalidate );
	}

	/// <summary>The component that turns touch metrics on for the controls of its containing control.</summary>
	public class UltraTouchProvider : Component, ITouchProvider, ISupportInitialize
	{
		private bool enabled = true;
		private bool initializing;
		private ContainerControl containingControl;

		public UltraTouchProvider( IContainer container )
		{
			if ( container != null )
				container.Add( this );
		}

		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if ( this.enabled == value )
					return;
				this.enabled = value;
				// The containing control hears of it once it is built (its designer code sets it between BeginInit and EndInit).
				ISupportTouchMetrics target = this.containingControl as ISupportTouchMetrics;
				if ( target != null && !this.initializing )
					target.OnTouchProviderStateChange( true );
			}
		}

		public ContainerControl ContainingControl
		{
			get { return this.containingControl; }
			set { this.containingControl = value; }
		}

		void ISupportInitialize.BeginInit() { this.initializing = true; }

		void ISupportInitialize.EndInit() { this.initializing = false; }
	}

	/// <summary>Whether touch metrics are on for the components of a container.</summary>
	public static partial class TouchProviderManager
	{
		public static bool AreTouchMetricsEnabled( IContainer container )
		{
			if ( container == null )
				return false;
			foreach ( IComponent component in container.Components )
			{
				ITouchProvider provider = component as ITouchProvider;
				if ( provider != null && provider.Enabled )
					return true;
			}
			return false;
		}
	}

	/// <summary>Sizes for touch: half as large again when touch metrics are on.</summary>
	public static partial class TouchUtilities
	{
		public static Size AdjustForTouchMode( bool touchEnabled, Size size )
		{
			return touchEnabled ? new Size( size.Width * 3 / 2, size.Height * 3 / 2 ) : size;
		}
	}
}
