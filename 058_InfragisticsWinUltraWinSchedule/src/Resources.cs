using System.Resources;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Singleton class used to hold strings used for localization.
	/// </summary>
	public class Resources
	{
		#region Constructor

		/// <summary>
		/// The constructor is private and every member is static, so no instance is ever created.
		/// </summary>
		private Resources( )
		{
		}

		#endregion // Constructor

		#region Properties

		#region Customizer

		/// <summary>
		/// The ResourceCustomizer used to override string associated with this library.
		/// </summary>
		public static ResourceCustomizer Customizer
		{
			get
			{
				// This returns the customizer from the global locator; the class holds none of its
				// own.
				return global::ResourceCustomizerLocator.Customizer;
			}
		}

		#endregion // Customizer

		#endregion // Properties

		#region Methods

		#region GetString

		/// <summary>
		/// Retrieves the string associated with the specified key from the resource manager.
		/// </summary>
		/// <param name="name">The name of the string to retrieve.</param>
		/// <param name="args">The arguments to insert into the string if the string contains place holders.</param>
		/// <returns></returns>     
		public static string GetString( string name, params object[] args )
		{
			// Both overloads pass straight through to SR, so this class adds no lookup or caching
			// of its own.
			return SR.GetString( name, args );
		}

		/// <summary>
		/// Retrieves the string associated with the specified key from the resource manager.
		/// </summary>
		/// <param name="name">The name to get the associated resource for.</param>
		/// <returns></returns>
		public static string GetString( string name )
		{
			return SR.GetString( name );
		}

		#endregion // GetString

		#region GetObject

		/// <summary>
		/// Retrieves the object associated with the specified key from the resource manager.
		/// </summary>
		/// <param name="name">The name to get the associated resource for.</param>
		/// <returns></returns>
		public static object GetObject( string name )
		{
			return SR.GetObject( name );
		}

		#endregion // GetObject

		#endregion // Methods
	};

}
