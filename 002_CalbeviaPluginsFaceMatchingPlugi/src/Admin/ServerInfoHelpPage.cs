/*
 * Help page for the server info node: a user control holding one borderless, read-only, multiline
 * text box with a fixed heading, laid out by designer code, with Dispose releasing the designer
 * component container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VideoOS.Platform.Admin;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    public class ServerInfoHelpPage : ItemNodeUserControl
    {
        private IContainer components;
        private TextBox textBox1;

        public ServerInfoHelpPage()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(469, 342);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "Face Search Plugin Settings";
            // 
            // ServerInfoHelpPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.textBox1);
            this.Name = "ServerInfoHelpPage";
            this.Size = new System.Drawing.Size(544, 428);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
