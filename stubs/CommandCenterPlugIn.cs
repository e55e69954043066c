// Stand-in for the host program (CyneRex.CommandCenter) that loads the product's plug-ins:
// only the profile folder that the installer actions ask it for.
using System;
using System.IO;

namespace CyneRex.CommandCenter
{
    public static class PlugIn
    {
        /// <summary>The host program's profile folder.</summary>
        public static string GetProfilesDir()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CommandCenter", "Profiles");
        }
    }
}
