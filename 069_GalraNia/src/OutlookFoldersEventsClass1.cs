using Microsoft.Office;
using Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using ObroVik.MSO;

namespace GalraNia
{
  /// <summary>
  /// Folder event sink for the add-in module; every handler is empty, so folder add, change and
  /// remove events have no effect.
  /// </summary>
  public class OutlookFoldersEventsClass1 : OBDELIXOutlookFoldersEvents
  {
    public OutlookFoldersEventsClass1(OBDELIXAddinModule module) : base(module)
    {
    }

    // Occurs when a Folder has been added to the collection 
    public override void ProcessFolderAdd(object folder)
    {
    }

    // Occurs when a Folder has changed
    public override void ProcessFolderChange(object folder)
    {
    }

    // Occurs when a Folder has been removed from the collection
    public override void ProcessFolderRemove()
    {
    }

  }
}
