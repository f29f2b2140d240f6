namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    partial class ConfigPageServer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ServerSetupLabel = new System.Windows.Forms.Label() { AutoSize = true, Font = new System.Drawing.Font("MS UI Gothic", 12F), Location = new System.Drawing.Point(22, 13), Name = "ServerSetupLabel", Text = "ServerInfoSetting" };
            this.ServerNameLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(23, 55), Name = "ServerNameLabel", Text = "ServerName" };
            this.ServerNameTextBox = new System.Windows.Forms.TextBox() { Location = new System.Drawing.Point(170, 52), Name = "ServerNameTextBox", Size = new System.Drawing.Size(222, 19) };
            this.ServerIPAddressLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(23, 82), Name = "ServerIPAddressLabel", Text = "ServerIPAddress" };
            this.ServerIPAddressTextBox = new System.Windows.Forms.TextBox() { Location = new System.Drawing.Point(170, 79), Name = "ServerIPAddressTextBox", Size = new System.Drawing.Size(222, 19) };
            this.ServerPortLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(23, 109), Name = "ServerPortLabel", Text = "ServerPort" };
            this.ServerPortTextBox = new System.Windows.Forms.TextBox() { Location = new System.Drawing.Point(170, 106), Name = "ServerPortTextBox", Size = new System.Drawing.Size(222, 19) };
            this.PeopleSearchServerNameLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(23, 136), Name = "PeopleSearchServerNameLabel", Text = "People search server" };
            this.PeopleSearchServerNameTextBox = new System.Windows.Forms.TextBox() { Location = new System.Drawing.Point(170, 133), Name = "PeopleSearchServerNameTextBox", Size = new System.Drawing.Size(222, 19) };
            this.EncryptionKeyLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(23, 163), Name = "EncryptionKeyLabel", Text = "EncryptionKey" };
            this.EncryptionKeyTextBox = new System.Windows.Forms.TextBox() { Location = new System.Drawing.Point(170, 160), Name = "EncryptionKeyTextBox", Size = new System.Drawing.Size(222, 19) };
            this.StatusLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(23, 190), Name = "StatusLabel", Text = "Status" };
            this.StatusValueLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(170, 190), Name = "StatusValueLabel" };
            this.ServerModelLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(23, 217), Name = "ServerModelLabel", Text = "ServerModel" };
            this.ServerModelValueLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(170, 217), Name = "ServerModelValueLabel" };
            this.ServerVersionLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(23, 244), Name = "ServerVersionLabel", Text = "ServerVersion" };
            this.ServerVersionValueLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(170, 244), Name = "ServerVersionValueLabel" };
            this.OperationModeLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(23, 271), Name = "OperationModeLabel", Text = "OperationMode" };
            this.OperationModeValueLabel = new System.Windows.Forms.Label() { AutoSize = true, Location = new System.Drawing.Point(170, 271), Name = "OperationModeValueLabel" };
            this.TestButton = new System.Windows.Forms.Button() { Location = new System.Drawing.Point(400, 184), Name = "TestButton", Size = new System.Drawing.Size(75, 23), Text = "Test", UseVisualStyleBackColor = true };
            this.TestButton.Click += new System.EventHandler(this.TestButton_Click);
            this.OKButton = new System.Windows.Forms.Button() { Location = new System.Drawing.Point(400, 315), Name = "OKButton", Size = new System.Drawing.Size(75, 23), Text = "OK", UseVisualStyleBackColor = true };
            this.OKButton.Click += new System.EventHandler(this.applyButton_Click);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.ServerSetupLabel);
            this.panel1.Controls.Add(this.ServerNameLabel);
            this.panel1.Controls.Add(this.ServerNameTextBox);
            this.panel1.Controls.Add(this.ServerIPAddressLabel);
            this.panel1.Controls.Add(this.ServerIPAddressTextBox);
            this.panel1.Controls.Add(this.ServerPortLabel);
            this.panel1.Controls.Add(this.ServerPortTextBox);
            this.panel1.Controls.Add(this.PeopleSearchServerNameLabel);
            this.panel1.Controls.Add(this.PeopleSearchServerNameTextBox);
            this.panel1.Controls.Add(this.EncryptionKeyLabel);
            this.panel1.Controls.Add(this.EncryptionKeyTextBox);
            this.panel1.Controls.Add(this.StatusLabel);
            this.panel1.Controls.Add(this.StatusValueLabel);
            this.panel1.Controls.Add(this.ServerModelLabel);
            this.panel1.Controls.Add(this.ServerModelValueLabel);
            this.panel1.Controls.Add(this.ServerVersionLabel);
            this.panel1.Controls.Add(this.ServerVersionValueLabel);
            this.panel1.Controls.Add(this.OperationModeLabel);
            this.panel1.Controls.Add(this.OperationModeValueLabel);
            this.panel1.Controls.Add(this.TestButton);
            this.panel1.Location = new System.Drawing.Point(18, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(490, 305);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.OKButton);
            this.Name = "ConfigPageServer";
            this.Size = new System.Drawing.Size(520, 355);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label ServerSetupLabel;
        private System.Windows.Forms.Label ServerNameLabel;
        private System.Windows.Forms.TextBox ServerNameTextBox;
        private System.Windows.Forms.Label ServerIPAddressLabel;
        private System.Windows.Forms.TextBox ServerIPAddressTextBox;
        private System.Windows.Forms.Label ServerPortLabel;
        private System.Windows.Forms.TextBox ServerPortTextBox;
        private System.Windows.Forms.Label PeopleSearchServerNameLabel;
        private System.Windows.Forms.TextBox PeopleSearchServerNameTextBox;
        private System.Windows.Forms.Label EncryptionKeyLabel;
        private System.Windows.Forms.TextBox EncryptionKeyTextBox;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label StatusValueLabel;
        private System.Windows.Forms.Label ServerModelLabel;
        private System.Windows.Forms.Label ServerModelValueLabel;
        private System.Windows.Forms.Label ServerVersionLabel;
        private System.Windows.Forms.Label ServerVersionValueLabel;
        private System.Windows.Forms.Label OperationModeLabel;
        private System.Windows.Forms.Label OperationModeValueLabel;
        private System.Windows.Forms.Button TestButton;
        private System.Windows.Forms.Button OKButton;
    }
}
