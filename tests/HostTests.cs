using System;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using VisualMemoryAddin;
using Xunit;

public class HostTests : HostTest
{
    [Fact]
    public void startPutsFourCommandsOnToolsMenu()
    {
        start();
        // Index 0 is the Tools menu, which Host's constructor adds before Debug.
        ToolStripMenuItem tools = (ToolStripMenuItem)host.MainMenuStrip.Items[0];
        Assert.Equal(new String[] { "Visual Memory 1", "Visual Memory 2", "Visual Memory 3", "Visual Memory 4" }, tools.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
        for (int index = 1; index <= 4; index++)
        {
            vsCommandStatus status = vsCommandStatus.vsCommandStatusUnsupported;
            object text = null;
            ((IDTCommandTarget)host.connect).QueryStatus("VisualMemoryAddin.Connect.VisualMemory" + index, vsCommandStatusTextWanted.vsCommandStatusTextWantedNone, ref status, ref text);
            Assert.Equal(vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled, status);
        }
    }

    [Fact]
    public void commandShowsItsOwnWindowOnly()
    {
        start();
        choose("Tools", "Visual Memory 2");
        // Only the second entry is visible, so choosing a command shows its own window and leaves
        // the other three hidden.
        Assert.Equal(new bool[] { false, true, false, false }, host.dte.toolWindows.Select(window => window.Visible));

        object variantIn = null;
        object variantOut = null;
        // handled starts true, so the assertion proves Exec itself set it false for the fifth
        // number.
        bool handled = true;
        ((IDTCommandTarget)host.connect).Exec("VisualMemoryAddin.Connect.VisualMemory5", vsCommandExecOption.vsCommandExecOptionDoDefault, ref variantIn, ref variantOut, ref handled);
        Assert.False(handled);
    }

    [Fact]
    public void inputsSurviveRestart()
    {
        start();
        VisualMemoryControl control = window(1);
        control.setAddress("pixels");
        part<ToolStripTextBox>(control, "toolStripTextBoxWidth").Text = "64";
        part<ToolStripTextBox>(control, "toolStripTextBoxHeight").Text = "32";
        ToolStripComboBox format = part<ToolStripComboBox>(control, "toolStripComboBoxFormat");
        format.SelectedIndex = format.FindStringExact("24bpp RGB");
        part<toolStripNumericUpDownPercent>(control, "toolStripSpinScale").RealControl.Value = 250;
        part<toolStripCheckBox>(control, "toolStripCheckFlip").RealControl.Checked = false;
        part<toolStripCheckBox>(control, "toolStripCheckAlign").RealControl.Checked = true;
        // Closing runs the add-in's shutdown, and the next start in this test reads the same
        // settings folder.
        host.Close();

        start();
        control = window(1);
        Assert.Equal(new String[] { "pixels", "64", "32", "24bpp RGB" }, new String[] { control.getAddress(), control.getWidth(), control.getHeight(), control.getFormat().ToString() });
        Assert.Equal(250, control.getScale());
        Assert.False(control.getFlip());
        Assert.True(control.getAlign());
        // Window 2 was never given an address, so settings are kept per window rather than shared.
        Assert.Equal("", window(2).getAddress());
    }
}
