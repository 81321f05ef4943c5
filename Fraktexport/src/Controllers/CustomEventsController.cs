/*
 * Launches external programs configured for two moments: after a LogTrade transfer is finished and
 * after it is sent. Both public methods read the custom events config section and return quietly
 * when the section or the event group is missing or the event list is empty. They then start each
 * configured executable in turn, with arguments built by CreateCommandLine from the event args and
 * the event's parameter set version. Optional user credentials are copied into a SecureString, and
 * the method can wait for each program up to a timeout. Failures are logged at debug level and
 * rethrown to the caller.
 */
using BELNOLIO.Adk;
using BELNOLIO.Helpers.AdkDataDefines;
using Fraktexport.DataTypes;
using Fraktexport.DataTypes.CustomEventArgs;
using Fraktexport.Helpers;
using Fraktexport.Interop;
using Fraktexport.Models;
using System;
using System.Diagnostics;
using System.Linq;
using System.Security;

namespace Fraktexport.Controllers
{
    public class CustomEventsController
    {
        public static void ExecuteAfterFinishLogTradeEvents(ExecuteAfterLogTradeArgs args)
        {
            LogController.Log.Debug("ExecuteAfterFinishLogTradeEvents");
            try
            {
                var section = CustomEventsConfigSections.GetConfig();

                if (section == null)
                {
                    return;
                }
                if (section.AfterFinishLogTrade == null)
                {
                    return;
                }
                if (section.AfterFinishLogTrade.CustomEvents.Count == 0)
                {
                    return;
                }
                foreach (CustomEvent item in section.AfterFinishLogTrade.CustomEvents)
                {
                    // A missing executable only skips this event; the loop goes on with the next
                    // one.
                    if (!System.IO.File.Exists(item.Executable))
                    {
                        LogController.Log.ErrorFormat("Executable is missing for {0:s}", item.Executable);
                        continue;
                    }
                    // Both the SecureString and the Process are disposed at the end of each event;
                    // disposing the Process object releases its handle but does not end the
                    // started program.
                    using (SecureString securePassword = new SecureString())
                    using (Process process = new Process())
                    {
                        process.StartInfo.FileName = item.Executable;
                        process.StartInfo.Arguments = CreateCommandLine(args, item);
                        process.StartInfo.WorkingDirectory = item.Workdir;
                        process.StartInfo.CreateNoWindow = true;
                        // UseShellExecute must be false for Process to accept UserName and
                        // Password, and it also lets CreateNoWindow take effect.
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.ErrorDialog = false;
                        // Credentials are applied only when Username is non-empty; with a null
                        // Password the program is started as that user with no password set here.
                        if (!String.IsNullOrEmpty(item.Username))
                        {
                            process.StartInfo.UserName = item.Username;
                            if (item.Password != null)
                            {
                                // Copies the plain-text configured password character by
                                // character, since StartInfo.Password only accepts a SecureString.
                                foreach (char c in item.Password)
                                {
                                    securePassword.AppendChar(c);
                                }
                                process.StartInfo.Password = securePassword;
                            }

                        }
                        LogController.Log.Debug("Starting process");
                        // Returning here also skips every later event in the list, not only this
                        // one.
                        if (!process.Start())
                        {
                            LogController.Log.Debug("Failed to start process");
                            return;
                        }

                        LogController.Log.Debug("Started");
                        if (item.WaitForExit == true)
                        {
                            LogController.Log.Debug("Waiting ...");
                            // Waits at most WaitTimeout milliseconds, or 30000 when none is set;
                            // after the timeout the program keeps running and the loop continues.
                            process.WaitForExit(item.WaitTimeout ?? 30000);
                        }
                        process.Close();
                    }
                    // Forces a collection after each event; any exception from it is ignored so it
                    // cannot end the loop.
                    try
                    {
                        GC.Collect();
                    }
                    catch { }

                }
            }
            catch (Exception ex)
            {
                // Logged only at debug level and then rethrown, so the caller decides how a failed
                // launch is handled; the finally still logs "Leaving".
                LogController.Log.Debug("Failed to start", ex);
                throw;
            }
            finally
            {
                LogController.Log.Debug("Leaving");
            }
        }
        public static void ExecuteAfterSentToLogTradeEvents(ExecuteAfterLogTradeArgs args)
        {
            LogController.Log.Debug("ExecuteAfterSentToLogTradeEvents");
            // Here the config is read outside the try, so a config error reaches the caller
            // without the debug log or the "Leaving" entry.
            var section = CustomEventsConfigSections.GetConfig();

            if (section == null)
            {
                return;
            }
            if (section.AfterSentToLogTrade == null)
            {
                return;
            }
            if (section.AfterSentToLogTrade.CustomEvents.Count == 0)
            {
                return;
            }

            try
            {

                foreach (CustomEvent item in section.AfterSentToLogTrade.CustomEvents)
                {
                    if (!System.IO.File.Exists(item.Executable))
                    {
                        LogController.Log.ErrorFormat("Executable is missing for {0:s}", item.Executable);
                        continue;
                    }
                    using (SecureString securePassword = new SecureString())
                    using (Process process = new Process())
                    {
                        process.StartInfo.FileName = item.Executable;
                        process.StartInfo.Arguments = CreateCommandLine(args, item);
                        process.StartInfo.WorkingDirectory = item.Workdir;
                        process.StartInfo.CreateNoWindow = true;
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.ErrorDialog = false;
                        if (!String.IsNullOrEmpty(item.Username))
                        {
                            process.StartInfo.UserName = item.Username;
                            if (item.Password != null)
                            {
                                foreach (char c in item.Password)
                                {
                                    securePassword.AppendChar(c);
                                }
                                process.StartInfo.Password = securePassword;
                            }
                        }
                        LogController.Log.Debug("Starting process");
                        if (!process.Start())
                        {
                            LogController.Log.Debug("Failed to start process");
                            return;
                        }

                        LogController.Log.Debug("Started");
                        if (item.WaitForExit == true)
                        {
                            LogController.Log.Debug("Waiting ...");
                            process.WaitForExit(item.WaitTimeout ?? 30000);
                        }
                    }
                    // In this method the collection call is not guarded, and the Process is
                    // disposed without an explicit Close call.
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("Failed to start", ex);
                throw;
            }
            finally
            {
                LogController.Log.Debug("Leaving");
            }
        }
        /// <summary>
        /// Joins the parts that args produce for the event's ParamSetVersion with single spaces,
        /// and null args give an empty string. For example, parts "A" and "B 1" become "A B 1",
        /// because no quoting is added here.
        /// </summary>
        private static string CreateCommandLine(ExecuteAfterLogTradeArgs args, CustomEvent customEvent)
        {
            string[] paramsList = new string[] { };
            if (args != null)
            {
                paramsList = args.ToArgumentString(customEvent.ParamSetVersion);
            }

            return string.Join(" ", paramsList);
        }

    }
}
