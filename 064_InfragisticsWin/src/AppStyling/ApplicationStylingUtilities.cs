namespace Infragistics.Win.AppStyling
{
	/// <summary>The view styles a component role takes from the application style.</summary>
	public enum ViewStyle
	{
		Default,
		Standard,
		Office2003,
		Office2007,
		VisualStudio2005,
		Office2013,
	}

	public partial class ComponentRole
	{
		/// <summary>The view style the application style gives the component: Standard without a style library.</summary>
		public virtual ViewStyle ViewStyle
		{
			get { return ViewStyle.Standard; }
		}
	}
}

namespace Infragistics.Win
{
	using Infragistics.Win.AppStyling;

	/// <summary>Resolves appearances through the roles of the application style.</summary>
	public static class ApplicationStylingUtilities
	{
		/// <summary>Merges what <paramref name="role"/> gives for <paramref name="state"/> into <paramref name="appearance"/>; nothing without a role.</summary>
		public static void ResolveAppearance( UIRole role, RoleState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( role != null )
				role.ResolveAppearance( ref appearance, ref requestedProps, state );
		}

		/// <summary>True when <paramref name="role"/> gives some appearance setting for <paramref name="state"/>.</summary>
		public static bool HasAppearance( UIRole role, RoleState state )
		{
			if ( role == null )
				return false;

			AppearanceData appearance = new AppearanceData( );
			AppearancePropFlags requestedProps = AppearancePropFlags.AllRender;
			role.ResolveAppearance( ref appearance, ref requestedProps, state );
			return requestedProps != AppearancePropFlags.AllRender;
		}
	}
}
