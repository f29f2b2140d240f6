namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    partial class ConfigPageUserInfo
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.UserSetupLabel = new System.Windows.Forms.Label();
            this.UserNameLabel = new System.Windows.Forms.Label();
            this.UserNameTextBox = new System.Windows.Forms.TextBox();
            this.UserLevelLabel = new System.Windows.Forms.Label();
            this.UserLevelComboBox = new System.Windows.Forms.ComboBox();
            this.IsAdminCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.OKButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.UserSetupLabel.AutoSize = true;
            this.UserSetupLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UserSetupLabel.Location = new System.Drawing.Point(22, 13);
            this.UserSetupLabel.Name = "UserSetupLabel";
            this.UserSetupLabel.Size = new System.Drawing.Size(112, 16);
            this.UserSetupLabel.TabIndex = 0;
            this.UserSetupLabel.Text = "UserInfoSetting";
            this.UserNameLabel.AutoSize = true;
            this.UserNameLabel.Location = new System.Drawing.Point(23, 52);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.Size = new System.Drawing.Size(58, 12);
            this.UserNameLabel.TabIndex = 0;
            this.UserNameLabel.Text = "UserName";
            this.UserNameTextBox.Location = new System.Drawing.Point(139, 48);
            this.UserNameTextBox.Name = "UserNameTextBox";
            this.UserNameTextBox.Size = new System.Drawing.Size(222, 19);
            this.UserNameTextBox.TabIndex = 101;
            this.UserLevelLabel.AutoSize = true;
            this.UserLevelLabel.Location = new System.Drawing.Point(23, 79);
            this.UserLevelLabel.Name = "UserLevelLabel";
            this.UserLevelLabel.Size = new System.Drawing.Size(56, 12);
            this.UserLevelLabel.TabIndex = 0;
            this.UserLevelLabel.Text = "UserLevel";
            this.UserLevelComboBox.FormattingEnabled = true;
            this.UserLevelComboBox.Location = new System.Drawing.Point(139, 76);
            this.UserLevelComboBox.Name = "UserLevelComboBox";
            this.UserLevelComboBox.Size = new System.Drawing.Size(156, 20);
            this.UserLevelComboBox.TabIndex = 102;
            this.IsAdminCheckBox.AutoSize = true;
            this.IsAdminCheckBox.Location = new System.Drawing.Point(311, 79);
            this.IsAdminCheckBox.Name = "IsAdminCheckBox";
            this.IsAdminCheckBox.Size = new System.Drawing.Size(65, 16);
            this.IsAdminCheckBox.TabIndex = 103;
            this.IsAdminCheckBox.Text = "IsAdmin";
            this.IsAdminCheckBox.UseVisualStyleBackColor = true;
            this.panel1.Controls.Add(this.IsAdminCheckBox);
            this.panel1.Controls.Add(this.UserLevelComboBox);
            this.panel1.Controls.Add(this.UserLevelLabel);
            this.panel1.Controls.Add(this.UserNameTextBox);
            this.panel1.Controls.Add(this.UserNameLabel);
            this.panel1.Controls.Add(this.UserSetupLabel);
            this.panel1.Location = new System.Drawing.Point(18, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(393, 123);
            this.panel1.TabIndex = 7;
            this.OKButton.Location = new System.Drawing.Point(329, 143);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 104;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.applyButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.panel1);
            this.Name = "ConfigPageUserInfo";
            this.Size = new System.Drawing.Size(577, 277);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label UserSetupLabel;
        private System.Windows.Forms.Label UserNameLabel;
        private System.Windows.Forms.TextBox UserNameTextBox;
        private System.Windows.Forms.Label UserLevelLabel;
        private System.Windows.Forms.ComboBox UserLevelComboBox;
        private System.Windows.Forms.CheckBox IsAdminCheckBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button OKButton;
    }
}
