/*
 * Reports the executing assembly's version number formatted as a string.
 */
using System;
using System.Reflection;

namespace ToolLib.Model
{
    public static class Version
    {
        public static string VersionString { get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); } }
    }
}
