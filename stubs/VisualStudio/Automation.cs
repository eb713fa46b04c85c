// Part of the Visual Studio stand-in: the host's automation objects, each answering only the
// members that the add-in calls, through ComObject.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EnvDTE;

namespace VisualStudio
{
    /// <summary>
    /// DTE2, and its Windows2 and Events2.
    /// </summary>
    public class Dte
    {
        public Debugger debugger;
        public List<ToolWindow> toolWindows = new List<ToolWindow>();
        private Host _host;
        private Commands _commands;

        public Dte(Host host, Debugger debugger)
        {
            _host = host;
            _commands = new Commands(host);
            this.debugger = debugger;
        }

        public object get_Commands()
        {
            return _commands;
        }

        public object get_CommandBars()
        {
            return new CommandBar(_host.MainMenuStrip);
        }

        public object get_Windows()
        {
            return this;
        }

        public object get_Events()
        {
            return this;
        }

        public object get_DebuggerEvents()
        {
            return debugger;
        }

        public object get_Debugger()
        {
            return debugger;
        }

        /// <summary>
        /// Unlike Visual Studio, which uses guidPosition as the window's identity, this stub
        /// ignores addIn and guidPosition and only loads className from assemblyPath into a hidden
        /// form.
        /// </summary>
        public object CreateToolWindow2(object addIn, String assemblyPath, String className, String caption, String guidPosition, ref object controlObject)
        {
            controlObject = Assembly.LoadFrom(assemblyPath).CreateInstance(className);
            ToolWindow window = new ToolWindow(caption, (Control)controlObject);
            toolWindows.Add(window);
            return window;
        }
    }

    public class AddIn
    {
        public String progId;

        public AddIn(String progId)
        {
            this.progId = progId;
        }
    }

    public class Commands
    {
        private Host _host;
        private Dictionary<String, Command> _commands = new Dictionary<String, Command>();

        public Commands(Host host)
        {
            _host = host;
        }

        public object Item(object index, int id)
        {
            Command command;
            if (!_commands.TryGetValue((String)index, out command))
                throw new ArgumentException("Value does not fall within the expected range.");
            return command;
        }

        /// <summary>
        /// Only name and buttonText are kept; tooltip, bitmap, status, style and controlType are
        /// ignored here, while Visual Studio applies them to the command.
        /// </summary>
        public object AddNamedCommand2(object addIn, String name, String buttonText, String tooltip, bool msoButton, object bitmap, object[] contextUIGUIDs, int status, int style, object controlType)
        {
            String fullName = ((AddIn)addIn).progId + "." + name;
            Command command = new Command(_host, fullName, buttonText);
            _commands.Add(fullName, command);
            return command;
        }
    }

    public class Command
    {
        private Host _host;
        private String _name;
        private String _buttonText;

        public Command(Host host, String name, String buttonText)
        {
            _host = host;
            _name = name;
            _buttonText = buttonText;
        }

        /// <summary>
        /// Returns null, where Visual Studio returns the CommandBarControl it adds.
        /// </summary>
        public object AddControl(object owner, int position)
        {
            ToolStripItemCollection items = ((CommandBar)owner).strip.Items;
            items.Insert(Math.Min(position - 1, items.Count), new ToolStripMenuItem(_buttonText, null, delegate { _host.execute(_name); }));
            return null;
        }
    }

    /// <summary>
    /// CommandBars, CommandBar, CommandBarControls and CommandBarPopup over a menu: CommandBars["MenuBar"]
    /// is the main menu, and a menu's Controls["Tools"] is that item's popup.
    /// </summary>
    public class CommandBar
    {
        public ToolStrip strip;

        public CommandBar(ToolStrip strip)
        {
            this.strip = strip;
        }

        public object get_Item(object index)
        {
            if (strip.Name == (String)index)
                return this;
            foreach (ToolStripItem item in strip.Items)
            {
                if (item.Text.Replace("&", "") == (String)index)
                    return new CommandBar(((ToolStripMenuItem)item).DropDown);
            }
            throw new ArgumentException("Value does not fall within the expected range.");
        }

        public object get_Controls()
        {
            return this;
        }

        public object get_CommandBar()
        {
            return this;
        }

        public int get_Count()
        {
            return strip.Items.Count;
        }
    }

    /// <summary>
    /// A tool window: hidden until shown, and closing it hides it. Window.Visible is the form's own.
    /// </summary>
    public class ToolWindow : Form
    {
        public object tabPicture;

        public ToolWindow(String caption, Control control)
        {
            Text = caption;
            ClientSize = control.Size;
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
        }

        public void SetTabPicture(object picture)
        {
            tabPicture = picture;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }

    /// <summary>
    /// Debugger, and DebuggerEvents' break event. The debuggee is this process.
    /// </summary>
    public class Debugger
    {
        private dbgDebugMode _mode = dbgDebugMode.dbgDesignMode;
        private Dictionary<String, IntPtr> _variables = new Dictionary<String, IntPtr>();
        private _dispDebuggerEvents_OnEnterBreakModeEventHandler _onEnterBreakMode;

        public Debugger(String[] args)
        {
            foreach (String arg in args)
            {
                String[] parts = arg.Split(new char[] { '=' }, 2);
                byte[] data = File.ReadAllBytes(parts[1]);
                IntPtr memory = Marshal.AllocHGlobal(data.Length);
                Marshal.Copy(data, 0, memory, data.Length);
                _variables[parts[0]] = memory;
            }
        }

        /// <summary>
        /// Always reports dbgEventReasonBreakpoint, whatever caused the break, and ignores the
        /// action a handler sets, which Visual Studio acts on.
        /// </summary>
        public void enterBreakMode()
        {
            _mode = dbgDebugMode.dbgBreakMode;
            dbgExecutionAction action = dbgExecutionAction.dbgExecutionActionDefault;
            if (_onEnterBreakMode != null)
                _onEnterBreakMode(dbgEventReason.dbgEventReasonBreakpoint, ref action);
        }

        public void leaveBreakMode()
        {
            _mode = dbgDebugMode.dbgRunMode;
        }

        public void add_OnEnterBreakMode(_dispDebuggerEvents_OnEnterBreakModeEventHandler handler)
        {
            _onEnterBreakMode += handler;
        }

        public object get_CurrentProcess()
        {
            return (_mode == dbgDebugMode.dbgDesignMode) ? null : new Process();
        }

        /// <summary>
        /// A number is itself and a variable's name its address, both written "0x..." as Visual Studio does.
        /// </summary>
        public object GetExpression(String text, bool useAutoExpandRules, int timeout)
        {
            if (_mode != dbgDebugMode.dbgBreakMode)
                throw new COMException("Operation not supported: the debugger is not in break mode.");

            long number;
            IntPtr address;
            if (_variables.TryGetValue(text, out address))
                number = address.ToInt64();
            else if (!(text.StartsWith("0x") ? Int64.TryParse(text.Substring(2), NumberStyles.HexNumber, null, out number) : Int64.TryParse(text, out number)))
                return new Expression(false, "identifier \"" + text + "\" is undefined");
            return new Expression(true, "0x" + number.ToString("x16"));
        }
    }

    public class Expression
    {
        private bool _isValidValue;
        private String _value;

        public Expression(bool isValidValue, String value)
        {
            _isValidValue = isValidValue;
            _value = value;
        }

        public bool get_IsValidValue()
        {
            return _isValidValue;
        }

        public String get_Value()
        {
            return _value;
        }
    }

    public class Process
    {
        public int get_ProcessID()
        {
            return System.Diagnostics.Process.GetCurrentProcess().Id;
        }
    }
}
