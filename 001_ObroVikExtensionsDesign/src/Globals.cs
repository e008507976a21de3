/*
 * Holds shared form subkey names and a string comparison that trims both strings and ignores case
 * under the invariant culture; GetDTE uses that comparison. ADXOLForm returns "OBDELIXForm" for
 * the root key and "ADXXOL" otherwise.
 */
using System;
using System.Globalization;

namespace ObroVik.Extensions.Design
{
	class Globals
	{
		public static string ADXXLForm = "ADXXLForm";
		public static string ADXPPForm = "ADXPPForm";
		public static string ADXWDForm = "ADXWDForm";

		public static string ADXOLForm(bool root)
		{
			if (root)
			{
				return "OBDELIXForm";
			}
			else
			{
				return "ADXXOL";
			}
		}

		public static CultureInfo OBDELIXCultureInfo = CultureInfo.InvariantCulture;

		public static bool CompareOBDELIXStrings(string str1, string str2)
		{
			if (String.Compare(str1.Trim(), str2.Trim(), true, OBDELIXCultureInfo) == 0)
				return true;
			else
				return false;
		}
	}
}
