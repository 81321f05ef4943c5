/*
 * Runs a named-pipe server loop that receives command-line arguments from other processes and
 * queues them on the main form. Each round creates a pipe under FormMain.PipeName and publishes it
 * in FormMain.ServerPipeStream. It then blocks for one client, reads every line the client sends,
 * parses the lines with CommandLineParams and hands the result to FormMain.Instance. The loop
 * repeats while FormMain.StartNewPipes is true.
 */
using Fraktexport.Controllers;
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;

namespace Fraktexport.utils
{
    public class ServerPipe
    {
        private readonly int maxpipestarttries = 3;

        public ServerPipe()
        {
            // Konstruktor - ingen specifik initiering behövs
        }

        /// <summary>
        /// Startar en serverpipe som lyssnar på klientanslutningar och hanterar kommandon.
        /// </summary>
        public void ThreadStartServer()
        {
            int tries = 0;

            try
            {
                // The flag is checked only between rounds, so clearing it takes effect after the
                // current client has been handled or the wait has ended.
                while (Equals(FormMain.StartNewPipes, true))
                {
                    // Gives up once tries exceeds 3, so four failed starts in a row, each followed
                    // by a 3-second pause, end listening; the outer catch then logs the error and
                    // lets the thread exit.
                    if (tries > maxpipestarttries)
                    {
                        throw new Exception("Too many pipe start errors");
                    }

                    try
                    {
                        LogController.Log.Debug("ThreadStartServer::" + FormMain.PipeName);

                        var serverPipeStream = new NamedPipeServerStream(FormMain.PipeName);
                        // Stored on the form before waiting, so other code can reach the pipe that
                        // is currently blocking in WaitForConnection.
                        FormMain.ServerPipeStream = serverPipeStream;

                        using (serverPipeStream)
                        {
                            // Resetting here makes tries count failures since the last pipe that
                            // was created, not failures over the thread's whole life.
                            tries = 0;

                            var sr = new StreamReader(FormMain.ServerPipeStream);
                            FormMain.ServerPipeStream.WaitForConnection();

                            try
                            {
                                string line;
                                var cmds = new System.Collections.Generic.List<string>();
                                // ReadLine returns null only when the client closes its end, so
                                // one message is every line written before that close.
                                while ((line = sr.ReadLine()) != null)
                                {
                                    cmds.Add(line);
                                }

                                // A client that connects and sends nothing queues nothing; a null
                                // from Parse is also dropped.
                                if (cmds.Count() > 0)
                                {
                                    var param = CommandLineParams.Parse(cmds.ToArray());
                                    if (param != null)
                                    {
                                        FormMain.Instance.EnqueueFromCommandLine(null, new QueueEventArgs { Param = param });
                                    }
                                }
                            }
                            catch (ThreadAbortException)
                            {
                            }
                            catch (Exception e)
                            {
                                LogController.Log.Error("Misslyckades köa commando", e);
                            }

                            try
                            {
                                sr.Close();
                            }
                            catch
                            {
                                // Ignorera fel vid stängning av StreamReader
                            }
                        }

                        try
                        {
                            FormMain.ServerPipeStream.Disconnect();
                        }
                        catch
                        {
                            // Ignorera fel vid disconnect
                        }
                    }
                    catch
                    {
                        // Failures in creating, waiting or closing land here; after the pause the
                        // loop checks the flag again before retrying.
                        tries++;
                        Thread.Sleep(3000);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                // Reached after too many failures or any other escaping error; the thread then
                // ends and no pipe is listening any more.
                LogController.Log.Error("Pipe-servern avslutades", e);
            }
        }
    }
}
