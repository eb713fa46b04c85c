/*
 * Visual Studio add-in entry point that registers four Tools menu commands and runs four Visual
 * Memory tool windows, each hosting a VisualMemoryControl. OnConnection stores the host DTE2 and
 * AddIn objects and the static instance, and in the UI setup mode adds commands VisualMemory1 to
 * VisualMemory4 to the Tools menu. After startup, initControls creates the four windows and
 * subscribes to debugger break-mode events, so each break calls autoUpdate on every control. Exec
 * shows the window that matches the invoked command, and OnDisconnection shuts the controls down.
 * OnConnection must run first, because later steps read _applicationObject and _addInInstance.
 */
using System;
using Microsoft.VisualStudio.CommandBars;
using System.Resources;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using Extensibility;

namespace VisualMemoryAddin
{
    /// <summary>The object for implementing an Add-in.</summary>
    /// <seealso class='IDTExtensibility2' />
	public partial class Connect : IDTExtensibility2, IDTCommandTarget
	{
        /// <summary>
        /// Set in OnConnection so the static OnEnterBreakMode handler can reach this instance's
        /// controls.
        /// </summary>
        private static Connect _me;

        private DTE2 _applicationObject;
        private AddIn _addInInstance;
        private Events2 _events2;
        private DebuggerEvents _debuggerEvents;
        private WindowVisibilityEvents _windowVisEvents;
        /// <summary>
        /// One control per tool window, numbered 1 to 4; they stay null until initControls runs
        /// from OnStartupComplete, which is why the shutdown and break-mode code test them for
        /// null.
        /// </summary>
        private VisualMemoryControl control1 = null;
        private VisualMemoryControl control2 = null;
        private VisualMemoryControl control3 = null;
        private VisualMemoryControl control4 = null;

        private EnvDTE.Window _toolWin1;

        
		/// <summary>Implements the constructor for the Add-in object. Place your initialization code within this method.</summary>
		public Connect()
		{
		}

        /// <summary>Called when the add-in is loaded; the one-time UI setup pass puts the commands on the Tools menu.</summary>
        public virtual void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            // The host hands over its DTE2 and AddIn objects untyped; these casts keep them for
            // command lookup and tool window creation.
            _applicationObject = (DTE2)application;
            _addInInstance = (AddIn)addInInst;
            _me = this;

            // Commands and menu items are built only in the ext_cm_UISetup mode; other connect
            // modes just store the host objects.
            if (connectMode == ext_ConnectMode.ext_cm_UISetup)
            {
                // An empty context GUID array, passed by ref to AddNamedCommand2 when a command
                // has to be created.
                object[] contextGUIDs = new object[] { };
                CommandBar menuBarCommandBar = ((CommandBars)_applicationObject.CommandBars)["MenuBar"];
                CommandBarPopup toolsPopup = (CommandBarPopup)menuBarCommandBar.Controls["Tools"];

                // Index 1 to 4 produces command names VisualMemory1 to VisualMemory4, and each one
                // is appended to the end of the Tools popup.
                for (int index = 1; index <= 4; index++)
                    addCommandMenu(index, contextGUIDs, toolsPopup.CommandBar);
            }
        }

        /// <summary>Called when the add-in was updated, before OnStartupComplete().</summary>
        /// <param name="custom">Previous versions custom add-in settings</param>
        public virtual void OnAddInsUpdate(ref Array custom)
        {
        }

        /// <summary>Called when we are about to quit.</summary>
        public virtual void OnBeginShutdown(ref Array custom)
        {

        }

        /// <summary>Called after the host application has finished loading. Use this to perform add-in initialization.</summary>
        public virtual void OnStartupComplete(ref Array custom)
        {
            // Tool windows and the debugger subscription are created here, after the host finishes
            // loading, rather than in OnConnection.
            initControls();
        }


        /// <summary>Called when the add-in gets unloaded.</summary>
        /// <param name="removeMode">The default removing mode is ext_dm_UserClosed.</param>
        public virtual void OnDisconnection(ext_DisconnectMode removeMode, ref Array custom)
		{
            // For every removal mode except ext_dm_UISetupComplete, each control that exists gets
            // shutdown(); the null checks skip controls that were never created.
            if (removeMode != ext_DisconnectMode.ext_dm_UISetupComplete)
            {
                if (control1 != null)
                    control1.shutdown();

                if (control2 != null)
                    control2.shutdown();

                if (control3 != null)
                    control3.shutdown();

                if (control4 != null)
                    control4.shutdown();
            }
		}


        /// <summary>Implements the functionality of the command executed in the host application.</summary>
        public virtual void Exec(string CmdName, vsCommandExecOption ExecuteOption, ref object VariantIn, ref object VariantOut, ref bool handled)
        {
            // Starts false so the host treats any command not matched below as unhandled.
            handled = false;

            // Only the default execute option does anything; with other options, handled stays
            // false.
            if (ExecuteOption == vsCommandExecOption.vsCommandExecOptionDoDefault)
            {
                // Full names are the prefix VisualMemoryAddin.Connect. plus the short name built
                // in addCommandMenu, so index 1 gives VisualMemoryAddin.Connect.VisualMemory1.
                if (CmdName.CompareTo("VisualMemoryAddin.Connect.VisualMemory1") == 0)
                {
                    if (!control1.getWindow().Visible) control1.getWindow().Visible = true;
                    handled = true;
                }

                if (CmdName.CompareTo("VisualMemoryAddin.Connect.VisualMemory2") == 0)
                {
                    control2.getWindow().Visible = true;
                    handled = true;
                }

                if (CmdName.CompareTo("VisualMemoryAddin.Connect.VisualMemory3") == 0)
                {
                    control3.getWindow().Visible = true;
                    handled = true;
                }

                if (CmdName.CompareTo("VisualMemoryAddin.Connect.VisualMemory4") == 0)
                {
                    control4.getWindow().Visible = true;
                    handled = true;
                }
            }
        }

