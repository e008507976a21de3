/*
 * Holds the details of one change to a task collection: the task, its project, the kind of change,
 * a row number and a level. All are fixed when the object is built and can then only be read.
 */
namespace Infragistics.Win.UltraWinSchedule
{
	#region TasksCollectionChangedEventArgs Class

	internal class TasksCollectionChangedEventArgs
	{
		private Project		project		= null;
		private Task		task		= null;
		private TasksCollectionChangeType	changeType	= TasksCollectionChangeType.None;
		private int			rowNumber   = -1;
		private int			level		= -1;

		/// <summary>
		/// Every field is assigned here, so the -1 and None initializers above are always replaced
		/// by the caller's values.
		/// </summary>
		internal TasksCollectionChangedEventArgs( Task task, Project project, TasksCollectionChangeType changeType, int rowNumber, int level)
		{
			this.task		= task;
			this.project	= project;
			this.changeType = changeType;
			this.rowNumber  = rowNumber;
			this.level		= level;
		}

		internal Task Task
		{
			get { return this.task; }
		}

		internal Project Project
		{
			get { return this.project; }
		}

		internal TasksCollectionChangeType ChangeType
		{
			get { return this.changeType; }
		}

		internal int RowNumber
		{
			get { return this.rowNumber; }
		}

		internal int Level
		{
			get { return this.level; }
		}
	}
	#endregion //TasksCollectionChangedEventArgs Class
}
