using System;

namespace ZenveNo.Infrastructure
{
    public enum KnownFolder
    {
        ProgramFiles
    }

    public static class KnownFolders
    {
        /// <summary>
        /// The folder as Environment gives it; empty where the system has none (Mono on Linux).
        /// </summary>
        public static string GetPath(KnownFolder folder)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }
    }
}
