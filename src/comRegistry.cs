/*
 * Reads and writes registry values under a chosen hive in the default registry view. Each call
 * opens its keys, uses them and disposes of them.
 */
using Microsoft.Win32;

namespace comRegistry
{
    public class main
    {
        /// <summary>
        /// Reads a value into objValue; objValue is null when the key or the value is missing.
        /// </summary>
        public bool MyRegistryGetValue(RegistryHive hive, string szSubKey, string szName, ref object objValue, RegistryValueKind kind)
        {
            using (RegistryKey root = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
            using (RegistryKey key = root.OpenSubKey(szSubKey))
            {
                // When the subkey is missing, OpenSubKey gives null and objValue is set to null
                // without throwing. The return value is true only when a value was found.
                objValue = key == null ? null : key.GetValue(szName);
            }
            return objValue != null;
        }

        public void MyRegistrySetValue(RegistryHive hive, string szSubKey, string szName, object objValue, RegistryValueKind kind)
        {
            using (RegistryKey root = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
            using (RegistryKey key = root.CreateSubKey(szSubKey))
            {
                // CreateSubKey creates any missing part of the path first, so a write does not
                // need the key to exist beforehand.
                key.SetValue(szName, objValue, kind);
            }
        }
    }
}
