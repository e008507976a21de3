using System;
using System.Resources;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;

using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Design;

#if !INFRAGISTICS_NAMESPACE
using Infragistics;
#endif



//
// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//

#region Version Info Attributes

//
// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//

#endregion // Version Info Attributes

#region Misc (Compiler, COM)

//
// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
//
[assembly: CLSCompliant(true)]
[assembly: AssemblyVersion("14.1.20141.2178")]
[assembly: NeutralResourcesLanguage("en-US")]
[assembly: SatelliteContractVersion("14.1.20141.2178")]
[assembly: AssemblyFileVersion("14.1.20141.2178")]
[assembly: Guid("427d895f-b8b7-4bde-ab3b-909748651b55")]
[assembly: ComVisible(false)]

#endregion // Misc (Compiler, COM)

[module: SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", Scope = "namespace", Target = "Infragistics.Win.Printing")]
[module: SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", Scope = "namespace", Target = "Infragistics.Win.Printing", MessageId = "Print")]
