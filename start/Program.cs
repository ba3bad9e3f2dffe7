// The start example: does the host CAD program's part with the stand-in host (stubs/) and no
// more. It loads the built add-in as the host does, runs the add-in's macro command so that its
// panel shows, opens the document named on the command line (or makes a new one) and runs the
// Windows Forms loop until the panel's window is closed.
using System;
using System.IO;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        RootPro.RootProCAD.Application host = new RootPro.RootProCAD.Application();
        RootPro.RootProCAD.ApplicationEntryPoint addIn =
            host.LoadAddIn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RCAddInSelectLayerGroupCS.dll"));

        // The add-in's command is named after its title, as a user would type it.
        if (!host.CommandManager.RunMacroCommand("RC Select Layer Group"))
        {
            Console.Error.WriteLine("The add-in registered no command of that name.");
            return 1;
        }

        if (args.Length > 0)
        {
            if (host.Documents.Open(Path.GetFullPath(args[0]), false) == null)
                Console.Error.WriteLine("No such file: " + args[0]);
        }
        else
        {
            host.Documents.Add("");
        }

        Application.Run(host.DockingBars.Find("RCAddInSelectLayerGroupDockingBar").UserCtrl.FindForm());
        host.UnloadAddIn(addIn);
        return 0;
    }
}
