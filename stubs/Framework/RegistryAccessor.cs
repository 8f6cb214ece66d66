// Stand-in for the maker's framework library (com.mivenia.framework.common): registry access
// through Microsoft.Win32.Registry, with only the members zenteVex calls.
namespace com.mivenia.framework.common
{
    using Microsoft.Win32;

    /// <summary>
    /// Reads and writes string values under HKEY_LOCAL_MACHINE and HKEY_CLASSES_ROOT.
    /// </summary>
    public static class RegistryAccessor
    {
        /// <summary>
        /// Reads a string value below HKEY_LOCAL_MACHINE; a missing key or value reads as "".
        /// </summary>
        public static string HKLMReadString(string section, string name)
        {
            return ReadString(Registry.LocalMachine, section, name);
        }

        /// <summary>
        /// Writes a string value below HKEY_LOCAL_MACHINE, creating the key when needed.
        /// </summary>
        public static void HKLMWrite(string section, string name, string value)
        {
            Write(Registry.LocalMachine, section, name, value);
        }

        /// <summary>
        /// Tells whether the key exists below HKEY_LOCAL_MACHINE.
        /// </summary>
        public static bool HKLMCheckSection(string section)
        {
            return CheckSection(Registry.LocalMachine, section);
        }

        /// <summary>
        /// Reads a string value below HKEY_CLASSES_ROOT; a missing key or value reads as "".
        /// </summary>
        public static string HKCRReadString(string section, string name)
        {
            return ReadString(Registry.ClassesRoot, section, name);
        }

        /// <summary>
        /// Writes a string value below HKEY_CLASSES_ROOT, creating the key when needed.
        /// </summary>
        public static void HKCRWrite(string section, string name, string value)
        {
            Write(Registry.ClassesRoot, section, name, value);
        }

        /// <summary>
        /// Tells whether the key exists below HKEY_CLASSES_ROOT.
        /// </summary>
        public static bool HKCRCheckSection(string section)
        {
            return CheckSection(Registry.ClassesRoot, section);
        }

        private static string ReadString(RegistryKey root, string section, string name)
        {
            using (var key = root.OpenSubKey(section))
            {
                var value = key == null ? null : key.GetValue(name);
                return value == null ? string.Empty : value.ToString();
            }
        }

        private static void Write(RegistryKey root, string section, string name, string value)
        {
            using (var key = root.CreateSubKey(section))
            {
                key.SetValue(name, value);
            }
        }

        private static bool CheckSection(RegistryKey root, string section)
        {
            using (var key = root.OpenSubKey(section))
            {
                return key != null;
            }
        }
    }
}
