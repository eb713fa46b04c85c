using System.Drawing;
using System.Resources;
using System.Windows.Forms;
namespace VisualMemoryAddin
{
    partial class VisualMemoryControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        private void disposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
      
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualMemoryControl));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStripAddress = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxAddress = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCheckFlip = new VisualMemoryAddin.toolStripCheckBox();
            this.toolStripCheckAlign = new VisualMemoryAddin.toolStripCheckBox();
            this.toolStripWHD = new System.Windows.Forms.ToolStrip();
            this.toolStripTextBoxWidth = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxHeight = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxFormat = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSpinScale = new VisualMemoryAddin.toolStripNumericUpDownPercent();
            this.toolStripStatus = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelTime = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelStatus = new System.Windows.Forms.ToolStripLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAddressToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuDimensionsToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuStatusToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStripAddress.SuspendLayout();
            this.toolStripWHD.SuspendLayout();
            this.toolStripStatus.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolStripSpinScale.RealControl)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.ContextMenuStrip = this.contextMenuStrip1;
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStripStatus);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripContainer1.ContentPanel.BackgroundImage")));
            this.toolStripContainer1.ContentPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(394, 337);
            this.toolStripContainer1.LeftToolStripPanel.ContextMenuStrip = this.contextMenuStrip1;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanel.ContextMenuStrip = this.contextMenuStrip1;
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(394, 423);
            this.toolStripContainer1.TabIndex = 15;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.ContextMenuStrip = this.contextMenuStrip1;
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripAddress);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripWHD);
            this.toolStripContainer1.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripContainer1.TopToolStripPanel.Click += new System.EventHandler(this.toolStripContainer1_TopToolStripPanel_Click);
            // 
            // toolStripAddress
            // 
            this.toolStripAddress.AllowMerge = false;
            this.toolStripAddress.CanOverflow = false;
            this.toolStripAddress.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripAddress.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAddress.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripTextBoxAddress,
            this.toolStripButtonRefresh,
            this.toolStripSeparator4,
            this.toolStripButtonGo,
            this.toolStripSeparator5,
            this.toolStripCheckFlip,
            this.toolStripCheckAlign});
            this.toolStripAddress.Location = new System.Drawing.Point(3, 0);
            this.toolStripAddress.Name = "toolStripAddress";
            this.toolStripAddress.Padding = new System.Windows.Forms.Padding(2, 2, 1, 2);
            this.toolStripAddress.Size = new System.Drawing.Size(334, 29);
            this.toolStripAddress.TabIndex = 0;
            this.toolStripAddress.TabStop = true;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(54, 22);
            this.toolStripLabel1.Text = "Address:";
            this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripTextBoxAddress
            // 
            this.toolStripTextBoxAddress.AutoSize = false;
            this.toolStripTextBoxAddress.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.toolStripTextBoxAddress.Name = "toolStripTextBoxAddress";
            this.toolStripTextBoxAddress.Size = new System.Drawing.Size(108, 20);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRefresh.Image")));
            this.toolStripButtonRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonGo
            // 
            this.toolStripButtonGo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGo.Image")));
            this.toolStripButtonGo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGo.Name = "toolStripButtonGo";
            this.toolStripButtonGo.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonGo.Text = "Hold";
            this.toolStripButtonGo.Click += new System.EventHandler(this.toolStripButtonGo_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripCheckFlip
            // 
            this.toolStripCheckFlip.AccessibleName = "toolStripCheckFlip";
            this.toolStripCheckFlip.BackColor = System.Drawing.Color.Transparent;
            this.toolStripCheckFlip.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripCheckFlip.Name = "toolStripCheckFlip";
            this.toolStripCheckFlip.RealControl.AccessibleName = "toolStripCheckFlip";
            this.toolStripCheckFlip.RealControl.BackColor = System.Drawing.Color.Transparent;
            this.toolStripCheckFlip.RealControl.Checked = true;
            this.toolStripCheckFlip.RealControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripCheckFlip.RealControl.Location = new System.Drawing.Point(232, 3);
            this.toolStripCheckFlip.RealControl.Name = "toolStripCheckBox1";
            this.toolStripCheckFlip.RealControl.Size = new System.Drawing.Size(45, 22);
            this.toolStripCheckFlip.RealControl.TabIndex = 1;
            this.toolStripCheckFlip.RealControl.Text = "Flip";
            this.toolStripCheckFlip.RealControl.UseVisualStyleBackColor = false;
            this.toolStripCheckFlip.Size = new System.Drawing.Size(45, 22);
            this.toolStripCheckFlip.Text = "Flip";
            // 
            // toolStripCheckAlign
            // 
            this.toolStripCheckAlign.AccessibleName = "toolStripCheckAlign";
            this.toolStripCheckAlign.BackColor = System.Drawing.Color.Transparent;
            this.toolStripCheckAlign.Name = "toolStripCheckAlign";
            this.toolStripCheckAlign.RealControl.AccessibleName = "toolStripCheckAlign";
            this.toolStripCheckAlign.RealControl.BackColor = System.Drawing.Color.Transparent;
            this.toolStripCheckAlign.RealControl.Location = new System.Drawing.Point(277, 3);
            this.toolStripCheckAlign.RealControl.Name = "toolStripCheckAlign";
            this.toolStripCheckAlign.RealControl.Size = new System.Drawing.Size(54, 22);
            this.toolStripCheckAlign.RealControl.TabIndex = 2;
            this.toolStripCheckAlign.RealControl.Text = "Align";
            this.toolStripCheckAlign.RealControl.UseVisualStyleBackColor = false;
            this.toolStripCheckAlign.Size = new System.Drawing.Size(54, 22);
            this.toolStripCheckAlign.Text = "Align";
            // 
            // toolStripWHD
            // 
            this.toolStripWHD.CanOverflow = false;
            this.toolStripWHD.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripWHD.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripWHD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxWidth,
            this.toolStripLabel3,
            this.toolStripTextBoxHeight,
            this.toolStripSeparator1,
            this.toolStripComboBoxFormat,
            this.toolStripSeparator3,
            this.toolStripLabel2,
            this.toolStripSpinScale});
            this.toolStripWHD.Location = new System.Drawing.Point(3, 29);
            this.toolStripWHD.Name = "toolStripWHD";
            this.toolStripWHD.Padding = new System.Windows.Forms.Padding(2, 2, 1, 2);
            this.toolStripWHD.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripWHD.Size = new System.Drawing.Size(334, 30);
            this.toolStripWHD.TabIndex = 1;
            this.toolStripWHD.TabStop = true;
            // 
            // toolStripTextBoxWidth
            // 
            this.toolStripTextBoxWidth.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripTextBoxWidth.Name = "toolStripTextBoxWidth";
            this.toolStripTextBoxWidth.Size = new System.Drawing.Size(50, 26);
            this.toolStripTextBoxWidth.ToolTipText = "width";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(12, 23);
            this.toolStripLabel3.Text = "x";
            // 
            // toolStripTextBoxHeight
            // 
            this.toolStripTextBoxHeight.Name = "toolStripTextBoxHeight";
            this.toolStripTextBoxHeight.Size = new System.Drawing.Size(50, 26);
            this.toolStripTextBoxHeight.ToolTipText = "height";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripComboBoxFormat
            // 
            this.toolStripComboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFormat.Name = "toolStripComboBoxFormat";
            this.toolStripComboBoxFormat.Size = new System.Drawing.Size(100, 26);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.AutoSize = false;
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel2.Text = "Scale:";
            this.toolStripLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSpinScale
            // 
            this.toolStripSpinScale.AccessibleName = "toolStripSpinScale";
            this.toolStripSpinScale.AutoSize = false;
            this.toolStripSpinScale.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripSpinScale.Name = "toolStripSpinScale";
            this.toolStripSpinScale.RealControl.AccessibleName = "toolStripSpinScale";
            this.toolStripSpinScale.RealControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripSpinScale.RealControl.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.toolStripSpinScale.RealControl.Location = new System.Drawing.Point(281, 3);
            this.toolStripSpinScale.RealControl.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.toolStripSpinScale.RealControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.toolStripSpinScale.RealControl.Name = "toolStripSpinScale";
            this.toolStripSpinScale.RealControl.Size = new System.Drawing.Size(50, 23);
            this.toolStripSpinScale.RealControl.TabIndex = 3;
            this.toolStripSpinScale.RealControl.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.toolStripSpinScale.Size = new System.Drawing.Size(50, 23);
            this.toolStripSpinScale.Text = "100%";
            // 
            // toolStripStatus
            // 
            this.toolStripStatus.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripStatus.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelTime,
            this.toolStripSeparator2,
            this.toolStripLabelStatus});
            this.toolStripStatus.Location = new System.Drawing.Point(0, 0);
            this.toolStripStatus.Name = "toolStripStatus";
            this.toolStripStatus.Padding = new System.Windows.Forms.Padding(2, 2, 1, 2);
            this.toolStripStatus.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripStatus.Size = new System.Drawing.Size(394, 27);
            this.toolStripStatus.Stretch = true;
            this.toolStripStatus.TabIndex = 0;
            // 
            // toolStripLabelTime
            // 
            this.toolStripLabelTime.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripLabelTime.Name = "toolStripLabelTime";
            this.toolStripLabelTime.Size = new System.Drawing.Size(49, 23);
            this.toolStripLabelTime.Text = "20:18:33";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripLabelStatus
            // 
            this.toolStripLabelStatus.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripLabelStatus.Name = "toolStripLabelStatus";
            this.toolStripLabelStatus.Size = new System.Drawing.Size(23, 23);
            this.toolStripLabelStatus.Text = "OK";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 341);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(394, 340);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAddressToolbar,
            this.toolStripMenuDimensionsToolbar,
            this.toolStripMenuStatusToolbar});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuAddressToolbar
            // 
            this.toolStripMenuAddressToolbar.Checked = true;
            this.toolStripMenuAddressToolbar.CheckOnClick = true;
            this.toolStripMenuAddressToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuAddressToolbar.Name = "toolStripMenuAddressToolbar";
            this.toolStripMenuAddressToolbar.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuAddressToolbar.Text = "Address Toolbar";
            this.toolStripMenuAddressToolbar.Click += new System.EventHandler(this.toolStripMenuAddressToolbar_Click);
            // 
            // toolStripMenuDimensionsToolbar
            // 
            this.toolStripMenuDimensionsToolbar.Checked = true;
            this.toolStripMenuDimensionsToolbar.CheckOnClick = true;
            this.toolStripMenuDimensionsToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuDimensionsToolbar.Name = "toolStripMenuDimensionsToolbar";
            this.toolStripMenuDimensionsToolbar.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuDimensionsToolbar.Text = "Dimensions Toolbar";
            this.toolStripMenuDimensionsToolbar.Click += new System.EventHandler(this.toolStripMenuDimensionsToolbar_Click);
            // 
            // toolStripMenuStatusToolbar
            // 
            this.toolStripMenuStatusToolbar.Checked = true;
            this.toolStripMenuStatusToolbar.CheckOnClick = true;
            this.toolStripMenuStatusToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuStatusToolbar.Name = "toolStripMenuStatusToolbar";
            this.toolStripMenuStatusToolbar.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuStatusToolbar.Text = "Status Toolbar";
            this.toolStripMenuStatusToolbar.Click += new System.EventHandler(this.statusBarToolStripMenuItem_Click);
            // 
            // VisualMemoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "VisualMemoryControl";
            this.Size = new System.Drawing.Size(394, 423);
            this.Load += new System.EventHandler(this.VisualMemoryControl_Load);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStripAddress.ResumeLayout(false);
            this.toolStripAddress.PerformLayout();
            this.toolStripWHD.ResumeLayout(false);
            this.toolStripWHD.PerformLayout();
            this.toolStripStatus.ResumeLayout(false);
            this.toolStripStatus.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolStripSpinScale.RealControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ToolStrip toolStripAddress;
        private global::VisualMemoryAddin.toolStripCheckBox toolStripCheckFlip;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox toolStripTextBoxAddress;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStrip toolStripWHD;
        private ToolStripTextBox toolStripTextBoxWidth;
        private ToolStripLabel toolStripLabel3;
        private ToolStripTextBox toolStripTextBoxHeight;
        private ToolStripComboBox toolStripComboBoxFormat;
        private ToolStripLabel toolStripLabel2;
        private global::VisualMemoryAddin.toolStripCheckBox toolStripCheckAlign;
        private ToolStripContainer toolStripContainer1;
        private Panel panel1;
        private PictureBox pictureBox1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuAddressToolbar;
        private ToolStripMenuItem toolStripMenuDimensionsToolbar;
        private ToolStripMenuItem toolStripMenuStatusToolbar;
        private ToolStrip toolStripStatus;
        private ToolStripLabel toolStripLabelTime;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabelStatus;
        private global::VisualMemoryAddin.toolStripNumericUpDownPercent toolStripSpinScale;
        private ToolStripButton toolStripButtonGo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.NumericUpDown numericUpDownScale2;
    }
}
