using System;

namespace Infragistics
{
	/// <summary>
	/// Marks a class or member as part of a feature, with the version that brought it; the names
	/// are the constants of <see cref="FeatureInfo"/>.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, AllowMultiple = false, Inherited = false )]
	internal sealed class InfragisticsFeatureAttribute : Attribute
	{
		/// <summary>
		/// The name of the feature.
		/// </summary>
		public string FeatureName { get; set; }

		/// <summary>
		/// The name of the part of the feature.
		/// </summary>
		public string SubFeatureName { get; set; }

		/// <summary>
		/// The version that brought the feature.
		/// </summary>
		public string Version { get; set; }
	}
}
