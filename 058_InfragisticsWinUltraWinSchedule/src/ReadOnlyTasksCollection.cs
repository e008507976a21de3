/*
 * Presents the tasks that belong to one project as a read-only view, built lazily from the
 * calendar info's full task collection. Every read (Count, the indexer, CopyTo and both
 * enumerators) first calls VerifyCollection, which rebuilds the cached list whenever it is null.
 * Dirty only clears the cache, so the rescan happens on the next read.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A read only collection of tasks related to a <see cref="Project"/>.
	/// </summary>
    [Serializable]
    [InfragisticsFeatureAttribute(Version = "10.1", FeatureName = "UltraGanttView")]
    public class ReadOnlyTasksCollection : System.Collections.ReadOnlyCollectionBase, System.Collections.Generic.IEnumerable<Task>, System.Collections.ICollection
	{
		private System.Collections.Generic.List<Task>	internalList = null;
		private Project				        			project = null;

		internal ReadOnlyTasksCollection(Project project)
		{
			this.project = project;
		}

		/// <summary>
		/// The number of tasks in the collection.
		/// </summary>
		public override int Count
		{
			get
			{
				this.VerifyCollection();

				return this.internalList != null ? this.internalList.Count : 0;
			}
		}

		/// <summary>
		/// Returns the task at the specified position.
		/// </summary>
		public Task this[int index]
		{
			get
			{
				this.VerifyCollection();

				// An index outside 0..Count-1 returns null instead of throwing; with 3 matching
				// tasks, index 3 or -1 gives null.
				return (this.internalList != null && index >= 0 && index < this.internalList.Count) ? 
					 this.internalList[ index] : 
					 null;
			}
		}

		/// <summary>
		/// The list is not rebuilt here, only discarded, so repeated calls are cheap and the scan
		/// cost falls on the next read.
		/// </summary>
		internal void Dirty()
		{
			this.internalList = null;
		}

		private void VerifyCollection()
		{
			if (this.internalList == null)
			{
				this.internalList = new System.Collections.Generic.List<Task>();

				// A missing project or calendar info leaves the new list empty rather than null,
				// so Count reports 0.
				UltraCalendarInfo calInfo = project != null ? project.CalendarInfo : null;
				TasksCollection allTasks = calInfo != null ? calInfo.Tasks : null;

				if (allTasks != null)
				{
					for (int i = 0, count = allTasks.Count; i < count; i++)
					{
						Task task = allTasks[i];
						Project taskProject = task.Project;

						// Tasks with no project are skipped, matching uses Equals against the
						// owning project, and the order follows the calendar's task collection.
						if (taskProject != null && taskProject.Equals(this.project))
							this.internalList.Add(task);

					}
				}
			}
		}



		void System.Collections.ICollection.CopyTo(Array array, int index)
		{
			this.VerifyCollection();

			((System.Collections.ICollection)this.internalList).CopyTo(array, index);
		}

		#region IEnumerable<Task> Members

        System.Collections.Generic.IEnumerator<Task> IEnumerable<Task>.GetEnumerator()
		{
            this.VerifyCollection();

			if (this.internalList == null)
				 yield break;

			for (int i = 0, count = this.internalList.Count; i < count; i++)
			{
				yield return this.internalList[ i];
			}			
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Non-generic enumeration goes through the generic iterator, so both paths share the same
		/// rebuild check.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			IEnumerable<Task> tasks = this;

			return tasks.GetEnumerator();
		}

		#endregion

	}
}
