using System;
using Microsoft.Win32;
using System.Windows;
namespace WpfApplication1
{
    /// <summary>
    /// Base class for modifying registry to move to and query the system registry.
    /// Consists a property for whether to show errors to user or be silent and 
    /// a base register property for setting root register path.
    /// </summary>
    public class ModifyRegistry
    {
        /// <summary>
        /// Variable that stores whether to show error or not.
        /// </summary>
        private bool showError;

        /// <summary>
        /// Variable that stores base register.
        /// </summary>
        private RegistryKey baseRegistryKey = Registry.CurrentUser;

        /// <summary>
        /// o and Fred keep the raw and converted value from the last Read call. subKey keeps the
        /// path from the last Write call and also appears in the error title of SubKeyCount.
        /// </summary>
        public object o;//Stored in the Value
        public UInt32 Fred;
        public string subKey;

        public ModifyRegistry()
        {
        }


        /// <summary>
        /// Get or sets showing error.
        /// </summary>
        public bool ShowError
        {
            get { return showError; }
            set { showError = value; }
        }

        /// <summary>
        /// Get and sets root register.
        /// </summary>
        public RegistryKey BaseRegistryKey
        {
            get { return baseRegistryKey; }
            set { baseRegistryKey = value; }
        }

        /// <summary>
        /// Read method for reading the value of key of a subkey in the either HKLM or HKCU 
        /// current user registries. 
        /// </summary>
        /// <param name="KeyName">Key to get value for.</param>
        /// <returns>Value of the key if found or exception is handled.</returns>
        public string Read(string KeyName, string mode, string prjName)
        {
            // Values sit under the project subkey, then the mode subkey, of the fixed settings
            // path. A missing key gives null, but a missing value converts to 0 and so reads as
            // "00000000".
            RegistryKey rk = baseRegistryKey.OpenSubKey("SOFTWARE\\MellaDor\\" + prjName + "\\" + mode, false);
            if (rk == null)
                return null;
            try
            {
                o = rk.GetValue(KeyName);
                // A DWORD comes back as int. Stored values at or above 0x80000000 are negative, so
                // Convert.ToUInt32 throws OverflowException and Read returns null. A non-numeric
                // string value also throws.
                Fred = Convert.ToUInt32(o);
                // Returns eight uppercase hex digits with leading zeros, e.g. 255 gives 000000FF.
                return Fred.ToString("X8");
            }
            catch (Exception e)
            {
                ShowErrorMessage(e, "Reading registry " + KeyName.ToUpper());
                return null;
            }
            finally
            {
                rk.Close();
            }
        }
        public bool Write(string subMode, string KeyName, object Value, string prjName)
        {
            try
            {
                subKey = "SOFTWARE\\MellaDor\\" + prjName + "\\" + subMode;
                // CreateSubKey opens the key, or creates every missing level of the path.
                RegistryKey rSubKey = baseRegistryKey.CreateSubKey(subKey);
            
                // Value must be convertible to a DWORD; otherwise SetValue throws and the method
                // returns false.
                using (rSubKey) rSubKey.SetValue(KeyName, Value, RegistryValueKind.DWord);
                return true;
            }
            catch (Exception e)
            {
                ShowErrorMessage(e, "Writing registry " + KeyName.ToUpper());
                return false;
            }
        }
        /// <summary>
        /// Delete a value from the sub key of the base register.
        /// </summary>
        /// <param name="KeyName">Key to delete.</param>
        /// <returns>True if success or false if unsuccessful</returns>
        public bool DeleteKey(string KeyName, string mode, string prjName)
        {
            try
            {
                RegistryKey rk = baseRegistryKey.OpenSubKey("SOFTWARE\\MellaDor\\" + prjName + "\\" + mode, true);
                if (rk == null)
                    return true;
                // With throwOnMissingValue true, a missing value throws and the method returns
                // false. A missing key returns true above.
                using (rk) rk.DeleteValue(KeyName, true);
                return true;
            }
            catch (Exception e)
            {
                ShowErrorMessage(e, "Deleting SubKey SOFTWARE\\MellaDor\\HPLighting");
                return false;
            }
        }

        /// <summary>
        /// Delete a complete subKey tree of the base register.
        /// </summary>
        /// <returns>True if success or false if unsuccessful</returns>
        public bool DeleteSubKeyTree()
        {
            try
            {
                // The key is opened first because the single-argument DeleteSubKeyTree throws when
                // the key is missing. This way an absent tree counts as success.
                RegistryKey rk = baseRegistryKey.OpenSubKey("SOFTWARE\\MellaDor\\HPLighting");
                if (rk != null)
                {
                    rk.Close();
                    baseRegistryKey.DeleteSubKeyTree("SOFTWARE\\MellaDor\\HPLighting");
                }
                return true;
            }
            catch (Exception e)
            {
                ShowErrorMessage(e, "Deleting SubKey SOFTWARE\\MellaDor\\HPLighting");
                return false;
            }
        }

        /// <summary>
        /// Retrieve the count of subkeys at the current key.
        /// </summary>
        /// <returns>Count of subkeys or nothing if key does not exist.</returns>
        public int SubKeyCount()
        {
            try
            {
                RegistryKey rk = baseRegistryKey.OpenSubKey("SOFTWARE\\MellaDor\\HPLighting");
                // Counts only the direct subkeys of the fixed path, not nested ones.
                if (rk != null)
                    using (rk) return rk.SubKeyCount;
                return 0;
            }
            catch (Exception e)
            {
                // If Write has not run yet, subKey is null and the title ends after the prefix.
                ShowErrorMessage(e, "Retriving subkeys of " + subKey );
                return 0;
            }
        }


        /// <summary>
        /// Retrieve the count of values.
        /// </summary>
        /// <returns>Count of values</returns>
        public int ValueCount()
        {
            try
            {
                RegistryKey rk = baseRegistryKey.OpenSubKey("SOFTWARE\\MellaDor\\HPLighting");
                // Counts only the values stored directly on the fixed key, not those in its
                // subkeys.
                if (rk != null)
                    using (rk) return rk.ValueCount;
                return 0;
            }
            catch (Exception e)
            {
                ShowErrorMessage(e, "Retriving keys of SOFTWARE\\MellaDor\\HPLighting");
                return 0;
            }
        }

        /// <summary>
        /// Shortcut method for showing errors in a message dialog.
        /// </summary>
        /// <param name="e">Exception which occoured.</param>
        /// <param name="Title">Title of the Message dialog</param>
        private void ShowErrorMessage(Exception e, string Title)
        {
            // showError starts false, so failures are silent by default. Callers still get the
            // null, false or 0 result.
            if (showError == true)
            {
                MessageBox.Show(e.Message,
                                Title);
            }
        }
    }
}
