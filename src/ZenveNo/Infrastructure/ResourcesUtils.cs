using System;
using System.Reflection;

namespace ZenveNo.Infrastructure
{
    public static class ResourcesUtils
    {
        /// <summary>
        /// True when the assembly embeds a manifest resource of exactly this name.
        /// </summary>
        public static bool EmbeddedResourceExists(Assembly assembly, string name)
        {
            return Array.IndexOf(assembly.GetManifestResourceNames(), name) != -1;
        }
    }
}
