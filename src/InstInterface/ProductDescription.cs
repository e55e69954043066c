/*
 * Plain data holders for a product's registered identity and for its shortcuts, with no logic of
 * their own. Every string property defaults to null, and BuildDate defaults to DateTime.MinValue
 * until it is set.
 */
using System;

namespace InstInterface
{
    /// <summary>
    /// Product as it is registered: identity, version and the uninstall entry's texts.
    /// </summary>
    public class ProductDescription
    {
        public string Name { get; set; }
        public string Manufacturer { get; set; }
        public string TypeID { get; set; }
        public string Version { get; set; }
        public string Locale { get; set; }
        public DateTime BuildDate { get; set; }
        public string InstallDir { get; set; }
        public string UninstallIconName { get; set; }
        public string HelpLink { get; set; }
        public string URLInfoAbout { get; set; }
        public string URLUpdateInfo { get; set; }
    }

    public enum ShortcutDestinationEnum
    {
        Desktop = 0,
        ProgramsMenu = 1
    }

    public class ProductShortcut
    {
        /// <summary>
        /// Defaults to Desktop, the enum's zero value.
        /// </summary>
        public ShortcutDestinationEnum Destination { get; set; }
        public string Name { get; set; }
        public string IconLocation { get; set; }
        public string TargetPath { get; set; }
    }
}
