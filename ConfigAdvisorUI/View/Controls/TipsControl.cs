/*
 * Read-only rich text panel that fills the control and shows one tip at a time: DisplayTip
 * replaces the whole content with the given RTF markup, and Clear empties it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ConfigAdvisorUI.Properties;

namespace ConfigAdvisorUI.View.Controls
{
    public class TipsControl : UserControl
    {
        private IContainer components;
        private RichTextBox richTextBox1;

        /// <summary>
        /// Default class constructor.
        /// </summary>
        public TipsControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clears the control.
        /// </summary>
        public void Clear()
        {
            // Only the content is removed; ReadOnly stays set, so the user still cannot type into
            // the box.
            richTextBox1.Clear();
        }

        /// <summary>
        /// Displays a tip in the rich text box.
        /// </summary>
        public void DisplayTip(string advice)
        {
            // Assigning Rtf replaces everything shown, and the string must be valid RTF, because
            // RichTextBox throws ArgumentException for plain text or malformed markup.
            richTextBox1.Rtf = advice;
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox1 = new RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.richTextBox1.ForeColor = Color.FromArgb(51, 51, 51);
            this.richTextBox1.Location = new Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(688, 200);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // TipsControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.richTextBox1);
            this.Name = "TipsControl";
            this.Size = new Size(688, 200);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
