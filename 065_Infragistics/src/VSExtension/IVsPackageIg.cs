/*
 * Lets code outside the package fetch a Visual Studio options DialogPage by its type.
 * UpdateCheckLauncher keeps an implementation in its static VsPackage field and calls it from
 * GetOptions.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using Infragistics.VSExtension.OptionsPage;
using Infragistics.VSExtension.Properties;
using Infragistics.VSExtension.Utilities;
using Infragistics.Wrapper.Core.InfoObjects.PackageObjects;
using Infragistics.Wrapper.Core.InfoObjects.WrapperObjects;
using Infragistics.Wrapper.Core.Logging;
using Infragistics.Wrapper.Interface.UI;
using Infragistics.Wrapper.Interface.Utilities;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;

namespace Infragistics.VSExtension
{
    /// <summary>
    /// Used to show Dialog from the core library
    /// </summary>
    public interface IVsPackageIg
    {
        /// <summary>
        /// Callers cast the result to the requested type, so it must return an instance of that
        /// type, for example an OptionsPageGeneral for typeof(OptionsPageGeneral).
        /// </summary>
        DialogPage GetDialogPage(Type type);
    }
}
