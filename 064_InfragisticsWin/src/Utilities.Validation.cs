using System;
using System.ComponentModel;

namespace Infragistics.Win
{
	public static partial class Utilities
	{
		/// <summary>
		/// Throws InvalidEnumArgumentException unless <paramref name="value"/> is a member of
		/// <paramref name="enumType"/>, or for a flags enum, a combination of its members.
		/// </summary>
		public static void VerifyIsValidEnum(Type enumType, int value)
		{
			if (Enum.IsDefined(enumType, value))
				return;
			if (enumType.IsDefined(typeof(FlagsAttribute), false))
			{
				int all = 0;
				foreach (object member in Enum.GetValues(enumType))
					all |= Convert.ToInt32(member);
				if ((value & ~all) == 0)
					return;
			}
			throw new InvalidEnumArgumentException("value", value, enumType);
		}
	}
}
