/*
 * Shows a block of the debugged process's memory as a picture in a tool window, from an
 * expression, a width, a height and a pixel format typed into the toolbars. init must run before
 * anything else, because autoUpdate reads the window it stores and init restores the last saved
 * settings. Any edit (leaving a text box, or changing scale, flip, align or format) goes through
 * leaveEvent to autoUpdate, which calls update once every field is filled. update evaluates the
 * expression in the debugger, reads the bytes with ReadProcessMemory, and reorders them into rows
 * GDI+ can draw. display then scales and optionally flips the result into the picture box and
 * writes a byte count or error to the status bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using EnvDTE;
using EnvDTE80;
using System.Drawing.Drawing2D;
using System.IO;

using System.Runtime.InteropServices;

namespace VisualMemoryAddin
{
    public partial class VisualMemoryControl : UserControl
    {
        private int _instanceId;
        private EnvDTE.Window _window;
        private DTE2 _dte2;
        private EnvDTE.Debugger _debugger;
        private String _settingsFilename;
        private bool _forcedVisible;

        /// <summary>
        /// Access right passed to OpenProcess; reading memory needs only this one.
        /// </summary>
        private const uint PROCESS_VM_READ = 0x0010;

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr OpenProcess(uint dwDesiredAccess, bool bInheritHandle, int dwProcessId);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, byte[] lpBuffer, IntPtr nSize, out IntPtr lpNumberOfBytesRead);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        // Constructor

        public VisualMemoryControl()
        {
            // Stays false if InitializeComponent or the setup below throws, so the finally block
            // disposes the half-built control; the exception still propagates to the caller.
            bool bSuccess = false;
            try
            {
                InitializeComponent();

                // Text boxes trigger a redraw only when focus leaves them, not on every keystroke;
                // setting their Text from code does not raise Leave.
                toolStripTextBoxAddress.Leave += new System.EventHandler(this.leaveEvent);
                toolStripTextBoxWidth.Leave   += new System.EventHandler(this.leaveEvent);
                toolStripTextBoxHeight.Leave  += new System.EventHandler(this.leaveEvent);

                this.toolStripSpinScale.RealControl.ValueChanged += new System.EventHandler(this.leaveEvent);
                this.toolStripCheckFlip.RealControl.CheckedChanged += new System.EventHandler(this.leaveEvent);
                this.toolStripCheckAlign.RealControl.CheckedChanged += new System.EventHandler(this.leaveEvent);
                
                // format options for controlling visualisation

                toolStripComboBoxFormat.Items.Add(new FormatItem("8bpp GrayScale",  PixelFormat.Format8bppIndexed));
                // Divider entries carry PixelFormat.Undefined, whose value is 0, so autoUpdate
                // skips drawing while one is selected.
                toolStripComboBoxFormat.Items.Add(new FormatItem(Constants.ComboDivider, PixelFormat.Undefined));
                
                toolStripComboBoxFormat.Items.Add(new FormatItem("16bpp RGB555",    PixelFormat.Format16bppRgb555));
                toolStripComboBoxFormat.Items.Add(new FormatItem("16bpp RGB565",    PixelFormat.Format16bppRgb565));
                toolStripComboBoxFormat.Items.Add(new FormatItem(Constants.ComboDivider, PixelFormat.Undefined));
                
                toolStripComboBoxFormat.Items.Add(new FormatItem("24bpp BGR",       PixelFormat.Format24bppRgb));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp BGR",       PixelFormat.Format32bppRgb));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp BGRA",      PixelFormat.Format32bppArgb));
                // Selects the entry just added, "32bpp BGRA" at index 7, as the default.
                toolStripComboBoxFormat.SelectedIndex = toolStripComboBoxFormat.Items.Count - 1;
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp BGRA*",     PixelFormat.Format32bppPArgb));
                toolStripComboBoxFormat.Items.Add(new FormatItem(Constants.ComboDivider, PixelFormat.Undefined));
                
                // The third argument sets rgb, which makes update swap the first and third bytes
                // of each pixel.
                toolStripComboBoxFormat.Items.Add(new FormatItem("24bpp RGB",       PixelFormat.Format24bppRgb,   true));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp RGB",       PixelFormat.Format32bppRgb,   true));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp RGBA",      PixelFormat.Format32bppArgb,  true));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp RGBA*",     PixelFormat.Format32bppPArgb, true));
                toolStripComboBoxFormat.Items.Add(new FormatItem(Constants.ComboDivider, PixelFormat.Undefined));
                
                // The fourth argument sets bigendian, which makes update reverse the byte order of
                // each pixel.
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp XRGB",      PixelFormat.Format32bppRgb,   false, true));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp ARGB",      PixelFormat.Format32bppArgb,  false, true));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp ARGB*",     PixelFormat.Format32bppPArgb, false, true));
                toolStripComboBoxFormat.Items.Add(new FormatItem(Constants.ComboDivider, PixelFormat.Undefined));
                
                toolStripComboBoxFormat.Items.Add(new FormatItem("48bpp BGR",       PixelFormat.Format48bppRgb));
                toolStripComboBoxFormat.Items.Add(new FormatItem("64bpp BGRA",      PixelFormat.Format64bppArgb));
                toolStripComboBoxFormat.Items.Add(new FormatItem("64bpp BGRA*",     PixelFormat.Format64bppPArgb));

                // Attached after the default selection is set, so that selection does not run
                // autoUpdate before init has stored a window.
                toolStripComboBoxFormat.SelectedIndexChanged += new EventHandler(this.leaveEvent);

                toolStripSpinScale.Size = new Size(toolStripSpinScale.Size.Width, 15);

                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                    base.Dispose(true);
            }
        }


        // ---- event handling ----

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false only the base class is cleaned up; owned components are left
            // alone.
            if (!disposing)
            {
                base.Dispose(false);
            }
            else
            {
            try
            {
                // Base disposal runs in the finally block even if disposing the components throws.
                this.disposeComponents();
            }
            finally
            {
                base.Dispose(true);
            }}

        }

        public void leaveEvent(Object sender, EventArgs e)
        {
            autoUpdate();
        }

        public void autoUpdate()
        {
            // Nothing is read or drawn while the tool window is hidden.
            if (_window.Visible == false)
                return;

            // The "Hold" button, when checked, freezes the picture against automatic updates;
            // Refresh still calls update directly.
            if (this.toolStripButtonGo.Checked)
                return;

            // check required arguments are set and do an update
            if ((getAddress().Length != 0)      &&
                (getWidth().Length   != 0)      &&
                (getHeight().Length  != 0)      &&
                (getFormat().format  != 0))
            {
                this.update();
            }
        }




        unsafe public void update()
        {
            try
            {
                // Evaluated in the current debugger context; when the expression is invalid, Value
                // holds the debugger's message, which goes to the status bar.
                Expression expression = _debugger.GetExpression(getAddress(), false, -1);
                if (!expression.IsValidValue)
                {
                    setStatus(expression.Value);
                    return;
                }

                // The value begins with the number, "0x..." for a pointer, and may go on after a space.
                String value = expression.Value.Split(' ')[0];
                // "0x1A2B" parses as hex 0x1A2B, while "6700" parses as decimal; a value that is
                // neither throws a FormatException, which the catch below reports.
                long address = value.StartsWith("0x") ? Convert.ToInt64(value.Substring(2), 16) : Convert.ToInt64(value);

                int width = Convert.ToInt32(getWidth());
                int height = Convert.ToInt32(getHeight());
                FormatItem format = getFormat();
                int depth = format.getDepthBits();
                // With Align on, source rows are taken as padded to 4 bytes: width 5 at 24 bpp
                // gives 16 bytes a row instead of 15.
                int rowBytes = getAlign() ? getStride(width, depth) : width * depth / 8;

                byte[] memory = new byte[rowBytes * height];
                IntPtr read;
                // Opens the debuggee by its process ID just for this read and closes the handle
                // right after, whether or not the read succeeded.
                IntPtr process = OpenProcess(PROCESS_VM_READ, false, _debugger.CurrentProcess.ProcessID);
                bool success = ReadProcessMemory(process, new IntPtr(address), memory, new IntPtr(memory.Length), out read);
                CloseHandle(process);
                if (!success)
                {
                    setStatus("Could not read " + memory.Length.ToString() + " bytes at " + value);
                    return;
                }

                // display() can't draw an indexed format, so gray bytes go on as 24-bit gray.
                int pixelBytes = depth / 8;
                PixelFormat pixelFormat = format.format;
                // Graphics.FromImage cannot draw on an indexed bitmap, so gray data is widened to
                // 3 bytes per pixel.
                if (pixelFormat == PixelFormat.Format8bppIndexed)
                {
                    depth = 24;
                    pixelFormat = PixelFormat.Format24bppRgb;
                }

                // order[b] is the byte of the pixel in memory that becomes byte b in GDI+'s order.
                int[] order = new int[depth / 8];
                for (int b = 0; b < order.Length; b++)
                    order[b] = (order.Length == pixelBytes) ? b : 0;
                if (format.rgb)
                {
                    // For "24bpp RGB", order becomes [2,1,0], putting memory's R byte in GDI+'s
                    // blue slot and B in red.
                    order[0] = 2;
                    order[2] = 0;
                }
                // For "32bpp XRGB", order [0,1,2,3] becomes [3,2,1,0].
                if (format.bigendian)
                    Array.Reverse(order);

                // The output stride uses the output depth, so gray input gets 3-byte output pixels
                // padded per row to a multiple of 4.
                int stride = getStride(width, depth);
                byte[] buffer = new byte[stride * height];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        for (int b = 0; b < order.Length; b++)
                            buffer[y * stride + x * order.Length + b] = memory[y * rowBytes + x * pixelBytes + order[b]];
                    }
                }

                // The buffer stays pinned only during display; display disposes the Bitmap
                // wrapping this pointer before it returns, so the bitmap never outlives the pin.
                fixed (byte* buff = buffer)
                {
                    display(buff, (uint)read.ToInt64(), width, height, depth, pixelFormat);
                }
            }
            catch (Exception e)
            {
                setStatus(e.Message);
            }
        }

        /// <summary>
        /// Draws the pixel buffer at the current scale into a new bitmap and swaps it into the
        /// picture box; len is only reported in the status text.
        /// </summary>
        unsafe public void display(byte* buff, uint len, int width, int height, int depth, PixelFormat format)
        {
            Bitmap bitmap = null;
            Bitmap output = null;
            Graphics graphics = null;
            try
            {

                bool flip = getFlip();

                // The spinner holds a percentage from 1 to 9999, so 200 gives a factor of 2.0.
                float iscale = (float)(getScale() / 100.0);
        
                float wI = width;
                // The size is truncated: width 5 at 150% gives 7. If it truncates to 0, creating
                // the output bitmap throws and the catch reports it.
                int   wX = (int)((double)wI * iscale);
                float hI = height;
                int   hX = (int)((double)hI * iscale);

                // Wraps the caller's memory without copying, using the same 4-byte-aligned stride
                // that update filled it with.
                bitmap = new Bitmap(width, height, getStride(width, depth), format, new IntPtr(buff));

                output = new Bitmap(wX,hX, format);

                graphics = Graphics.FromImage(output);

                // Enlargements use nearest neighbour so each source pixel shows as a sharp block;
                // reductions use bilinear filtering.
                if (iscale > 1.0)
                {
                    graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                }
                else {
                    graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                }
               
                // Source and destination both start half a pixel before the origin and grow by the
                // same half pixel.
                RectangleF src = new RectangleF(-0.5f, -0.5f, wI + 0.5f, hI + 0.5f);
                RectangleF dst = new RectangleF(-0.5f, -0.5f, wX + 0.5f, hX + 0.5f);

                graphics.DrawImage(bitmap, dst, src, GraphicsUnit.Pixel);

                if (flip)
                {
                    // Rotate180FlipX equals a vertical flip, so the first row in memory ends up at
                    // the bottom.
                    output.RotateFlip(RotateFlipType.Rotate180FlipX);
                }
            
                // The old image is disposed only after the new one is assigned, so the picture box
                // never holds a disposed image.
                Image temp = this.pictureBox1.Image;

                this.pictureBox1.Image = output;
                // Anchoring only to left and top keeps the box at the image's size, so the
                // auto-scrolling panel scrolls when it is larger.
                this.pictureBox1.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                this.pictureBox1.Width = wX;
                this.pictureBox1.Height = hX;
                this.pictureBox1.Update();

                if (temp != null)
                    temp.Dispose();
                graphics.Dispose();
                bitmap.Dispose();
                
            
                setStatus(len.ToString() + " bytes read");
            }
            catch (Exception e)
            {
                if (graphics != null) graphics.Dispose();
                if (bitmap != null) bitmap.Dispose();
                // The output is kept if it already became the picture box's image; otherwise it is
                // freed here.
                if (output != null && output != this.pictureBox1.Image) output.Dispose();
                setStatus(e.Message);
            }
        }

        public void shutdown()
        {
            this.saveSettings();
        }

        /// <summary>
        /// Fields are set before loadSettings because restoring the scale, flip, align and format
        /// values raises change events that reach autoUpdate, which reads _window.
        /// </summary>
        public void init(EnvDTE.Window window, int instanceId, DTE2 dte2)
        {
            _window = window;
            _instanceId = instanceId;
            _dte2 = dte2;
            _debugger = dte2.Debugger;
            // One settings file per instance ID, e.g. instance 2 uses VisualMemory2.txt under the
            // user's application data folder.
            _settingsFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VisualMemoryAddin", "VisualMemory" + instanceId.ToString() + ".txt");
            loadSettings();
        }

        public void saveSettings()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_settingsFilename));
            // Seven lines in a fixed order that loadSettings reads back by index; the format is
            // stored by its display name.
            File.WriteAllLines(_settingsFilename, new String[] { getAddress(), getWidth(), getHeight(), getFormat().ToString(), getScale().ToString(), getFlip().ToString(), getAlign().ToString() });
        }

        private void loadSettings()
        {
            if (!File.Exists(_settingsFilename))
                return;

            // A file with fewer than seven lines, or a value that fails to convert, throws out of
            // this method.
            String[] lines = File.ReadAllLines(_settingsFilename);
            setAddress(lines[0]);
            this.toolStripTextBoxWidth.Text = lines[1];
            this.toolStripTextBoxHeight.Text = lines[2];
            // FindStringExact returns -1 for an unknown name, which clears the selection.
            this.toolStripComboBoxFormat.SelectedIndex = this.toolStripComboBoxFormat.FindStringExact(lines[3]);
            this.toolStripSpinScale.RealControl.Value = Convert.ToDecimal(lines[4]);
            this.toolStripCheckFlip.RealControl.Checked = Convert.ToBoolean(lines[5]);
            this.toolStripCheckAlign.RealControl.Checked = Convert.ToBoolean(lines[6]);
        }

        /// <summary>
        /// Returns the same embedded image used as the content panel's background.
        /// </summary>
        public Image getTabPicture()
        {
            global::System.Resources.ResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(VisualMemoryControl));
            return (Image)resources.GetObject("toolStripContainer1.ContentPanel.BackgroundImage");
        }

        public EnvDTE.Window getWindow()
        {
            return _window;
        }

        // value getters


        public String getAddress()
        {
            return this.toolStripTextBoxAddress.Text;
        
        }

        public void setAddress(String s)
        {
            this.toolStripTextBoxAddress.Text = s;
        }
        

        public String getWidth()
        {
            return this.toolStripTextBoxWidth.Text;
        }

        public String getHeight()
        {
            return this.toolStripTextBoxHeight.Text;
        }

        public FormatItem getFormat()
        {
            // Null when nothing is selected, for example after a format name failed to match in
            // loadSettings.
            return this.toolStripComboBoxFormat.SelectedItem as FormatItem;
        }

        public int getStride(int width, int depth)
        {
            // Rounds the row's byte count up to a multiple of 4: width 5 at 24 bpp is 15 bytes,
            // plus 3 is 18, masked to 16.
            return ((width * depth / 8) + 3) & ~3;
        }

        public int getScale()
        {
            // Truncates toward zero; the designer limits the spinner to whole steps anyway.
            return decimal.ToInt32(this.toolStripSpinScale.RealControl.Value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool getFlip()
        {
            return this.toolStripCheckFlip.RealControl.Checked;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool getAlign()
        {
            return this.toolStripCheckAlign.RealControl.Checked;
        }

        public void setStatus(String s)
        {
            // Stamps every status message with the local time it was set.
            this.toolStripLabelTime.Text = DateTime.Now.ToLongTimeString();
            this.toolStripLabelStatus.Text = s;
        }


        private void VisualMemoryControl_Load(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            this.update();
        }

        private void toolStripButtonGo_Click(object sender, EventArgs e)
        {
            // Toggled by hand because the button does not check itself; leaving hold runs an
            // update straight away.
            this.toolStripButtonGo.Checked = !this.toolStripButtonGo.Checked;
            this.leaveEvent(sender, e);
        }


        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Syncs the menu ticks with the toolbars' actual visibility before the menu shows.
            toolStripMenuAddressToolbar.Checked = toolStripAddress.Visible;
            toolStripMenuDimensionsToolbar.Checked = toolStripWHD.Visible;
            toolStripMenuStatusToolbar.Checked = toolStripStatus.Visible;
        }

        private void toolStripMenuAddressToolbar_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked before Click fires, so it holds the new
            // state.
            toolStripAddress.Visible = toolStripMenuAddressToolbar.Checked;
            
            if (toolStripAddress.Visible && toolStripWHD.Visible)
            {
                // Puts the two top toolbars back into fixed rows, the address bar (29 pixels tall)
                // above the dimensions bar, after one has been hidden and shown again.
                this.toolStripAddress.Location = new Point(3, 0);
                this.toolStripWHD.Location = new Point(3, 29);
            }
        }

        private void toolStripMenuDimensionsToolbar_Click(object sender, EventArgs e)
        {
            toolStripWHD.Visible = toolStripMenuDimensionsToolbar.Checked;
            
            if (toolStripAddress.Visible && toolStripWHD.Visible)
            {
                this.toolStripAddress.Location = new Point(3, 0);
                this.toolStripWHD.Location = new Point(3, 29);
            }
            
            
            
        }

 
        private void toolStripMenuOptionsToolbar_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuScaleToolbar_Click(object sender, EventArgs e)
        {

        }

        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripStatus.Visible = toolStripMenuStatusToolbar.Checked;
        }

        private void toolStripContainer1_TopToolStripPanel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// One entry of the format list: a display name, the GDI+ format that sets the pixel size,
        /// and flags for swapping red and blue or reversing each pixel's bytes.
        /// </summary>
        public class FormatItem
        {
            public String name;
            public PixelFormat format;
            public bool rgb;
            public bool bigendian;

            public FormatItem(String name_, PixelFormat format_)
            {
                name = name_;
                format = format_;
                rgb = false;
                bigendian = false;
            }

            public FormatItem(String name_, PixelFormat format_, bool rgb_)
            {
                name = name_;
                format = format_;
                rgb = rgb_;
                bigendian = false;
            }

            public FormatItem(String name_, PixelFormat format_, bool rgb_, bool bigendian_)
            {
                name = name_;
                format = format_;
                rgb = rgb_;
                bigendian = bigendian_;
            }

            public override String ToString()
            {
                // The combo box shows this name, and the settings file stores and matches it.
                return name;
            }

            /// <summary>
            /// Bits per pixel for the format; update divides it by 8 for bytes per pixel.
            /// </summary>
            public int getDepthBits()
            {
                switch (format)
                {
                    case PixelFormat.Format8bppIndexed:
                        return 8;
                    case PixelFormat.Format16bppGrayScale:
                    case PixelFormat.Format16bppRgb555:
                    case PixelFormat.Format16bppRgb565:
                        return 16;
                    case PixelFormat.Format24bppRgb:
                        return 24;
                    case PixelFormat.Format32bppRgb:
                    case PixelFormat.Format32bppArgb:
                    case PixelFormat.Format32bppPArgb:
                        return 32;
                    case PixelFormat.Format48bppRgb:
                        return 48;
                    case PixelFormat.Format64bppArgb:
                    case PixelFormat.Format64bppPArgb:
                        return 64;
                    default:
                        // Reached for PixelFormat.Undefined on divider entries; a depth of 0 makes
                        // update allocate zero-length rows.
                        return 0;
                }
            }
        }
    }
}
