using System;

namespace ObroVik.Extensions.Design
{
	/// <summary>
	/// Carries the project, the item template path and the new item's file name to the worker
	/// that adds the item from the template.
	/// </summary>
	class AddItemEventArgs : EventArgs
	{
		public EnvDTE.Project Project;
		public string Template;
		public string NewItemName;

		public AddItemEventArgs(EnvDTE.Project project, string template, string newItemName)
		{
			this.Project = project;
			this.Template = template;
			this.NewItemName = newItemName;
		}
	}
}
