using Microsoft.Office;
using Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using ObroVik.MSO;

namespace GalraNia
{
  /// <summary>
  /// Item event sink for the add-in module; all handlers are empty, so item adds, changes, removals
  /// and moves pass without action and nothing is cancelled.
  /// </summary>
  public class OutlookItemsEventsClass1 : OBDELIXOutlookItemsEvents
  {
    public OutlookItemsEventsClass1(OBDELIXAddinModule module) : base(module)
    {
    }

    // Occurs when an Item has been added to the Items collection 
    // of the current Folder
    public override void ProcessItemAdd(object item)
    {
    }

    // Occurs when an Item has been changed
    public override void ProcessItemChange(object item)
    {
    }

    // Occurs when an Item has been removed from the Items collection
    public override void ProcessItemRemove()
    {
    }

    // Occurs before a Folder has been moved to another folder
    public override void ProcessBeforeFolderMove(
      object moveTo, 
      ObroVik.MSO.OBDELIXCancelEventArgs e)
    {
    }

    // Occurs before an Item has been moved to another folder
    public override void ProcessBeforeItemMove(object item, 
      object moveTo, 
      ObroVik.MSO.OBDELIXCancelEventArgs e)
    {
    }
  }
}
