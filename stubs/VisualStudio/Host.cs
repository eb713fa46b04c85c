// Stand-in for Visual Studio, the host program that loads this add-in: it reads
// VisualMemoryAddin.AddIn beside it, starts the add-in as Visual Studio does, puts its commands on
// a Tools menu, and its Debug menu breaks and continues the debuggee, which is this process: each
// name=file argument is a variable in native memory holding that file's bytes.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using EnvDTE;
using Extensibility;

namespace VisualStudio
{
    public class Host : Form
    {
        public Dte dte;
        public IDTExtensibility2 connect;

        [STAThread]
        public static void Main(String[] args)
        {
            Application.Run(new Host(args));
        }

        public Host(String[] args)
        {
            Text = "Visual Studio stand-in";
            MainMenuStrip = new MenuStrip();
            MainMenuStrip.Name = "MenuBar";
            ToolStripMenuItem debugMenu = new ToolStripMenuItem("&Debug");
            MainMenuStrip.Items.Add(new ToolStripMenuItem("&Tools"));
            MainMenuStrip.Items.Add(debugMenu);
            Controls.Add(MainMenuStrip);

            dte = new Dte(this, new Debugger(args));
            debugMenu.DropDownItems.Add("&Break", null, delegate { dte.debugger.enterBreakMode(); });
            debugMenu.DropDownItems.Add("&Continue", null, delegate { dte.debugger.leaveBreakMode(); });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            String folder = Path.GetDirectoryName(typeof(Host).Assembly.Location);
            XmlDocument addInFile = new XmlDocument();
            addInFile.Load(Path.Combine(folder, "VisualMemoryAddin.AddIn"));
            String className = addInFile.GetElementsByTagName("FullClassName")[0].InnerText;
            Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, addInFile.GetElementsByTagName("Assembly")[0].InnerText));
            object application = ComObject.wrap(dte, typeof(EnvDTE80.DTE2));
            object addIn = ComObject.wrap(new AddIn(className), typeof(EnvDTE.AddIn));
            Array custom = new object[0];

            // The one-time UI setup pass, then a normal start on a fresh instance.
            IDTExtensibility2 setup = (IDTExtensibility2)assembly.CreateInstance(className);
            setup.OnConnection(application, ext_ConnectMode.ext_cm_UISetup, addIn, ref custom);
            setup.OnDisconnection(ext_DisconnectMode.ext_dm_UISetupComplete, ref custom);

            connect = (IDTExtensibility2)assembly.CreateInstance(className);
            connect.OnConnection(application, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
            connect.OnStartupComplete(ref custom);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Array custom = new object[0];
            connect.OnBeginShutdown(ref custom);
            connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Runs a command as a menu choice does: the add-in's QueryStatus, then its Exec.
        /// </summary>
        public void execute(String name)
        {
            IDTCommandTarget target = (IDTCommandTarget)connect;
            vsCommandStatus status = vsCommandStatus.vsCommandStatusUnsupported;
            object commandText = null;
            target.QueryStatus(name, vsCommandStatusTextWanted.vsCommandStatusTextWantedNone, ref status, ref commandText);
            if ((status & vsCommandStatus.vsCommandStatusEnabled) == 0)
                return;

            object variantIn = null;
            object variantOut = null;
            bool handled = false;
            target.Exec(name, vsCommandExecOption.vsCommandExecOptionDoDefault, ref variantIn, ref variantOut, ref handled);
        }
    }
}
