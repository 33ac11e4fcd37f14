/*
 * Detects the running Windows version once, in the constructor, from the platform and version
 * numbers in Environment.OSVersion, and exposes it as an OSType value. Any combination not listed
 * here stays at Unknown, including non-Windows platforms and NT versions other than 3, 4, 5.0–5.2,
 * 6.0 and 6.1.
 */
using System;
using System.Windows.Forms;

namespace ZapDreamBoxLibrary
{
    public class OsVersion
    {
        public OsVersion()
        {
            OperatingSystem osInfo = Environment.OSVersion;

            switch (osInfo.Platform)
            {
                //Windows 95 = Win32Windows; Windows 98 = Win32Windows; Windows  ME = Win32Windows
                case PlatformID.Win32Windows:
                    // Win32Windows releases are told apart by minor version: 0, 10 and 90.
                    switch (osInfo.Version.Minor)
                    {
                        case 0: OsType = OSType.Windows95; break;
                        case 10:
                            if (osInfo.Version.Revision.ToString() == "2222A") {OsType = OSType.Windows98SecondEdition;}
                            else {OsType = OSType.Windows98;}

                            break;
                        case 90: OsType = OSType.WindowsMe; break;
                    }
                    break;
                case PlatformID.Win32NT: //NT 3.51 = Win32NT; NT 4.0 = Win32NT;2000 = Win32NT;XP = Win32NT;2003 = Win32NT;Vista = Win32NT;
                    // NT releases are split by major version, then by minor for 5 and 6: 5.0, 5.1
                    // and 5.2 map to 2000, XP and Server 2003, and 6.0 and 6.1 map to Vista and
                    // Windows 7.
                    switch (osInfo.Version.Major)
                    {
                        case 3: OsType = OSType.WindowsNT351; break;
                        case 4: OsType = OSType.WindowsNT4; break;
                        case 5:
                            if (osInfo.Version.Minor == 0) { OsType = OSType.Windows2000; }
                            else if (osInfo.Version.Minor == 1) { OsType = OSType.WindowsXP; }
                            else if (osInfo.Version.Minor == 2) { OsType = OSType.WindowsServer2003; }

                            break;
                        case 6:
                            if (osInfo.Version.Minor == 0) { OsType = OSType.WindowsVista; }
                            else if (osInfo.Version.Minor == 1) { OsType = OSType.Windows7; }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// The property is settable, so a caller can overwrite the detected value.
        /// </summary>
        public OSType OsType { get; set; }
    }

    public enum OSType
    {
        /// <summary>
        /// As the first member, this is the default value OsType keeps when no case matches.
        /// </summary>
        Unknown,
        Windows95,
        Windows98,
        Windows98SecondEdition,
        WindowsMe,
        WindowsNT351,
        WindowsNT4,
        Windows2000,
        WindowsXP,
        WindowsServer2003,
        WindowsVista,
        Windows7
    }
}
