using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The arrows a multi-day activity shows where it continues from before (from) or goes on after (to) the
	/// days in view: small black triangles pointing left and right on a transparent ground.
	/// </summary>
	internal static class ToFromArrow
	{
		/// <summary>The size of an arrow image.</summary>
		internal static readonly Size imageSize = new Size( 7, 9 );

		/// <summary>The arrow pointing left: the activity began before the first day shown.</summary>
		internal static Image GetFromArrowImage( )
		{
			return DrawArrow( true );
		}

		/// <summary>The arrow pointing right: the activity goes on after the last day shown.</summary>
		internal static Image GetToArrowImage( )
		{
			return DrawArrow( false );
		}

		private static Image DrawArrow( bool left )
		{
			Bitmap bitmap = new Bitmap( imageSize.Width, imageSize.Height );

			using ( Graphics g = Graphics.FromImage( bitmap ) )
			{
				g.Clear( Color.Transparent );
				g.SmoothingMode = SmoothingMode.AntiAlias;

				int w = imageSize.Width - 1, h = imageSize.Height - 1;
				Point[] points = left
					? new Point[] { new Point( w, 0 ), new Point( 0, h / 2 ), new Point( w, h ) }
					: new Point[] { new Point( 0, 0 ), new Point( w, h / 2 ), new Point( 0, h ) };

				g.FillPolygon( Brushes.Black, points );
			}

			return bitmap;
		}
	}
}

namespace Infragistics.Win.UltraWinSchedule.ViewInfo
{
	/// <summary>
	/// The arrow a day shows when it holds more activities than fit: a small triangle pointing down (or up, in
	/// the day view's all-day area scrolled down), in the look's fore color.
	/// </summary>
	internal static class MoreActivityIndicator
	{
		/// <summary>The size of the indicator image.</summary>
		internal static readonly Size imageSize = new Size( 11, 7 );

		/// <summary>
		/// The indicator image for the control: pointing down when <paramref name="down"/>, else up, in the
		/// control's fore color.
		/// </summary>
		internal static Image GetMoreActivityIndicator( UltraScheduleControlRoleBase role, bool down )
		{
			Color color = SystemColors.ControlText;
			UltraScheduleControlBase control = role != null ? role.Component as UltraScheduleControlBase : null;

			if ( control != null )
				color = control.ForeColor;

			Bitmap bitmap = new Bitmap( imageSize.Width, imageSize.Height );

			using ( Graphics g = Graphics.FromImage( bitmap ) )
			using ( Brush brush = new SolidBrush( color ) )
			{
				g.Clear( Color.Transparent );

				int w = imageSize.Width - 1, h = imageSize.Height - 1;
				Point[] points = down
					? new Point[] { new Point( 0, 0 ), new Point( w, 0 ), new Point( w / 2, h ) }
					: new Point[] { new Point( 0, h ), new Point( w, h ), new Point( w / 2, 0 ) };

				g.FillPolygon( brush, points );
			}

			return bitmap;
		}
	}
}
