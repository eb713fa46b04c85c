/*
 * Lets WinForms controls sit on a ToolStrip, and adds a NumericUpDown that shows its value with a
 * trailing percent sign. Each host class passes a newly created control to the
 * ToolStripControlHost constructor and exposes it through RealControl. The designer attribute on
 * RealControl makes the designer save the hosted control's own properties. The percent control
 * removes the sign while it has focus, so the user edits a bare number, and puts it back on leave
 * and whenever the base class refreshes the text.
 */
namespace VisualMemoryAddin
{
    public class numericUpDownPercent : System.Windows.Forms.NumericUpDown
    {
        /// <summary>
        /// The base class calls this whenever it refreshes the display, so a Value of 25 shows as
        /// "25%"; the caret is first moved to the end of the current text.
        /// </summary>
        protected override void UpdateEditText()
        {
            this.Select(this.Text.Length, 0);
            this.Text = this.Value.ToString() + '%';
        }
        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            // Setting ChangingText around the edit marks it as a change made by code rather than
            // typed by the user, so "25%" becomes "25" without being read as user input.
            this.ChangingText = true;
            this.Text = this.Text.Replace("%", "");
            this.ChangingText = false;
        }

        protected override void OnLeave(System.EventArgs e)
        {
            // If the text lacks the sign on leave, it is rebuilt from Value rather than from the
            // typed characters, and this happens before base.OnLeave runs.
            if (!this.Text.EndsWith("%"))
            {
                this.Text = this.Value.ToString() + '%';
            }
            base.OnLeave(e);
        }
    }
    /// <summary>
    /// Availability All lets the designer offer this item on every ToolStrip kind, including menus
    /// and status strips.
    /// </summary>
    [System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.All)]
    public class toolStripNumericUpDownPercent : System.Windows.Forms.ToolStripControlHost
    {
        public toolStripNumericUpDownPercent()
            : base(new numericUpDownPercent())
        {
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public numericUpDownPercent RealControl
        {
            get
            {
                // The cast yields null only if the hosted control is not a numericUpDownPercent,
                // and the constructor always hosts one.
                return Control as numericUpDownPercent;
            }
        }
    }
    [System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.All)]
    public class toolStripCheckBox : System.Windows.Forms.ToolStripControlHost
    {
        /// <summary>
        /// The field caches the hosted check box, so RealControl returns it without a cast; because
        /// it is public, outside code can replace it and RealControl follows.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBox;
        public toolStripCheckBox()
            : base(new System.Windows.Forms.CheckBox())
        {
            // If the cast or the styling throws, the item disposes itself and the exception is
            // swallowed, so construction still returns an object.
            try
            {
                checkBox = Control as System.Windows.Forms.CheckBox;
                checkBox.UseVisualStyleBackColor = true;
                // A transparent back color lets the strip's background show behind the check box.
                checkBox.BackColor = System.Drawing.Color.Transparent;
            }
            catch
            {
                Dispose(true);
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public System.Windows.Forms.CheckBox RealControl
        {
            get
            {
                return checkBox;
            }
        }
    }
    [System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.All)]
    public class toolStripTextBox : System.Windows.Forms.ToolStripControlHost
    {
        public toolStripTextBox()
            : base(new System.Windows.Forms.TextBox())
        {
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public System.Windows.Forms.TextBox RealControl
        {
            get
            {
                return Control as System.Windows.Forms.TextBox;
            }
        }
    }
    [System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.All)]
    public class toolStripComboBox : System.Windows.Forms.ToolStripControlHost
    {
        public toolStripComboBox()
            : base(new System.Windows.Forms.ComboBox())
        {
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public System.Windows.Forms.ComboBox RealControl
        {
            get
            {
                return Control as System.Windows.Forms.ComboBox;
            }
        }
    }
}
