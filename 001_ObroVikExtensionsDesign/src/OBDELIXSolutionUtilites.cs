using System;

namespace ObroVik.Extensions.Design
{
	/// <summary>
	/// Helpers that read project settings through the IDE's automation model.
	/// </summary>
	class OBDELIXSolutionUtilites
	{
		/// <summary>
		/// The project's default namespace, the prefix of a new item's full type name.
		/// </summary>
		public static string GetDefaultNameSpace(EnvDTE.Project project)
		{
			return Convert.ToString(project.Properties.Item("DefaultNamespace").Value);
		}
	}
}
