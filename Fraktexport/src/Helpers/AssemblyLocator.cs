/*
 * Keeps a cache of every assembly loaded in the current AppDomain and answers the runtime's
 * requests for assemblies it cannot find. Init must run first: it creates the cache and subscribes
 * both handlers. Each load event stores the assembly under its full name. A resolve request
 * returns the cached assembly whose full name matches exactly. Otherwise, for the AdkNet4Wrapper
 * assembly only, it searches a fixed list of configured directories.
 */
using Fraktexport.Controllers;
using Fraktexport.Properties;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;

namespace Fraktexport.Helpers
{
    public static class AssemblyLocator
    {
        /// <summary>
        /// Null until Init runs, so neither handler may fire before it.
        /// </summary>
        private static ConcurrentDictionary<string, Assembly> assemblies = null;


        /// <summary>
        /// Calling this twice replaces the cache and subscribes each handler a second time.
        /// </summary>
        public static void Init()
        {
            assemblies = new ConcurrentDictionary<string, Assembly>();
            AppDomain.CurrentDomain.AssemblyLoad += CurrentDomain_AssemblyLoad;
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly cached = null;
            try
            {
                // A hit needs args.Name to equal a stored FullName exactly; a partial name misses
                // and falls through.
                if (!assemblies.TryGetValue(args.Name, out cached))
                {
                    ///trying AdkNet4Wrapper.dll
                    if (args.Name.Contains("AdkNet4Wrapper,"))            
                    {
                        LogController.Log.Debug("Trying to load AdkNet4Wrapper");
                        return TryLoadAdminDll("AdkNet4Wrapper.dll");
                    }
                }
            }
            catch(Exception e)
            {
                // Nested so that a failure while logging cannot escape the resolve handler.
                try
                {
                    LogController.Log.Error("Failed to load assembly", e);
                }
                catch { }
            }
            return cached;
        }

        private static Assembly TryLoadAdminDll(string dllfile)
        {
            // Directories are tried in this order, and the first file that loads wins.
            foreach (var path in new string[] {  Settings.Default.VismaProgramPath,
                                                 Globals.Settings.ProgramPath,
                                                 Globals.Settings.AdkPath,
                                                 Globals.Settings.CommonFiles})
            {                
                // Null or empty settings are skipped rather than combined into a relative path.
                if (!string.IsNullOrEmpty(path))
                {
                    var file = Path.Combine(path,dllfile);
                    LogController.Log.Debug($"Trying: {file}");
                    if (File.Exists(file))
                    {
                        try
                        {
                            return Assembly.Load(AssemblyName.GetAssemblyName(file));
                        }
                        catch(Exception ex)
                        {                            
                            LogController.Log.Error($"Failed to load:{file}", ex);
                            // A file that exists but fails to load moves the search on to the next
                            // directory.
                            continue;
                        }
                    }
                    LogController.Log.Debug($"Does not exist: {file}");
                }
            }
            // Returning null tells the runtime this handler could not resolve the request.
            return null;
        }

        private static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            Assembly loaded = args.LoadedAssembly;
            // The indexer overwrites any entry with the same full name instead of throwing.
            assemblies[loaded.FullName] = loaded;
        }
    }
}
