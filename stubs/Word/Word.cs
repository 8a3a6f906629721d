// Stand-in for Microsoft Word (not on this machine, and no COM here): a small object model that
// implements the add-in's interop interfaces and raises Word's events in Word's order, and a Main
// that loads the add-in as Word loads a COM add-in, then acts on typed commands.
using System;
using System.Collections.Generic;
using EVSALIA.WikiBoard.AddIns.Word;
using WORD = Microsoft.Office.Interop.Word;
namespace WordStandIn
{
    public class Window : WORD.Window
    {
        public WORD.WdWindowState WindowState { get; set; }
    }

    public class Document : WORD.Document
    {
        public string Name;
        public readonly Window Window = new Window();
    }

    public class Documents : List<Document>, WORD.Documents
    {
    }

    public class Application : WORD.Application
    {
        static readonly Dictionary<string, WORD.WdWindowState> States = new Dictionary<string, WORD.WdWindowState>
        {
            { "minimize", WORD.WdWindowState.wdWindowStateMinimize },
            { "maximize", WORD.WdWindowState.wdWindowStateMaximize },
            { "normal", WORD.WdWindowState.wdWindowStateNormal },
        };
        readonly Documents documents = new Documents();
        Document active;

        public WORD.Documents Documents { get { return documents; } }
        public event WORD.ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        public event WORD.ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event WORD.ApplicationEvents4_WindowActivateEventHandler WindowActivate;
        public event WORD.ApplicationEvents4_WindowDeactivateEventHandler WindowDeactivate;
        public event WORD.ApplicationEvents4_WindowSizeEventHandler WindowSize;

        /// <summary>
        /// Acts on one typed command, "open NAME", "activate NAME", "minimize NAME", "maximize NAME",
        /// "normal NAME" or "close NAME"; returns the line to print when it can't, else null.
        /// </summary>
        public string Run(string line)
        {
            var words = line.Trim().Split(new[] { ' ' }, 2);
            var command = words[0];
            var name = words.Length == 2 ? words[1] : "";
            if (command != "open" && command != "activate" && command != "close" && !States.ContainsKey(command))
                return "unknown command: " + line;
            var doc = documents.Find(d => d.Name == name);
            if (command == "open" && name != "")
            {
                // Opening a name that is already open adds a second document of that name here,
                // whereas Word hands back the document it already has open.
                doc = new Document { Name = name };
                documents.Add(doc);
                DocumentOpen?.Invoke(doc);
                Activate(doc);
            }
            else if (doc == null)
                return "no document open as: " + name;
            else if (command == "activate")
                Activate(doc);
            else if (command == "close")
            {
                var cancel = false;
                DocumentBeforeClose?.Invoke(doc, ref cancel);
                if (!cancel)
                {
                    documents.Remove(doc);
                    // Closing the active document leaves no document active and raises no window
                    // event in this stub, whereas Word activates another open document's window
                    // and raises WindowActivate for it.
                    if (active == doc)
                        active = null;
                }
            }
            else
            {
                doc.Window.WindowState = States[command];
                WindowSize?.Invoke(doc, doc.Window);
            }
            return null;
        }

        void Activate(Document doc)
        {
            if (active != null)
                WindowDeactivate?.Invoke(active, active.Window);
            active = doc;
            WindowActivate?.Invoke(doc, doc.Window);
        }

        static void Main()
        {
            var word = new Application();
            var addIn = new Connect();
            Array custom = new object[0];
            addIn.OnConnection(word, Extensibility.ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
            addIn.OnAddInsUpdate(ref custom);
            addIn.OnStartupComplete(ref custom);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var error = word.Run(line);
                if (error != null)
                    Console.WriteLine(error);
            }
            addIn.OnBeginShutdown(ref custom);
            addIn.OnDisconnection(Extensibility.ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }
    }
}
