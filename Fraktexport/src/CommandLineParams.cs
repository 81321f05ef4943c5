/*
 * Turns the program's argument array into a CommandLineParams object. The object holds a company
 * path, a register number, an order id, a printer queue id, a search definition and several on/off
 * flags. Parse walks the array once, matching each trimmed token exactly and case-sensitively, and
 * reads option values from the tokens that follow. CheckForProfileName scans the same array
 * separately for a profile name. Equals and GetHashCode both use only Register, VismaPath and
 * OrderNr, so instances that agree on those three act as the same key in hash-based collections.
 * GetHelpText builds a column-aligned usage text.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;

namespace Fraktexport
{
    using log = Controllers.LogController;

    public class CommandLineParams
    {
        private string vismapath;
        private string ordernr;
        private bool _search_and_queue;
        /// <summary>
        /// Stays null unless "/searchandqueue" is followed by a token that does not start with "/".
        /// </summary>
        private string _search_definition;
        private bool _grab_first_in_queue;
        /// <summary>
        /// -1 is the value set by the constructor, and also the value Parse stores when the
        /// "/register" value is not a number.
        /// </summary>
        private int register;
        private bool shutdown;
        private bool sendtologtrade;
        private bool nogui;
        private bool unlockgui;
        /// <summary>
        /// Stays null unless "/skrivarko" or "/skrivareko" is parsed.
        /// </summary>
        private string printerqueueId;

        /// <summary>
        /// "nogui".
        /// 
        /// This will run Fraktexport without user interface (visible) from this start.
        /// </summary>
        public bool DisableGui
        {
            get => nogui; set => nogui = value;
        }

        /// <summary>
        /// PrinterQueueId and SearchDefinition are not set here, so they stay null. SearchAndQueue,
        /// GrabFirstInQueue and UnlockGui stay false.
        /// </summary>
        public CommandLineParams()
        {
            this.vismapath = String.Empty;
            this.OrderNr = String.Empty;
            this.Register = -1;
            this.shutdown = false;
            this.sendtologtrade = false;
            this.nogui = false;
        }

        public string VismaPath
        {
            get
            {
                return this.vismapath;
            }
            set
            {
                this.vismapath = value;
            }
        }

        public bool Shutdown
        {
            get => this.shutdown; set => this.shutdown = value;
        }
        public bool SendToLogtrade
        {
            get => this.sendtologtrade; set => this.sendtologtrade = value;
        }

        public string OrderNr
        {
            get
            {
                return this.ordernr;
            }
            set
            {
                this.ordernr = value;
            }
        }

        public int Register
        {
            get
            {
                return register;
            }
            set
            {
                this.register = value;
            }
        }

        public bool UnlockGui { get => unlockgui; set => unlockgui = value; }

        public string PrinterQueueId { get => printerqueueId; set => printerqueueId = value; }

        public bool SearchAndQueue
        {
            get { return _search_and_queue; }
            set
            {
                // Assigns only when the value differs, with no other side effect, so it behaves
                // like a plain setter.
                if (value != _search_and_queue)
                {
                    _search_and_queue = value;
                }
            }
        }
        public string SearchDefinition
        {
            get { return _search_definition; }
            set
            {
                if (value != _search_definition)
                {
                    _search_definition = value;
                }
            }
        }
        public bool GrabFirstInQueue
        {
            get { return _grab_first_in_queue; }
            set
            {
                if (value != _grab_first_in_queue)
                {
                    _grab_first_in_queue = value;
                }
            }
        }


        /// <summary>
        /// The logger is named after the declaring type, found through reflection. Parse writes the
        /// raw argument list to it at debug level.
        /// </summary>
        private static log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Expects a commandline:
        /// Order of parameter and their values are not important.
        /// commandlineParams := 
        ///     [/commandParam [value]]
        ///     
        ///     Parameters allowed:
        ///     "/vismapath &lt;company&gt;";
        ///     "/register 3";
        ///     "/id 1234";
        ///     "/shutdown";
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static CommandLineParams Parse( string[] args )
        {
            // -----------------------------------------------------------
            // Check if there are any parameters
            // -----------------------------------------------------------
            if( args == null )
            {
                // A null array yields null rather than an object with default values.
                return null;
            }
            // A one-element array also yields null. The loop below starts at index 1, so args[0]
            // is never read as a parameter. An empty array skips the loop and returns an object
            // with all default values.
            if( args.Length == 1 )
            {
                return null;
            }

            // Logs the whole array joined by spaces, including args[0].
            logger.Debug( "CommandLineParams: " + (string.Join( " ", args )) );

            CommandLineParams clp = new CommandLineParams();
            for( int i = 1 ; i < args.Length ; i++ )
            {
                if( args[i].Trim() == "/vismapath" )
                {
                    i++; // move to value
                    // A "/vismapath" that is the last token is an error.
                    if( i < args.Length )
                    {
                        if( !args[i].StartsWith( "/" ) ) // no param
                        {
                            // visma company folder name could have a space
                            // lets work around this 
                            System.Text.StringBuilder sb = new System.Text.StringBuilder( args[i].Trim() );

                            // Gathers every following token up to the next one that starts with
                            // "/", joining them with single spaces. For example, "/vismapath My
                            // Company /id 12" gives VismaPath "My Company" and then parses "/id
                            // 12".
                            i++;
                            for( ; i < args.Length ; i++ )
                            {
                                if( !args[i].StartsWith( "/" ) ) // no param
                                {
                                    sb.Append( " " );
                                    sb.Append( args[i].Trim() );
                                }
                                else
                                {
                                    // Steps back one token so that the outer loop's i++ lands on
                                    // the "/..." token and parses it as the next option.
                                    i--;
                                    break;
                                }
                            }
                            clp.VismaPath = sb.ToString();
                        }
                        else
                        {
                            // A "/vismapath" followed directly by another "/" token is rejected.
                            throw new Exception( "Felaktig parameterhantering" );
                        }
                    }
                    else
                    {
                        throw new Exception( "Felaktigt anrop /vismapath null" );
                    }
                }
                else if( args[i].Trim() == "/register" )
                {
                    // The next token is consumed whatever it is, even if it starts with "/".
                    i++; // move to value
                    if( i < args.Length )
                    {
                        try
                        {
                            clp.Register = int.Parse( args[i].Trim() );
                        }
                        catch( System.FormatException )
                        {
                            // A non-numeric value leaves Register at -1. A number too large for
                            // int raises OverflowException instead, which is not caught here, so
                            // it leaves Parse.
                            clp.register = -1;
                        }
                    }
                    else
                    {
                        throw new Exception( "Felaktigt anrop /registerpath null" );
                    }
                }
                else if( args[i].Trim() == "/id" )
                {
                    // The next token is taken after trimming, even one that starts with "/". A
                    // later "/id" overwrites an earlier one.
                    i++; // move to value
                    if( i < args.Length )
                    {
                        clp.OrderNr = args[i].Trim();
                    }
                    else
                    {
                        throw new Exception( "Felaktigt anrop /id null" );
                    }
                }
                else
                {
                    // The remaining options are tested one after another. A token that matches
                    // none of them is ignored without error.
                    if( args[i].Trim() == "/shutdown" )
                    {
                        clp.shutdown = true;
                    }
                    // "/sendtologtrade" and "/tologtrade" set the same flag.
                    if( args[i].Trim() == "/sendtologtrade" )
                    {
                        clp.sendtologtrade = true;
                    }
                    if( args[i].Trim() == "/tologtrade" )
                    {
                        clp.sendtologtrade = true;
                    }
                    if( args[i].Trim() == "/nogui" )
                    {
                        clp.nogui = true;
                    }
                    if( args[i].Trim() == "/unlockgui" )
                    {
                        clp.unlockgui = true;
                    }
                    // "/skrivarko" and "/skrivareko" (the spelling the help text gives) read a
                    // printer queue value. The following token is always consumed, even if it
                    // starts with "/".
                    if( args[i].Trim() == "/skrivarko" || args[i].Trim() == "/skrivareko" )
                    {
                        i++; // move to value
                        if( i < args.Length )
                        {
                            clp.PrinterQueueId = args[i].Trim();
                        }
                        else
                        {
                            throw new Exception( "Felaktigt anrop /skrivareko null" );
                        }

                    }
                    else if (args[i].Trim() == "/searchandqueue")
                    {
                        // The search definition is optional and is taken only when a next token
                        // exists and does not start with "/". For example, "/searchandqueue abc
                        // /nogui" sets SearchDefinition to "abc" and then parses "/nogui".
                        // "/searchandqueue /nogui" leaves SearchDefinition null.
                        clp.SearchAndQueue = true;
                        int nextParameterIndex = i + 1;
                        if (    nextParameterIndex < args.Length 
                            &&  !args[nextParameterIndex].StartsWith("/"))
                        {
                            clp.SearchDefinition = args[nextParameterIndex].Trim();
                            // Moves i onto the definition, so the loop's i++ continues after it.
                            i = nextParameterIndex;
                            continue;
                        }
                    }
                    else if (args[i].Trim() == "/grabfirstinqueue")
                    {
                        clp.GrabFirstInQueue = true;
                    }

                }
            }

            return clp;
        }

        /// <summary>
        /// Matches "/profile" case-insensitively anywhere in the array, including index 0, and
        /// returns the untrimmed token after the first match. With no match, or with "/profile" as
        /// the last token, it returns an empty string. A null array throws inside the try block;
        /// the exception is logged at debug level and an empty string is returned.
        /// </summary>
        public static String CheckForProfileName(String[] args)
        {
            try { 
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].ToLower() == "/profile" && i + 1 < args.Length)
                    {
                        return args[i + 1];
                    }
                }
            }
            catch (Exception ex)
            {
                log.Log.Debug("CheckForProfileName", ex);
            }

            return String.Empty;
        }

        public override String ToString()
        {
            // Shows only the three fields that Equals compares.
            return String.Format("/VismaPath {0:s} /id {1:s} /Register {2:d} ", this.VismaPath, this.OrderNr, this.Register);
        }

        public override bool Equals(object obj)
        {
            // For two CommandLineParams, equality compares only Register, VismaPath and OrderNr.
            // The flags are ignored.
            if (obj != null && obj.GetType() == typeof(CommandLineParams))
            {
                var other = (CommandLineParams)obj;
                return this.Register == other.Register && this.VismaPath == other.VismaPath && this.OrderNr == other.OrderNr;
            }
            // Any other object, including an instance of a derived class, falls back to
            // object.Equals, which compares references.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Hashes a string built from the same three fields that Equals compares, so equal
            // instances hash alike. For example, Register 3, VismaPath "A" and OrderNr "12" hash
            // the string "3:A:12".
            return String.Format("{0:d}:{1:s}:{2:s}", this.Register, this.VismaPath, this.OrderNr).GetHashCode();
        }

        /// <summary>
        /// Return helptext for FraktExport command line usage.
        /// </summary>
        /// <returns></returns>
        public static String GetHelpText()
        {
            // Each option name is padded to 50 characters, so the "|" descriptions line up in one
            // column.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Usage: FraktExport.exe [/param [<value>]]");
            sb.AppendLine("Params:");
            // "/profile" is read by CheckForProfileName, not by Parse.
            sb.Append(GetPaddedString("/profile <profile>")); sb.AppendLine("| Starts FraktExport with a profile with the same name. Files will be found in c:\\programdata\\draralix\\fraktexport\\<profile>");
            sb.Append(GetPaddedString("/nogui")); sb.AppendLine("| Starts FraktExport invisible.");
            sb.Append(GetPaddedString("/unlockgui")); sb.AppendLine("| Unlocks GUI");
            sb.Append(GetPaddedString("/shutdown")); sb.AppendLine("| Shuts down Fraktexport when the command queue is empty.");
            sb.Append(GetPaddedString("/tologtrade")); sb.AppendLine("| Exports data directly to logtrade");
            sb.Append(GetPaddedString("/vismapath")); sb.AppendLine("| Visma company that should be used.");
            sb.Append(GetPaddedString("/register")); sb.AppendLine("| Visma register, should always be 3.");
            sb.Append(GetPaddedString("/id")); sb.AppendLine("| Visma document number (order number).");
            sb.Append(GetPaddedString("/status ")); sb.AppendLine("| Displays the status for the document number.");
            sb.Append(GetPaddedString("/skrivareko")); sb.AppendLine("| PrinterQueueId when working whith many printers");


            return sb.ToString();
        }

        private static string GetPaddedString(String text)
        {
            return text.PadRight(50);
        }
    }
}
