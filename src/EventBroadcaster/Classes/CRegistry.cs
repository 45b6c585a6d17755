/*
 * Keeps settings in the current user's registry, under Software\<project name>.
 */
using Microsoft.Win32;

namespace EventBroadcaster.Classes
{
    class CRegistry
    {
        private string KeyName()
        {
            return @"Software\" + new CWhiteLabels().GetProjectName();
        }

        /// <summary>
        /// Returns the value stored under the name, or "" when nothing is stored.
        /// </summary>
        public string GetRegistry(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName()))
            {
                return key?.GetValue(name)?.ToString() ?? "";
            }
        }

        public void SetRegistry(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName()))
            {
                key.SetValue(name, value);
            }
        }
    }
}
