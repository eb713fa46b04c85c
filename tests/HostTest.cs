using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VisualMemoryAddin;
using VisualStudio;
using Xunit;

/// <summary>
/// Starts the Visual Studio stand-in with the add-in, as the program does, with settings in a
/// folder of the test's own.
/// </summary>
public abstract class HostTest : IDisposable
{
    protected Host host;

    protected HostTest()
    {
        // This is set once per test instance, so two start calls in one test share the same
        // folder, and settings saved on close are read on the next start.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
    }

    protected void start(params String[] args)
    {
        host = new Host(args);
        host.Show();
    }

    public void Dispose()
    {
        host.Close();
    }

    protected void choose(String menu, String item)
    {
        foreach (ToolStripMenuItem top in host.MainMenuStrip.Items)
        {
            if (top.Text.Replace("&", "") == menu)
            {
                foreach (ToolStripItem entry in top.DropDownItems)
                {
                    if (entry.Text.Replace("&", "") == item)
                        entry.PerformClick();
                }
            }
        }
    }

    protected VisualMemoryControl window(int index)
    {
        // index is 1-based, matching the command numbers, while toolWindows keeps the windows in
        // the order they were created.
        return (VisualMemoryControl)host.dte.toolWindows[index - 1].Controls[0];
    }

    protected static T part<T>(VisualMemoryControl control, String name)
    {
        // The field is looked up by name among non-public instance fields; a wrong name makes
        // GetField return null and the call throw.
        return (T)typeof(VisualMemoryControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
    }
}
