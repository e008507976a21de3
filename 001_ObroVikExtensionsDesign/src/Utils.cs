/*
 * Opens Office add-in registry keys under HKEY_CURRENT_USER or HKEY_LOCAL_MACHINE, and clears
 * values or subkeys from a given key. Each root helper creates or opens Software, steps through
 * Microsoft\Office\<application>, and opens a writable AddIns key, or Common\VSTOUserData. The
 * form and module helpers build on those roots: they add a ProgID or assembly name and a form
 * subkey name from Globals. Every helper catches any exception and returns null. A key missing
 * anywhere in a chain makes the next OpenSubKey call run on null, so the helper gives null instead
 * of throwing.
 */
using System;
using Microsoft.Win32;

namespace ObroVik.Extensions.Design
{
	class Utils
	{
		internal static RegistryKey VSTOUserData(bool CurrentUser)
		{
			try
			{
				RegistryKey regKey = null;
				if (CurrentUser)
				{
					regKey = Registry.CurrentUser;
				}
				else
				{
					regKey = Registry.LocalMachine;
				}

				if (regKey != null)
				{
					// Software is created if it is absent; Microsoft, Office and Common are opened
					// read-only only to step through, and only VSTOUserData is opened for writing.
					regKey = regKey.CreateSubKey("Software").OpenSubKey("Microsoft").OpenSubKey("Office").OpenSubKey("Common").OpenSubKey("VSTOUserData", true);
				}
				return regKey;
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey VstoOutlookFormAddinModuleRegistryKey(bool CurrentUser, string AssemblyName)
		{
			try
			{
				// With CurrentUser true and assembly "A", this opens
				// HKEY_CURRENT_USER\Software\Microsoft\Office\Common\VSTOUserData\A\ADXXOL.
				return VSTOUserData(CurrentUser).OpenSubKey(AssemblyName, true).OpenSubKey(Globals.ADXOLForm(false), true);
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey VstoExcelFormAddinModuleRegistryKey(bool CurrentUser, string AssemblyName)
		{
			try
			{
				return VSTOUserData(CurrentUser).OpenSubKey(AssemblyName, true).OpenSubKey(Globals.ADXXLForm, true);
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey VstoWordFormAddinModuleRegistryKey(bool CurrentUser, string AssemblyName)
		{
			try
			{
				return VSTOUserData(CurrentUser).OpenSubKey(AssemblyName, true).OpenSubKey(Globals.ADXWDForm, true);
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey VstoPowerPointFormAddinModuleRegistryKey(bool CurrentUser, string AssemblyName)
		{
			try
			{
				return VSTOUserData(CurrentUser).OpenSubKey(AssemblyName, true).OpenSubKey(Globals.ADXPPForm, true);
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey OutlookAddinsRegistryKey(bool CurrentUser)
		{
			try
			{
				RegistryKey regKey = null;
				if (CurrentUser)
				{
					regKey = Registry.CurrentUser;
				}
				else
				{
					regKey = Registry.LocalMachine;
				}

				if (regKey != null)
				{
					regKey = regKey.CreateSubKey("Software").OpenSubKey("Microsoft").OpenSubKey("Office").OpenSubKey("Outlook").OpenSubKey("AddIns", true);
				}
				return regKey;
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey OutlookFormAddinsRegistryKey(bool CurrentUser)
		{
			try
			{
				// ADXOLForm(true) gives "OBDELIXForm", so this opens that subkey directly under
				// Outlook's AddIns key.
				return OutlookAddinsRegistryKey(CurrentUser).OpenSubKey(Globals.ADXOLForm(true), true);
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey OutlookFormAddinModuleRegistryKey(bool CurrentUser, string ProgID)
		{
			try
			{
				// ProgID "My.Addin" leads to Outlook\AddIns\My.Addin\ADXXOL, because
				// ADXOLForm(false) gives the per-module name.
				return OutlookAddinsRegistryKey(CurrentUser).OpenSubKey(ProgID, true).OpenSubKey(Globals.ADXOLForm(false), true);
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey ExcelAddinsRegistryKey(bool CurrentUser)
		{
			try
			{
				RegistryKey regKey = null;
				if (CurrentUser)
				{
					regKey = Registry.CurrentUser;
				}
				else
				{
					regKey = Registry.LocalMachine;
				}

				if (regKey != null)
				{
					regKey = regKey.CreateSubKey("Software").OpenSubKey("Microsoft").OpenSubKey("Office").OpenSubKey("Excel").OpenSubKey("AddIns", true);
				}
				return regKey;
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey ExcelFormAddinsRegistryKey(bool CurrentUser)
		{
			try
			{
				return ExcelAddinsRegistryKey(CurrentUser).OpenSubKey(Globals.ADXXLForm, true);
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey ExcelFormAddinModuleRegistryKey(bool CurrentUser, string ProgID)
		{
			try
			{
				// Follows the same pattern as the Outlook helpers but uses ADXXLForm as the form
				// subkey at both the add-ins level and the per-ProgID level.
				return ExcelAddinsRegistryKey(CurrentUser).OpenSubKey(ProgID, true).OpenSubKey(Globals.ADXXLForm, true);
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey WordAddinsRegistryKey(bool CurrentUser)
		{
			try
			{
				RegistryKey regKey = null;
				if (CurrentUser)
				{
					regKey = Registry.CurrentUser;
				}
				else
				{
					regKey = Registry.LocalMachine;
				}

				if (regKey != null)
				{
					regKey = regKey.CreateSubKey("Software").OpenSubKey("Microsoft").OpenSubKey("Office").OpenSubKey("Word").OpenSubKey("AddIns", true);
				}
				return regKey;
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey WordFormAddinsRegistryKey(bool CurrentUser)
		{
			try
			{
				return WordAddinsRegistryKey(CurrentUser).OpenSubKey(Globals.ADXWDForm, true);
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey WordFormAddinModuleRegistryKey(bool CurrentUser, string ProgID)
		{
			try
			{
				return WordAddinsRegistryKey(CurrentUser).OpenSubKey(ProgID, true).OpenSubKey(Globals.ADXWDForm, true);
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey PowerPointAddinsRegistryKey(bool CurrentUser)
		{
			try
			{
				RegistryKey regKey = null;
				if (CurrentUser)
				{
					regKey = Registry.CurrentUser;
				}
				else
				{
					regKey = Registry.LocalMachine;
				}

				if (regKey != null)
				{
					regKey = regKey.CreateSubKey("Software").OpenSubKey("Microsoft").OpenSubKey("Office").OpenSubKey("PowerPoint").OpenSubKey("AddIns", true);
				}
				return regKey;
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey PowerPointFormAddinsRegistryKey(bool CurrentUser)
		{
			try
			{
				return PowerPointAddinsRegistryKey(CurrentUser).OpenSubKey(Globals.ADXPPForm, true);
			}
			catch
			{
				return null;
			}
		}

		internal static RegistryKey PowerPointFormAddinModuleRegistryKey(bool CurrentUser, string ProgID)
		{
			try
			{
				return PowerPointAddinsRegistryKey(CurrentUser).OpenSubKey(ProgID, true).OpenSubKey(Globals.ADXPPForm, true);
			}
			catch
			{
				return null;
			}
		}

		public static void DeleteAllValuesForTheRegistryKey(RegistryKey regKey)
		{
			try
			{
			// Deletes every value of regKey, which must be writable; a failure ends the loop
			// silently and keeps the remaining values.
			if (regKey != null)
			{
				string[] valueNames = regKey.GetValueNames();
				for (int i = 0; i < valueNames.Length; i++)
				{
					regKey.DeleteValue(valueNames[i]);
				}
			}
		}
			catch{}
		}

		public static void DeleteAllKeysForTheRegistryKey(RegistryKey regKey, string filter)
		{
			try
			{
			if (regKey != null)
			{
				string[] subKeys = regKey.GetSubKeyNames();
				for (int i = 0; i < subKeys.Length; i++)
				{
					// An empty filter matches every name, since IndexOf of "" returns 0; otherwise
					// a name is deleted when it contains filter, compared case-sensitively.
					if (subKeys[i].IndexOf(filter) > -1 || filter.Length == 0)
					{
						// DeleteSubKey throws for a subkey that has subkeys of its own, and the
						// catch then drops the rest of the list.
						regKey.DeleteSubKey(subKeys[i]);
					}
				}
			}
		}
			catch{}
		}
	}
}
