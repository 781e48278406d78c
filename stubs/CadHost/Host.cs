// Stand-in for the CAD program: a small host that does with an add-in what the CAD program does.
// It loads the add-in assembly, starts its entry class, runs one of its macro commands and shuts it down.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using RootPro.RootProCAD;
using RootPro.RootProCAD.Command;

[assembly: InternalsVisibleTo("RCAddInConvertToRpcdCS.Tests")]

namespace RootPro
{
    internal static class Host
    {
        // Usage: CadHost.exe ADDIN.dll COMMAND
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: CadHost.exe ADDIN.dll COMMAND");
                return 2;
            }
            ApplicationEntryPoint addIn = Load(args[0]);
            Application application = new Application();
            CommandManager commandManager = new CommandManager();
            addIn.Start(application, commandManager);
            foreach (MacroCommand command in commandManager.Commands)
            {
                Console.WriteLine("Command: " + command.Name + " \"" + command.Text + "\"");
            }

            MacroCommand toRun = commandManager.Commands.FirstOrDefault(c => c.Name == args[1]);
            if (toRun == null)
            {
                Console.Error.WriteLine("No such command: " + args[1]);
            }
            else
            {
                Console.WriteLine("Running: " + toRun.Name);
                toRun.Callback();
            }

            addIn.Stop();
            Console.WriteLine("Commands left: " + commandManager.Commands.Count);
            Console.WriteLine("Drawings open: " + application.Documents.Opened.Count);
            foreach (Document doc in application.Documents.Opened)
            {
                Console.WriteLine("  " + doc.Path);
            }
            return toRun == null ? 1 : 0;
        }

        // The entry class is found by its base type: nothing reads the [AddIn] attribute, which Mono lacks.
        internal static ApplicationEntryPoint Load(string path)
        {
            Type type = Assembly.LoadFrom(path).GetTypes()
                .First(t => t.IsSubclassOf(typeof(ApplicationEntryPoint)) && !t.IsAbstract);
            return (ApplicationEntryPoint)Activator.CreateInstance(type);
        }
    }
}
