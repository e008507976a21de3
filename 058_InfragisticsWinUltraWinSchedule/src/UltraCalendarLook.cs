using System.ComponentModel.Design;


using System.Windows.Forms;
using System.Security.Permissions;

using Infragistics.Shared.Serialization;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.UltraWinSchedule
{
}
