/*
 * Decides whether the running Windows is at least a given release and service pack. Callers set
 * Version and ServicePack; Define then takes the release's major.minor from exactVersions,
 * compares it with Environment.OSVersion while ignoring the build, and stores the result in
 * isAvailable. The naming table only feeds Name. Because the base class compares by Name, Vista
 * and 2008 requirements with the same service pack are equal.
 */
using System;
using System.Collections.Generic;

namespace InstInterface.Requirements
{
    public class MinOSVersionRequirement : ProductRequirement
    {
        private readonly Dictionary<OSNamesEnum, string> naming =
            new Dictionary<OSNamesEnum, string>
                {
                    {OSNamesEnum.Windows2000, "NT5.0"},
                    { OSNamesEnum.WindowsXP, "NT5.1"},
                    { OSNamesEnum.Windows2003, "NT5.2"},
                    { OSNamesEnum.WindowsVista, "NT6.0"},
                    { OSNamesEnum.Windows2008, "NT6.0"},
                    { OSNamesEnum.Windows7OrWindows2008R2, "NT6.1"}
                };

        /// <summary>
        /// Each third part is 0, and Define copies it into the version read from the environment,
        /// so the build never affects the result.
        /// </summary>
        private readonly Dictionary<OSNamesEnum, string> exactVersions =
            new Dictionary<OSNamesEnum, string>
                {
                    {OSNamesEnum.Windows2000, "5.0.0"},
                    {OSNamesEnum.WindowsXP, "5.1.0"},
                    {OSNamesEnum.Windows2003, "5.2.0"},
                    {OSNamesEnum.WindowsVista, "6.0.0"},
                    {OSNamesEnum.Windows2008, "6.0.0"},
                    {OSNamesEnum.Windows7OrWindows2008R2, "6.1.0"}
                };

        private OSNamesEnum version;
        public OSNamesEnum Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// The service pack becomes the fourth component. At 0, Name leaves out the "sp" suffix.
        /// </summary>
        private int servicePack;
        public int ServicePack
        {
            get { return servicePack; }
            set { servicePack = value; }
        }

        public override string Name
        {
            // For example, Windows7OrWindows2008R2 with ServicePack 1 gives
            // "MinOSVersionRequirement (NT6.1sp1)".
            get { return "MinOSVersionRequirement (" + naming[Version] + (ServicePack > 0 ? "sp" + ServicePack : "") + ")"; }
        }

        public override void Define()
        {
            try
            {
                var parsedVersion = exactVersions[Version].Split('.');
                var exactVersion = new Version(int.Parse(parsedVersion[0]), int.Parse(parsedVersion[1]), int.Parse(parsedVersion[2]), ServicePack);
                // Environment.OSVersion.Version holds the build in its third component and the
                // service pack's major number in the high word of its fourth. The build is left
                // out, so on a matching major.minor the service pack decides.
                var verFromEnv = Environment.OSVersion.Version;
                isAvailable = new Version(verFromEnv.Major, verFromEnv.Minor, exactVersion.Build, Math.Max(verFromEnv.Revision, 0) >> 16).CompareTo(exactVersion) >= 0;
                Logger.Write("Error in Requirement " + this.Name + ": " + isAvailable);
            }
            catch (Exception ex)
            {
                Logger.Write("Error in Requirement " + this.Name + ": " + ex.Message, Logger.MessageStatus.Warning);
            }
        }

        public enum OSNamesEnum
        {
            Windows2000 = 0,
            WindowsXP = 1,
            Windows2003 = 2,
            WindowsVista = 3,
            Windows2008 = 4,
            Windows7OrWindows2008R2 = 5
        }
    }
}
