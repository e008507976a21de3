 

namespace Infragistics.Win 
{
	/// <summary>
	/// A specialized ColorTable that uses an algorithm to closely
	/// match the colors used by Visual Studio 2005.
	/// </summary>
    public sealed class VisualStudio2005ColorTable : VisualStudioBaseColorTable 
	{
		#region Constructor

		/// <summary>
		/// Private so that the shared instance returned by Colors is the only one that can be
		/// created.
		/// </summary>
		private VisualStudio2005ColorTable( ) 
		{
		}

		#endregion //Constructor


		#region Colors

        internal static readonly int BLUE_THEME = 0;

		private static VisualStudio2005ColorTable colors;

		/// <summary>
		/// Returns the singleton instance for the VisualStudio2005ColorTable.
		/// </summary>
		public static VisualStudio2005ColorTable Colors
		{
			get
			{
				// Created lazily on first access; the check is not locked, so concurrent first
				// calls may each construct an instance.
				if ( colors == null )
				{
					colors = new VisualStudio2005ColorTable();
				}

				return colors;
			}
		}

		#endregion //Colors

        #region Base Class Overrides

        internal override int GetThemeIndex(MsTheme theme)
        {

            // Aero maps to the blue scheme; every other theme uses the base selection.
            if (theme == MsTheme.Aero)
            {
                return BLUE_THEME;
            }

            return base.GetThemeIndex(theme);

        }

        #endregion  Base Class Overrides

	}
}
