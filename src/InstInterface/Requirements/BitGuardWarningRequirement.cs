/*
 * Scans the running processes for one named dpbbguard, ignoring case. If it finds one, it sets the
 * warning flag and WarningText. In both outcomes it marks the requirement available, so only an
 * exception leaves isAvailable unset.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace InstInterface.Requirements
{
    public class BitGuardWarningRequirement : ProductRequirement
    {
        public override string Name
        {
            get { return "BitGuardWarningRequirement"; }
        }

        public override void Define()
        {
            try
            {
                var processes = Process.GetProcesses().ToList();
                var foundProcess = processes.Find(
                    r => !string.IsNullOrWhiteSpace(r.ProcessName)
                         && r.ProcessName.ToLowerInvariant() == "dpbbguard");

                if (foundProcess == null)
                {
                    isAvailable = true;
                }
                else
                {
                    isWarning = true;
                    WarningText = "BitGuard f.exe (from eSage) is found. License Helper overwrites the original Sage f.exe.";
                    isAvailable = true;
                }

                Logger.Write("Error in Requirement " + Name + ": " + isAvailable);
            }
            catch (Exception ex)
            {
                // A failure is logged as a warning and leaves the flags as they were.
                Logger.Write("Error in Requirement " + Name + ": " + ex.Message, Logger.MessageStatus.Warning);
            }
        }
    }
}
