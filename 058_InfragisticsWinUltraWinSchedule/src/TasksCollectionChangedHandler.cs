/*
 * Declares the internal delegate for handlers of RootTasksCollection change notifications.
 */
namespace Infragistics.Win.UltraWinSchedule
{
    internal delegate void TasksCollectionChangedHandler( RootTasksCollection sender, TasksCollectionChangedEventArgs e );
}
