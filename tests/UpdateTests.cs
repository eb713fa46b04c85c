using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VisualMemoryAddin;
using Xunit;

public class UpdateTests : HostTest
{
    // Red, green, blue and white in 32bpp BGRA.
    private static readonly byte[] fourColours = { 0, 0, 255, 255, 0, 255, 0, 255, 255, 0, 0, 255, 255, 255, 255, 255 };

    private VisualMemoryControl control;

    /// <summary>
    /// Starts the host with the variable "pixels", opens window 1 and gives it the inputs.
    /// </summary>
    private void open(byte[] pixels, String format, int width, int height)
    {
        String file = Path.GetTempFileName();
        File.WriteAllBytes(file, pixels);
        start("pixels=" + file);
        choose("Tools", "Visual Memory 1");
        control = window(1);
        control.setAddress("pixels");
        part<ToolStripTextBox>(control, "toolStripTextBoxWidth").Text = width.ToString();
        part<ToolStripTextBox>(control, "toolStripTextBoxHeight").Text = height.ToString();
        ToolStripComboBox formats = part<ToolStripComboBox>(control, "toolStripComboBoxFormat");
        formats.SelectedIndex = formats.FindStringExact(format);
        // Flip is turned off because these tests expect picture row 0 to come from the first bytes
        // read; flipAndScale turns it on to show the swap.
        part<toolStripCheckBox>(control, "toolStripCheckFlip").RealControl.Checked = false;
    }

    private Bitmap picture()
    {
        return (Bitmap)part<PictureBox>(control, "pictureBox1").Image;
    }

    private String status()
    {
        return part<ToolStripLabel>(control, "toolStripLabelStatus").Text;
    }

    private void refresh()
    {
        part<ToolStripButton>(control, "toolStripButtonRefresh").PerformClick();
    }

    [Fact]
    public void breakDrawsVariable()
    {
        open(fourColours, "32bpp BGRA", 2, 2);
        choose("Debug", "Break");
        // Four pixels of four bytes each give 16.
        Assert.Equal("16 bytes read", status());
        Assert.Equal(Color.Red.ToArgb(), picture().GetPixel(0, 0).ToArgb());
        // Lime is Color's name for pure green (0, 255, 0); Color.Green is darker.
        Assert.Equal(Color.Lime.ToArgb(), picture().GetPixel(1, 0).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), picture().GetPixel(0, 1).ToArgb());
        Assert.Equal(Color.White.ToArgb(), picture().GetPixel(1, 1).ToArgb());
    }

    /// <summary>
    /// Each format names its channels from the lowest address: RGBA puts red first and ARGB puts
    /// alpha first, so both byte arrays are opaque red.
    /// </summary>
    [Theory]
    [InlineData("32bpp RGBA", new byte[] { 255, 0, 0, 255 })]
    [InlineData("32bpp ARGB", new byte[] { 255, 255, 0, 0 })]
    public void formatFlagsGiveRed(String format, byte[] pixel)
    {
        open(pixel, format, 1, 1);
        choose("Debug", "Break");
        Assert.Equal(Color.Red.ToArgb(), picture().GetPixel(0, 0).ToArgb());
    }

    [Fact]
    public void grayIsDrawnAsGray()
    {
        open(new byte[] { 0x80 }, "8bpp GrayScale", 1, 1);
        choose("Debug", "Break");
        Assert.Equal("1 bytes read", status());
        // The single gray byte 0x80 appears in all three colour channels.
        Assert.Equal(Color.FromArgb(0x80, 0x80, 0x80).ToArgb(), picture().GetPixel(0, 0).ToArgb());
    }

    [Fact]
    public void alignReadsPaddedRows()
    {
        // Width 3 at 24bpp: packed rows are 9 bytes apart, aligned ones 12.
        byte[] pixels = new byte[24];
        // With 9-byte rows, byte 11 is the red of row 1's first pixel (9 + 2); with 12-byte rows,
        // byte 13 is its green (12 + 1).
        pixels[11] = 255;
        pixels[13] = 255;
        open(pixels, "24bpp BGR", 3, 2);
        choose("Debug", "Break");
        // Packed read: 3 pixels times 3 bytes times 2 rows gives 18.
        Assert.Equal("18 bytes read", status());
        Assert.Equal(Color.Red.ToArgb(), picture().GetPixel(0, 1).ToArgb());

        part<toolStripCheckBox>(control, "toolStripCheckAlign").RealControl.Checked = true;
        // The aligned read pads both rows to 12 bytes, giving 24. Checking the box redraws without
        // a new break.
        Assert.Equal("24 bytes read", status());
        Assert.Equal(Color.Lime.ToArgb(), picture().GetPixel(0, 1).ToArgb());
    }

    [Fact]
    public void flipAndScale()
    {
        // Red over green; this machine's GDI+ does not flip the alpha formats.
        open(new byte[] { 0, 0, 255, 0, 255, 0 }, "24bpp BGR", 1, 2);
        choose("Debug", "Break");
        // Flip swaps the two rows, so green is now on top.
        part<toolStripCheckBox>(control, "toolStripCheckFlip").RealControl.Checked = true;
        Assert.Equal(Color.Lime.ToArgb(), picture().GetPixel(0, 0).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), picture().GetPixel(0, 1).ToArgb());

        part<toolStripNumericUpDownPercent>(control, "toolStripSpinScale").RealControl.Value = 200;
        // Scale 200 doubles both sides of the 1 by 2 picture.
        Assert.Equal(new Size(2, 4), picture().Size);
    }

    [Fact]
    public void holdDrawsOnlyWhenReleased()
    {
        open(fourColours, "32bpp BGRA", 2, 2);
        ToolStripButton hold = part<ToolStripButton>(control, "toolStripButtonGo");
        // The first click holds updates, so the break draws nothing; the second click releases
        // them and draws the read that was held back.
        hold.PerformClick();
        choose("Debug", "Break");
        Assert.Null(picture());

        hold.PerformClick();
        Assert.Equal("16 bytes read", status());
        Assert.NotNull(picture());
    }

    [Fact]
    public void errorsReachStatusAndKeepPicture()
    {
        open(fourColours, "32bpp BGRA", 2, 2);
        choose("Debug", "Break");
        // Kept so the last assertion can show that the failures below do not replace it.
        Bitmap drawn = picture();

        control.setAddress("nothing");
        refresh();
        Assert.Equal("identifier \"nothing\" is undefined", status());

        // "0" parses as a number, so the expression evaluates, but the 16-byte read from that
        // address fails.
        control.setAddress("0");
        refresh();
        Assert.StartsWith("Could not read 16 bytes", status());

        control.setAddress("pixels");
        // A width that is not a number gives a status message containing "format".
        part<ToolStripTextBox>(control, "toolStripTextBoxWidth").Text = "two";
        refresh();
        Assert.Contains("format", status());

        // After Continue, GetExpression throws because the debugger is not in break mode, and that
        // message reaches the status.
        choose("Debug", "Continue");
        refresh();
        Assert.Contains("break mode", status());
        Assert.Same(drawn, picture());
    }
}
