/*
 * Checks the tool window's toolbars and scale through the control's private fields. Each of three
 * context menu items hides its toolbar on the first click and shows it again on the second. The
 * scale spinner displays its value with a percent sign.
 */
using System;
using System.Windows.Forms;
using VisualMemoryAddin;
using Xunit;

public class ControlTests : HostTest
{
    [Fact]
    public void contextMenuHidesAndShowsToolbars()
    {
        start();
        // Window 1 has to be shown first, because a ToolStrip's Visible reads false while its form
        // is hidden, and the assertion that the toolbar is visible would then fail.
        choose("Tools", "Visual Memory 1");
        VisualMemoryControl control = window(1);
        foreach (String[] pair in new String[][] { new String[] { "toolStripMenuAddressToolbar", "toolStripAddress" }, new String[] { "toolStripMenuDimensionsToolbar", "toolStripWHD" }, new String[] { "toolStripMenuStatusToolbar", "toolStripStatus" } })
        {
            ToolStripMenuItem item = part<ToolStripMenuItem>(control, pair[0]);
            ToolStrip toolbar = part<ToolStrip>(control, pair[1]);
            item.PerformClick();
            Assert.False(toolbar.Visible);
            item.PerformClick();
            Assert.True(toolbar.Visible);
        }
    }

    [Fact]
    public void scaleShowsPercentSign()
    {
        start();
        toolStripNumericUpDownPercent scale = part<toolStripNumericUpDownPercent>(window(1), "toolStripSpinScale");
        // The value is set on the underlying control, so the assertion checks the text that
        // control displays for it.
        scale.RealControl.Value = 250;
        Assert.Equal("250%", scale.RealControl.Text);
    }
}
