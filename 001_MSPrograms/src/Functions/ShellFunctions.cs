using System;
using System.Diagnostics;

namespace MS.Functions
{
    /// <summary>
    /// What the desktop does with a folder, a file or a web address.
    /// </summary>
    public static class ShellFunctions
    {
        /// <summary>
        /// Opens it with the desktop's own opener: the shell on Windows, xdg-open elsewhere.
        /// </summary>
        public static void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start(target);
            }
            else
            {
                Process.Start("xdg-open", "\"" + target + "\"");
            }
        }
    }
}
