/*
 * Asks Windows Installer, through msi.dll P/Invoke, whether a product, a given patch of a product,
 * or a feature of a product is installed. Each check catches any exception, logs it at error level
 * with its message and stack trace, and returns false, so a failed call gives the same result as
 * not installed.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Infragistics.Wrapper.Core.Logging;
using Infragistics.Wrapper.Interface;

namespace Infragistics.Wrapper.Core.Utilties
{
    public class ProductCodeUtil
    {

        [DllImport("msi.dll")]
        public static extern int MsiQueryProductState(string szProduct);

        [DllImport("msi.dll")]
        public static extern int MsiQueryFeatureState(string szProduct,
            string szFeature);

        [DllImport("msi.dll")]
        private static extern uint MsiEnumPatches(string szProduct,
            uint iPatchIndex, StringBuilder lpPatchBuf,
            StringBuilder lpTransformsBuf,
            ref uint pcchTransformsBuf);


        public static bool IsInstalled(string productCode)
        {
            try
            {
                // Only state 5 counts; any other value, not just -1, returns false.
                int retCode = MsiQueryProductState(productCode);

                // returns 5 if the product is installed
                // INSTALLSTATE_DEFAULT = 5  (Installed (for the current user))
                // INSTALLSTATE_UNKNOWN = -1 (Not configured for use by the current user)
                return retCode == 5;
            }
            catch (Exception ex)
            {
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, SR.GetString("IWC_SearchingRegistryForProductCodeError", ex.Message, ex.StackTrace), true);
                return false;
            }
        }

        /// <summary>
        /// Walks the product's patches by index, starting at 0, until MsiEnumPatches returns
        /// nonzero, which covers both the end of the list and any error; the first matching patch
        /// returns true.
        /// </summary>
        public static bool IsInstalled(string productCode, string patchGuid)
        {
            try
            {
                // Check whether the given patch is installed for this productCode
                uint iContext = 0;
                StringBuilder sbUNUSED = new StringBuilder(38);
                StringBuilder sbPatchCode = new StringBuilder(4096);


                uint len = (uint)sbPatchCode.Capacity;
                
                // sbUNUSED receives each patch code through lpPatchBuf and is sized for one braced
                // GUID, while sbPatchCode receives the transforms list.
                while (MsiEnumPatches(productCode, iContext, sbUNUSED,
                    sbPatchCode, ref len) == 0)
                {
                    // A malformed patch code makes the Guid constructor throw, which is caught
                    // below and returns false.
                    Guid sbGuidConvert = new Guid(sbUNUSED.ToString());

                    // Guid.ToString gives lowercase, hyphenated text without braces, so patchGuid
                    // only matches when written that way; an uppercase or braced value never
                    // matches.
                    if (patchGuid.Equals(sbGuidConvert.ToString()))
                        return true;

                    // MsiEnumPatches writes through len, so it is reset to the full buffer
                    // capacity before the next index.
                    len = (uint)sbPatchCode.Capacity;
                    iContext++;
                }
                
            }
            catch (Exception ex)
            {
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, SR.GetString("IWC_SearchingRegistryForProductCodeError", ex.Message, ex.StackTrace), true);
                return false;
            }

            return false;
        }

        public static bool IsFeatureInstalled(string productCode, string featureId)
        {
            try
            {
                // Only state 3 counts; any other value, not just -1, returns false.
                int retCode = MsiQueryFeatureState(productCode, featureId);

                // returns 3 if the product's feature is installed
                // INSTALLSTATE_LOCAL = 3   The feature is installed locally.
                // INSTALLSTATE_UNKNOWN = -1 (Not configured for use by the current user)
                return retCode == 3;
            }
            catch (Exception ex)
            {
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, SR.GetString("IWC_SearchingRegistryForProductCodeError", ex.Message, ex.StackTrace), true);
                return false;
            }
        }
               


    }
}
