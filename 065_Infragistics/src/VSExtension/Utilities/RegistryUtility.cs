using Microsoft.Win32;
using System;

namespace Infragistics.VSExtension.Utilities
{
    /// <summary>
    /// A set of static helpers to read and write registry values.
    /// </summary>
    public static class RegistryUtility
    {
        /// <summary>
        /// Reads a value from the given sub key; Returns null if it can't be read.
        /// </summary>
        public static string Read(RegistryKey baseRegistryKey, string subKey, string KeyName)
        {
            // Throws if baseRegistryKey is null, because that call is made outside the try block.
            RegistryKey rk = baseRegistryKey;
            // The key is opened read-only, and a missing sub key gives null rather than an
            // exception.
            RegistryKey sk = rk.OpenSubKey(subKey);
            if (sk == null)
                return null;

            try
            {
                // The value name is upper-cased, so names are matched the same way Write stores
                // them. A value that is not a string throws, and the catch turns that into null.
                return (string)sk.GetValue(KeyName.ToUpper());
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes a value to the given sub key, creating the sub key if needed.
        /// </summary>
        public static bool Write(RegistryKey baseRegistryKey, string subKey, string KeyName, object Value)
        {
            // Any failure, such as lack of access or a null key, is reported only as false.
            try
            {
                RegistryKey rk = baseRegistryKey;
                // Creates the whole sub key path if it is missing and opens it for writing.
                RegistryKey sk = rk.CreateSubKey(subKey);
                // Stored under the upper-cased name so that Read can find it.
                sk.SetValue(KeyName.ToUpper(), Value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes a value from the given sub key.
        /// </summary>
        public static bool DeleteKey(RegistryKey baseRegistryKey, string subKey, string KeyName)
        {
            try
            {
                RegistryKey rk = baseRegistryKey;
                // Opening with CreateSubKey creates the sub key when it is missing, so deleting
                // from a missing path still leaves an empty key behind.
                RegistryKey sk = rk.CreateSubKey(subKey);
                if (sk == null)
                    return true;

                // The name is not upper-cased here, unlike in Read and Write. A missing value
                // throws, so this returns false.
                sk.DeleteValue(KeyName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the given sub key and all its children.
        /// </summary>
        public static bool DeleteSubKeyTree(RegistryKey baseRegistryKey, string subKey)
        {
            try
            {
                RegistryKey rk = baseRegistryKey;
                // Probes for the key first, so a missing sub key counts as success instead of
                // throwing.
                RegistryKey sk = rk.OpenSubKey(subKey);
                if (sk != null)
                    rk.DeleteSubKeyTree(subKey);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the number of sub keys of the given sub key.
        /// </summary>
        public static int SubKeyCount(RegistryKey baseRegistryKey, string subKey)
        {
            try
            {
                RegistryKey rk = baseRegistryKey;
                RegistryKey sk = rk.OpenSubKey(subKey);
                if (sk != null)
                    return sk.SubKeyCount;
                // A missing key and a read failure both report 0.
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the number of values of the given sub key.
        /// </summary>
        public static int ValueCount(RegistryKey baseRegistryKey, string subKey)
        {
            try
            {
                RegistryKey rk = baseRegistryKey;
                RegistryKey sk = rk.OpenSubKey(subKey);
                if (sk != null)
                    return sk.ValueCount;
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the names of the sub keys of the given sub key.
        /// </summary>
        public static string[] GetSubKeyNames(RegistryKey baseRegistryKey, string subKey)
        {
            try
            {
                RegistryKey rk = baseRegistryKey;
                RegistryKey sk = rk.OpenSubKey(subKey);
                if (sk != null)
                    return sk.GetSubKeyNames();
                // Returns an empty array instead of null, so callers can loop over the result
                // without a null check.
                return new string[0];
            }
            catch (Exception)
            {
                return new string[0];
            }
        }
    }
}