        /// <summary>Implements the QueryStatus method of the IDTCommandTarget interface. This is called when the command's availability is updated</summary>
        public virtual void QueryStatus(string CmdName, vsCommandStatusTextWanted NeededText, ref vsCommandStatus StatusOption, ref object CommandText)
        {
            // Status is set only when no text is requested; any name containing the VisualMemory
            // prefix, which covers all four commands, is reported as supported and enabled.
            if(NeededText == vsCommandStatusTextWanted.vsCommandStatusTextWantedNone)
            {
                if(CmdName.Contains("VisualMemoryAddin.Connect.VisualMemory"))
                { StatusOption = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled; }
            }
        }

        /// <summary>
        /// Wired to OnEnterBreakMode in initControls, so it runs each time the debugger breaks; it
        /// refreshes every created control through the static _me.
        /// </summary>
        public static void OnEnterBreakMode(EnvDTE.dbgEventReason reason,ref EnvDTE.dbgExecutionAction execAction)
        {
            if(_me.control1 != null) _me.control1.autoUpdate();
            if(_me.control2 != null) _me.control2.autoUpdate();
            if(_me.control3 != null) _me.control3.autoUpdate();
            if(_me.control4 != null) _me.control4.autoUpdate();
        }

        private void initControls()
        {
            // CreateToolWindow2 loads the control class by name from this assembly file, which is
            // the add-in's own.
            Windows2 windows2 = (Windows2)_applicationObject.Windows;
            String assemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;

            // Each window gets its own fixed GUID so the host can tell the four windows apart; the
            // index becomes the caption suffix and is passed to the control.
            control1 = createControl(windows2, assemblyPath, 1, "{5E2F0C61-3D4A-4B8E-9C1F-2A7B6D9E0F11}");
            control2 = createControl(windows2, assemblyPath, 2, "{5E2F0C61-3D4A-4B8E-9C1F-2A7B6D9E0F12}");
            control3 = createControl(windows2, assemblyPath, 3, "{5E2F0C61-3D4A-4B8E-9C1F-2A7B6D9E0F13}");
            control4 = createControl(windows2, assemblyPath, 4, "{5E2F0C61-3D4A-4B8E-9C1F-2A7B6D9E0F14}");

            // The DebuggerEvents object is kept in a field so it stays referenced while the
            // break-mode handler is attached.
            _events2 = (Events2)_applicationObject.Events;
            _debuggerEvents = _events2.DebuggerEvents;
            _debuggerEvents.OnEnterBreakMode += new _dispDebuggerEvents_OnEnterBreakModeEventHandler(OnEnterBreakMode);
        }

        /// <summary>
        /// CreateToolWindow2 creates the named control class inside a new tool window and returns
        /// it through controlObject; init then gives the control its window, index and the DTE, and
        /// the tab icon comes from the control.
        /// </summary>
        private VisualMemoryControl createControl(Windows2 windows2, String assemblyPath, int index, String guid)
        {
            object controlObject = null;
            EnvDTE.Window window = windows2.CreateToolWindow2(_addInInstance, assemblyPath, "VisualMemoryAddin.VisualMemoryControl", "Visual Memory " + index.ToString(), guid, ref controlObject);
            VisualMemoryControl control = (VisualMemoryControl)controlObject;
            control.init(window, index, _applicationObject);
            window.SetTabPicture(control.getTabPicture());
            return control;
        }

        private void addCommandMenu(int index, object[] contextGUIDs, CommandBar parent)
        {
            // The command is looked up by its full name first, and Item throws when it is absent,
            // so only then is it created with AddNamedCommand2; a creation failure shows a message
            // box and leaves command1 null, so no menu item is added.
            Command command1 = null;
            string commandname1 = "VisualMemory" + index.ToString();
            Commands2 commands2 = _applicationObject.Commands as Commands2;

            try
            {
                command1 = commands2.Item("VisualMemoryAddin.Connect." + commandname1, -1);
            }
            catch (Exception)
            {
                try
                {
                    command1 = commands2.AddNamedCommand2(_addInInstance, commandname1, "Visual Memory " + index.ToString(), "Executes the command for VisualMemoryAddin", true, null, ref contextGUIDs, (int)(vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled), (int)vsCommandStyle.vsCommandStyleText, vsCommandControlType.vsCommandControlTypeButton);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
            }

            if ((command1 != null) && (parent != null))
            {
                // Count + 1 places the button after the last existing control on the Tools popup.
                command1.AddControl(parent, parent.Controls.Count + 1);
            }
        }

	}
}
