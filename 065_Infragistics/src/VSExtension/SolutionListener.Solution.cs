using System;
using System.Threading;

namespace Infragistics.VSExtension
{
	partial class SolutionListener
	{
		// Kept so that the handlers stay connected to the shell's event sources.
		EnvDTE.SolutionEvents _solutionEvents = null;
		EnvDTE.ProjectItemsEvents _miscFilesEvents = null;

		/// <summary>
		/// Takes the solution that is open now, follows its closing and the files added, removed
		/// and renamed in it, and scans its pages for the controls in use on a pool thread.
		/// </summary>
		void SolutionOpened()
		{
			_solution = _dte.Solution;
			_solnFullName = _solution.FullName;

			if (_solutionEvents == null)
			{
				_solutionEvents = _dte.Events.SolutionEvents;
				_solutionEvents.BeforeClosing += SolutionEvents_BeforeClosing;
				_miscFilesEvents = _dte.Events.MiscFilesEvents;
				_miscFilesEvents.ItemAdded += MiscFilesEvents_ItemAdded;
				_miscFilesEvents.ItemRemoved += MiscFilesEvents_ItemRemoved;
				_miscFilesEvents.ItemRenamed += MiscFilesEvents_ItemRenamed;
			}

			_reportTimer = new System.Threading.Timer(ReportInitControlUse, this, TimeSpan.Zero, Timeout.InfiniteTimeSpan);
		}
	}
}
