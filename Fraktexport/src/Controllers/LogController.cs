namespace Fraktexport.Controllers
{
    using EventLog;
    using log4net;
    using System;

    /// <summary>
    /// En loggningskontroller som stödjer en lokal logg samt en tillgänglighet att producera presentationslogg i GUI.
    /// Presentationsloggen är för närvarande dessvärre en ostrukturerad lista. Det är sålead inte enkelt att presentera
    /// loggen ihop med statusinformation som grupperade resultat från en felsökning, exempelvis.
    /// </summary>
    public class LogController
    {
        /// <summary>
        /// En referens till den lokala loggningen.
        /// </summary>
        public static readonly ILog Log = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// Starttexten för programloggningens kategori för all viktig intern information om programmet
        /// </summary>
        private const string MessageStart = "Start";

        /// <summary>
        /// Sluttexten från programloggningens kategori för all viktig intern information om programmet.
        /// </summary>
        private const string MessageStop = "Avslutad";

        private const string MessageAdminOpen = "Ansluter till Visma Administration";

        private const string MessageAdminClose = "Stänger anslutning till Visma Administration";

        /// <summary>
        /// Den gemensamma instansen av loggningskontrollern.
        /// </summary>
        private static LogController instance = null;

        /// <summary>
        /// Typ av loggningshändelse (främst för felsökning).
        /// </summary>
        public enum EventCode
        {
            /// <summary>
            /// Numbering starts at 1, so Error is 2 and Debug is 3; a default EventCode of 0
            /// matches no named value.
            /// </summary>
            Visma = 1,
            Error,
            Debug
        }

        /// <summary>
        /// OnNewCategoryHandler - runs on categorystart in logcontroller
        /// </summary>
        public event OnNewCategoryHandler OnNewCategoryStart;

        /// <summary>
        /// OnNewCategoryHandler - runs on categorystop in logcontroller
        /// </summary>
        public event OnNewCategoryHandler OnNewCategoryStop;

        /// <summary>
        /// OnNewFileHandler - runs into logcontroller
        /// </summary>
        public event OnNewFileHandler OnNewFile;

        /// <summary>
        /// OnProgressStatusHandler - runs on progressstatus in logcontroller
        /// </summary>
        public event OnProgressStatusHandler OnProgressStatus;

        /// <summary>
        /// OnNewItemHandler - runs on new status in logcontroller
        /// </summary>
        public event OnNewItemHandler OnNewItem;

        /// <summary>
        /// OnNewMessageHandler - runs when new message in logcontroller
        /// </summary>
        public event OnNewMessageHandler OnNewMessage;
        
        /// <summary>
        /// OnItemCloseHandler - runs on item close in logcontroller
        /// </summary>
        public event OnItemCloseHandler OnItemClose;
        
        /// <summary>
        /// OnProgressEventBeginHandler - runs on start progress in logcontroller
        /// </summary>
        public event OnProgressEventBeginHandler OnProgressEventBegin;
        
        /// <summary>
        /// OnProgressEventCloseHandler - runs in progress close in logcontroller
        /// </summary>
        public event OnProgressEventCloseHandler OnProgressEventClose;
        
        /// <summary>
        /// OnProgressEventStepHandler - runs on progress step in logcontroller
        /// </summary>
        public event OnProgressEventStepHandler OnProgressEventStep;

        /// <summary>
        /// OnProfileChangedHandler - runs on profile changed in logcontroller
        /// </summary>
        public event OnProfileChangedHandler OnProfileChanged;

        /// <summary>
        /// OnVismaCompanyChangedHandler - runs on visma changed in logcontroller
        /// </summary>
        public event OnVismaCompanyChangedHandler OnVismaCompanyChanged;

        /// <summary>
        /// OnItemErrorHandler - runs at item errors in logcontroller
        /// </summary>
        public event OnItemErrorHandler OnItemError;

        /// <summary>
        /// OnFileCloseHandler - runs on file close in logcontroller
        /// </summary>
        public event OnFileCloseHandler OnFileClose;

        /// <summary>
        /// OnFileErrorHandler - runs on file errors in logcontroller
        /// </summary>
        public event OnFileErrorHandler OnFileError;

        /// <summary>
        /// Hämtar den gemensamma instansen och skapar den vid behov.
        /// </summary>
        public static LogController Instance
        {
            get
            {
                // The instance is created lazily without a lock, so two threads reaching this at
                // once could each create their own instance; the GUI calls it from a single
                // thread.
                if (instance == null)
                   instance = new LogController();
                return instance;
            }
        }

        /// <summary>
        /// Loggningen konfigureras från programmets app.config.
        /// </summary>
        public static void Init()
        {
            // Must run before anything is written through Log, otherwise log4net has no appenders
            // from app.config and messages are dropped.
            log4net.Config.XmlConfigurator.Configure();
        }

        /// <summary>
        /// Startar loggningen genom att öppna startkategorin.
        /// </summary>
        public void StartLog()
        {
             CategoryOpen(LogController.MessageStart);
        }

        /// <summary>
        /// Avslutar loggningen genom att stänga startkategorin och skriva ett avslutningsmeddelande.
        /// </summary>
        public void EndLog()
        {
            // The category opened by StartLog is closed first, and the stop message is logged
            // after it, outside the category.
            CategoryClose(LogController.MessageStart);
            this.NewMessage(LogController.MessageStop);
        }

        /// <summary>
        /// Rapporterar en statushändelse för pågående arbete.
        /// </summary>
        /// <param name="eventname">Händelsen</param>
        public void ProgressStatusEvent(string eventname)
        {
            if (OnProgressStatus != null)
            {
                this.OnProgressStatus.Invoke(this, new ProgressStatusEvent(eventname));
                // DoEvents lets the form repaint and process input between log events while long
                // work runs on the UI thread; handlers may therefore see re-entrant calls.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Loggar anslutning till Visma Administration.
        /// </summary>
        public void OpenAdmin()
        {
            this.CategoryOpen(LogController.MessageAdminOpen);    
        }

        /// <summary>
        /// CloseAdmin
        /// </summary>
        public void CloseAdmin()
        {
            this.CategoryClose(LogController.MessageAdminClose);
        }
        
        /// <summary>
        /// AddEvent
        /// </summary>
        /// <param name="eventname">The eventname</param>
        public virtual void AddEvent(string eventname)
        {
            this.NewMessage(eventname);
        }
      
        /// <summary>
        /// AddEvent
        /// </summary>
        /// <param name="eventname">The eventname</param>
        /// <param name="eventcode">The eventcode</param>
        public virtual void AddEvent(string eventname, EventCode eventcode)
        {
            // The event code is accepted but not used; the message is logged the same as the
            // overload without a code.
            this.NewMessage(eventname);
        }

        /// <summary>
        /// AddEventDebug
        /// </summary>
        /// <param name="method">The method</param>
        /// <param name="eventname">The eventname</param>
        public virtual void AddEventDebug(string method, string eventname)
        {
            // The "s" format applies only to strings here and prints them unchanged, e.g.
            // "[Search]:: started".
            string message = string.Format("[{0:s}]:: {1:s}", method, eventname);
            Log.Debug(message);
        }

        /// <summary>
        /// NewFile
        /// </summary>
        /// <param name="filename">The filename</param>
        public void NewFile(string filename)
        {
            if (this.OnNewFile != null)
            {
                this.OnNewFile.Invoke(this, new FileHandlerEventArgs(filename));
                System.Windows.Forms.Application.DoEvents();
            }
        }
        
        /// <summary>
        /// NewItem
        /// </summary>
        /// <param name="str">The str</param>
        public void NewItem(string str)
        {
            if (this.OnNewItem != null)
            {
                this.OnNewItem.Invoke(this, new NewItemEventArgs(str));
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Skriver ett nytt meddelande, i loggdialogen och i loggfilen 
        /// (för att underlätta felsökning och potentiell fælsökningsbarhet av slutanvändarens agerande samt programmets gensvar).
        /// </summary>
        /// <param name="message">Skriver ett nytt meddelande, i loggdialogen och i loggfilen</param>
        public void NewMessage(string message)
        {
            if (this.OnNewMessage != null)
            {
                this.OnNewMessage.Invoke(this, new NewMessageEventArgs(message));
                System.Windows.Forms.Application.DoEvents();
            }

            // The file log is written whether or not a GUI handler is attached, so messages are
            // still kept when no form is listening.
            Log.Info(message);
        }

        /// <summary>
        /// Stänger filen
        /// </summary>
        public void FileClose()
        {
            if (this.OnFileClose != null)
            {   
                this.OnFileClose.Invoke(this, new FileHandlerEventArgs());
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Stänger händelsen
        /// </summary>
        public void ItemClose()
        {
            if (this.OnItemClose != null)
            {
                this.OnItemClose.Invoke(this, new ItemCloseEventArgs());
                System.Windows.Forms.Application.DoEvents();
            }
        }
       
        /// <summary>
        /// Startar framstegshändelsen
        /// </summary>
        /// <param name="count">Antal steg</param>
        public void ProgressEventBegin(int count)
        {
            if (this.OnProgressEventBegin != null)
            {
                this.OnProgressEventBegin.Invoke(this, new ProgressEventBeginEventArgs(count));
                System.Windows.Forms.Application.DoEvents();
            }    
        }

        /// <summary>
        /// Framstegsstegshändelse
        /// </summary>
        /// <param name="count">Aktuellt steg</param>
        public void ProgressEventStep(int count)
        {
            if (this.OnProgressEventStep != null)
            {
                this.OnProgressEventStep.Invoke(this, new ProgressEventStepEventArgs(count));
                System.Windows.Forms.Application.DoEvents();
            }    
        }

        /// <summary>
        /// Stänger framstegshändelsen
        /// </summary>
        public void ProgressEventStop()
        {
            if (this.OnProgressEventClose != null)
            {
                this.OnProgressEventClose.Invoke(this, new ProgressEventClose());
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Felhändelse
        /// </summary>
        /// <param name="message">Meddelande vid fel</param>
        public virtual void ItemError(string message)
        {
            if (this.OnItemError != null)
            {
                this.OnItemError.Invoke(this, new ItemErrorEventArgs(message));
                System.Windows.Forms.Application.DoEvents();
            }
            
            Log.Error(message);
        }
        
        /// <summary>
        /// Felhändelse med Exception
        /// </summary>
        /// <param name="message">Meddelande vid fel</param>
        /// <param name="ex">Exceptionklass</param>
        public virtual void ItemError(string message, Exception ex)
        {
            if (this.OnItemError != null)
            {
                this.OnItemError.Invoke(this, new ItemErrorEventArgs(message, ex));
                System.Windows.Forms.Application.DoEvents();
            }
            
            Log.Error(message, ex);
        }

        /// <summary>
        /// Felhändelse för filer
        /// </summary>
        /// <param name="message">Felmeddelande vid filfel</param>
        public void FileError(string message)
        {
            if (this.OnFileError != null)
            {
                this.OnFileError.Invoke(this, new FileErrorEventArgs(message));
                System.Windows.Forms.Application.DoEvents();
            }
            
            // File errors are written at Info level, not Error, so an Error-level filter on the
            // appender will not show them.
            Log.Info(message);
        }
        
        /// <summary>
        /// Kategorihändelse vid öppnande av kategorin
        /// </summary>
        /// <param name="categoryname">Redigerbart eller hårdkodat kategorinamn</param>
        public void CategoryOpen(string categoryname)
        {
            if (this.OnNewCategoryStart != null)
            {
                this.OnNewCategoryStart.Invoke(this, new NewCategoryEventArgs(categoryname));
                System.Windows.Forms.Application.DoEvents();
            }

            Log.Info(categoryname);
        }

        /// <summary>
        /// Kategorihändelse vid stängning av en kategori utan namn
        /// </summary>
        public void CategoryClose()
        {
            CategoryClose(string.Empty);
        }

        /// <summary>
        /// Kategorihändelse vid stängning av kategorin
        /// </summary>
        /// <param name="categoryname">Redigerbart eller hårdkodat kategorinamn</param>
        public void CategoryClose(string categoryname)
        {
            // Category stops are raised only to the GUI; unlike CategoryOpen, nothing is written
            // to the file log.
            if (this.OnNewCategoryStop != null)
            {
                this.OnNewCategoryStop.Invoke(this, new NewCategoryEventArgs(categoryname));
                System.Windows.Forms.Application.DoEvents();
            }
        }
        
        /// <summary>
        /// Meddelar att aktuell profil har ändrats
        /// </summary>
        /// <param name="profile">Profilen som visas i loggen</param>
        public void SelectProfile(string profile)
        {
            if (this.OnProfileChanged != null)
            {
                this.OnProfileChanged.Invoke(this, new ProfileChangedEventArgs(profile));
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Meddelar att valt Visma-företag har ändrats
        /// </summary>
        /// <param name="path">Sökvägen till företaget</param>
        public void SelectVismaCompany(string path)
        {
            if (this.OnVismaCompanyChanged != null)
            {
                this.OnVismaCompanyChanged.Invoke(this, new CompanyChangedEventArgs(path));
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// NewShipment
        /// </summary>
        /// <param name="message">The message</param> 
        internal void NewShipment(string message)
        {
            NewMessage(message);
        }

        /// <summary>
        /// Both ItemDebug overloads are empty, so calls to them neither reach the GUI nor the file
        /// log.
        /// </summary>
        internal void ItemDebug(string message)
        { }

        internal void ItemDebug(string message, Exception ex)
        { }

#region Delegates
        /// <summary>OnFileCloseHandler Delegate</summary>
        public delegate void OnFileCloseHandler(object sender, FileHandlerEventArgs e);

        /// <summary>OnFileErrorHandler Delegate</summary>
        public delegate void OnFileErrorHandler(object sender, FileErrorEventArgs e);

        /// <summary>OnItemCloseHandler Delegate</summary>
        public delegate void OnItemCloseHandler(object sender, ItemCloseEventArgs e);

        /// <summary>OnItemErrorHandler Delegate</summary>
        public delegate void OnItemErrorHandler(object sender, ItemErrorEventArgs e);

        /// <summary>OnNewCategoryHandler Delegate</summary>
        public delegate void OnNewCategoryHandler(object sender, NewCategoryEventArgs e);
      
        /// <summary>OnNewFileHandler Delegate</summary>
        public delegate void OnNewFileHandler(object sender, FileHandlerEventArgs e);
      
        /// <summary>OnNewItemHandler Delegate</summary>
        public delegate void OnNewItemHandler(object sender, NewItemEventArgs e);
      
        /// <summary>OnNewMessageHandler Delegate</summary>
        public delegate void OnNewMessageHandler(object sender, NewMessageEventArgs e);

        /// <summary>OnProfileChangedHandler Delegate</summary>
        public delegate void OnProfileChangedHandler(object sender, ProfileChangedEventArgs e);

        /// <summary>OnProgressEventBeginHandler Delegate</summary>
        public delegate void OnProgressEventBeginHandler(object sender, ProgressEventBeginEventArgs e);

        /// <summary>OnProgressEventCloseHandler Delegate</summary>
        public delegate void OnProgressEventCloseHandler(object sender, ProgressEventClose e);
        
        /// <summary>OnProgressEventStepHandler Delegate</summary>
        public delegate void OnProgressEventStepHandler(object sender, ProgressEventStepEventArgs e);

        /// <summary>OnProgressStatusHandler Delegate</summary>
        public delegate void OnProgressStatusHandler(object sender, ProgressStatusEvent e);

        /// <summary>OnVismaCompanyChangedHandler Delegate</summary>
        public delegate void OnVismaCompanyChangedHandler(object sender, CompanyChangedEventArgs e);
#endregion
    }
}
