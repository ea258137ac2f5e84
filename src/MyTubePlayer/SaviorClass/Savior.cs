using System;
using System.Reflection;
using Microsoft.Win32;

namespace MyTubePlayer.SaviorClass
{
    /// <summary>
    /// Keeps an object's public read-write properties in the registry, each as a value of its own
    /// name under a key of HKEY_CURRENT_USER.
    /// </summary>
    public class Savior
    {
        /// <summary>
        /// A missing key or value leaves the property as it is.
        /// </summary>
        public static void Read(object obj, string key)
        {
            using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(key))
            {
                if (regKey == null)
                {
                    return;
                }
                foreach (PropertyInfo property in obj.GetType().GetProperties())
                {
                    object value = regKey.GetValue(property.Name);
                    if (value != null && property.CanRead && property.CanWrite)
                    {
                        property.SetValue(obj, Convert.ChangeType(value, property.PropertyType), null);
                    }
                }
            }
        }

        public static void Save(object obj, string key)
        {
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(key))
            {
                foreach (PropertyInfo property in obj.GetType().GetProperties())
                {
                    if (property.CanRead && property.CanWrite)
                    {
                        regKey.SetValue(property.Name, Convert.ToString(property.GetValue(obj, null)));
                    }
                }
            }
        }
    }
}
