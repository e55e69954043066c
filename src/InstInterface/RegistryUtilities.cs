/*
 * Copies a registry subtree into memory and writes it back. DumpKey walks a key depth-first and
 * records each value's name, kind and raw data in a tree of RegKeyDump and RegValueDump objects.
 * RestoreKey rebuilds that tree under the matching hive. The stored key names are absolute, with
 * the hive prefix included, and that prefix is what RestoreKey uses to choose the hive.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace InstInterface
{
    public class RegistryUtilities
    {
        /// <summary>
        /// Values are recorded before subkeys, and each key's Name is its full path, such as
        /// HKEY_CURRENT_USER\Software\X, which is the form RestoreKey expects.
        /// </summary>
        public static RegKeyDump DumpKey(RegistryKey sourceKey)
        {
            var resultDump = new RegKeyDump();
            resultDump.Name = sourceKey.Name;
            var values = sourceKey.GetValueNames();
            foreach (var valueName in values)
            {
                // DoNotExpandEnvironmentNames keeps expandable strings in their %VAR% form, so the
                // data matches the kind read on the next line and is restored unchanged.
                object value = sourceKey.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                RegistryValueKind kind = sourceKey.GetValueKind(valueName);
                resultDump.Values.Add(new RegValueDump { Name = valueName, Kind = kind, Value = value });

            }

            var names = sourceKey.GetSubKeyNames();
            for (int i = 0; i < names.Length; i++)
            {
                var keyName = names[i];
                // Subkeys are opened read-only and closed once dumped; the walk is depth-first and
                // recursion depth matches tree depth.
                using (RegistryKey subKey = sourceKey.OpenSubKey(keyName))
                    resultDump.SubKeys.Add(DumpKey(subKey));

            }

            return resultDump;
        }

        /// <summary>
        /// Takes the hive from the name's prefix, so "HKEY_CURRENT_USER\Software\X" becomes
        /// CreateSubKey("Software\X") on CurrentUser. Any other name, including a bare hive name
        /// with no trailing backslash, returns null and writes nothing. The returned key is left
        /// open for the caller to close.
        /// </summary>
        public static RegistryKey RestoreKey(RegKeyDump dump)
        {
            RegistryKey result;
            if (dump.Name.StartsWith(@"HKEY_CURRENT_USER\")) result = Registry.CurrentUser.CreateSubKey(dump.Name.Replace(@"HKEY_CURRENT_USER\", ""));
            else
            if (dump.Name.StartsWith(@"HKEY_LOCAL_MACHINE\")) result = Registry.LocalMachine.CreateSubKey(dump.Name.Replace(@"HKEY_LOCAL_MACHINE\", ""));
            else
            if (dump.Name.StartsWith(@"HKEY_USERS\")) result = Registry.Users.CreateSubKey(dump.Name.Replace(@"HKEY_USERS\", ""));
            else
            if (dump.Name.StartsWith(@"HKEY_CLASSES_ROOT\")) result = Registry.ClassesRoot.CreateSubKey(dump.Name.Replace(@"HKEY_CLASSES_ROOT\", ""));
            else
            if (dump.Name.StartsWith(@"HKEY_CURRENT_CONFIG\")) result = Registry.CurrentConfig.CreateSubKey(dump.Name.Replace(@"HKEY_CURRENT_CONFIG\", ""));
            else
                return null;


            foreach (var item in dump.Values)
            {
                // An existing value with the same name is overwritten, and values already in the
                // key but absent from the dump stay as they are.
                result.SetValue(item.Name, item.Value, item.Kind);
            }

            foreach (var item in dump.SubKeys)
            {
                // Subkeys restore from their own full names, so the returned handle is for the top
                // key only; a subkey's own handle is closed here.
                RestoreKey(item).Close();
            }


            return result;
        }


        /// <summary>
        /// Holds one value, with the data object exactly as GetValue returned it.
        /// </summary>
        public class RegValueDump
        {
            RegistryValueKind _kind;
            public RegistryValueKind Kind
            {
                get { return _kind; }
                set { _kind = value; }
            }
            string _name;
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            object _value;
            public object Value
            {
                get { return _value; }
                set { _value = value; }
            }
            public override string ToString()
            {
                return Name + @"  -  " + Value;
            }
        }

        /// <summary>
        /// The lists are created in the constructor and exposed without setters, so callers fill
        /// them in place.
        /// </summary>
        public class RegKeyDump
        {

            List<RegKeyDump> _subKeys;
            List<RegValueDump> _values;
            string _name;

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            public List<RegKeyDump> SubKeys
            {
                get { return _subKeys; }
            }
            public List<RegValueDump> Values
            {
                get { return _values; }
            }

            public override string ToString()
            {
                return Name;
            }

            public RegKeyDump()
            {
                _subKeys = new List<RegKeyDump>();
                _values = new List<RegValueDump>();
            }

        }
    }
}
