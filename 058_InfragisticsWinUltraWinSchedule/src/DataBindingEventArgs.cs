using System;

namespace Infragistics.Win.UltraWinSchedule
{
	#region TaskDataInitializedEventArgs

	/// <summary>
	/// Defines the event data that is passed when the data of a task has been initialized.
	/// </summary>
	public class TaskDataInitializedEventArgs : System.EventArgs
	{
		#region Private Members

		private Task task;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// The task is stored as given, and the event exposes it read-only.
		/// </summary>
		internal TaskDataInitializedEventArgs ( Task task )
		{
			this.task = task;
		}

		#endregion // Constructor

		#region Task

		/// <summary>
		/// Returns the task associated with the event.
		/// </summary>
		public Task Task
		{
			get
			{
				return this.task;
			}
		}

		#endregion // Task
	}

	#endregion TaskDataInitializedEventArgs

	#region TaskDataErrorEventArgs

	/// <summary>
	/// Event arguments for the TaskDataError event.
	/// </summary>
	public class TaskDataErrorEventArgs : DataErrorEventArgsBase
	{
		#region Private Members

		private Task task;

		/// <summary>
		/// None is the value used when the property ID is not set.
		/// </summary>
		private TasksDataBindingPropertyIds propertyId = TasksDataBindingPropertyIds.None;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Raised by BoundPropertyGet when a required member is null. boundValue is the raw null or
		/// DBNull value that was read.
		/// </summary>
		internal TaskDataErrorEventArgs ( Task task, TasksDataBindingPropertyIds propertyId, 
			bool showMessageBox, string memberName, object boundValue, string message ) 
			: base( showMessageBox, memberName, boundValue, message )
		{
			this.task = task;
			this.propertyId = propertyId;
		}

		#endregion // Constructor

		#region Task

		/// <summary>
		/// Returns the task associated with the event.
		/// </summary>
		public Task Task
		{
			get
			{
				return this.task;
			}
		}
		#endregion // Task

		#region PropertyId

		/// <summary>
		/// The property of the TasksDataBinding. The value of this property indicates the property of the task for which an 
		/// error has occured.
		/// </summary>
		public TasksDataBindingPropertyIds PropertyId
		{
			get
			{
				return this.propertyId;
			}
		}

		#endregion // PropertyId
	}

	#endregion TaskDataErrorEventArgs
}
