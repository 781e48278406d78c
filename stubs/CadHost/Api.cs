// Stand-in for the CAD program's API: only the members that src/ uses. It converts nothing:
// a drawing is the bytes of its file, and each call it serves writes one line to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using RootPro.RootProCAD.Command;

namespace RootPro.RootProCAD
{
    public abstract class ApplicationEntryPoint
    {
        public Application Application { get; private set; }
        public CommandManager CommandManager { get; private set; }

        protected abstract string PrimaryCookie { get; }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnShutdown()
        {
        }

        // The host's part: what the CAD program does when it loads and unloads an add-in.
        internal void Start(Application application, CommandManager commandManager)
        {
            Application = application;
            CommandManager = commandManager;
            FinishInitialization();
        }

        internal void Stop()
        {
            OnShutdown();
        }
    }

    public class Application
    {
        private readonly Documents documents = new Documents();

        public Documents Documents
        {
            get { return documents; }
        }
    }

    public class Documents
    {
        private readonly List<Document> opened = new List<Document>();

        /// <summary>The drawings open in the host, in the order they were opened.</summary>
        internal IList<Document> Opened
        {
            get { return opened.AsReadOnly(); }
        }

        /// <summary>Opens a drawing; null when the file cannot be read.</summary>
        public Document Open(string path)
        {
            byte[] data;
            try
            {
                data = File.ReadAllBytes(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                Console.WriteLine("Open failed: " + path + " (" + e.Message + ")");
                return null;
            }
            Document doc = new Document(this, path, data);
            opened.Add(doc);
            Console.WriteLine("Opened: " + path);
            return doc;
        }

        internal void Remove(Document doc)
        {
            opened.Remove(doc);
        }
    }

    public class Document
    {
        private readonly Documents owner;
        private readonly byte[] data;

        internal Document(Documents owner, string path, byte[] data)
        {
            this.owner = owner;
            this.data = data;
            Path = path;
        }

        internal string Path { get; private set; }

        public void SaveAs(string path)
        {
            File.WriteAllBytes(path, data);
            Console.WriteLine("Saved: " + Path + " as " + path);
        }

        public void Close()
        {
            owner.Remove(this);
            Console.WriteLine("Closed: " + Path);
        }
    }
}

namespace RootPro.RootProCAD.Command
{
    public delegate void MacroCommandCallback();

    public class CommandManager
    {
        private readonly List<MacroCommand> commands = new List<MacroCommand>();

        /// <summary>The registered macro commands, in the order they were added.</summary>
        internal IList<MacroCommand> Commands
        {
            get { return commands.AsReadOnly(); }
        }

        public void AddMacroCommand(string name, string text, MacroCommandCallback callback)
        {
            commands.Add(new MacroCommand(name, text, callback));
            Console.WriteLine("Command added: " + name + " \"" + text + "\"");
        }

        // A new delegate for the same method equals the registered one, so removal compares by Equals.
        public void RemoveMacroCommand(MacroCommandCallback callback)
        {
            MacroCommand command = commands.Find(c => c.Callback.Equals(callback));
            if (command != null)
            {
                commands.Remove(command);
                Console.WriteLine("Command removed: " + command.Name);
            }
        }
    }

    internal class MacroCommand
    {
        internal MacroCommand(string name, string text, MacroCommandCallback callback)
        {
            Name = name;
            Text = text;
            Callback = callback;
        }

        internal string Name { get; private set; }
        internal string Text { get; private set; }
        internal MacroCommandCallback Callback { get; private set; }
    }
}
