/*
 * Reports whether the operating system is 64-bit or 32-bit, using
 * Environment.Is64BitOperatingSystem. OSBits never returns Unknown.
 */
using System;

namespace InstInterface
{
    /// <summary>
    /// Bitness of the operating system.
    /// </summary>
    public static class OSVersionInfo
    {
        public enum SoftwareArchitecture
        {
            Unknown = 0,
            Bit32 = 1,
            Bit64 = 2
        }

        public static SoftwareArchitecture OSBits
        {
            get { return Environment.Is64BitOperatingSystem ? SoftwareArchitecture.Bit64 : SoftwareArchitecture.Bit32; }
        }
    }
}
