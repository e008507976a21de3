using System;

namespace Infragistics.Portable.Runtime
{
	/// <summary>
	/// Names the member of the wrapped widget that a platform member maps to, where the two names differ
	/// (059's UltraSpreadsheet.PerformedAction maps to its engine's ActionExecuted).
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public class TSWidgetMemberNameAttribute : Attribute
	{
		public TSWidgetMemberNameAttribute(string name)
		{
			this.Name = name;
		}

		public string Name { get; private set; }
	}
}
