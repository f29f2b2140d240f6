namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    partial class ConfigPageGeneralSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SimilarityCheckBox = new System.Windows.Forms.CheckBox();
            this.LatestAlarmCheckBox = new System.Windows.Forms.CheckBox();
            this.ReportDisplayCheckBox = new System.Windows.Forms.CheckBox();
            this.AlarmDeletionCheckBox = new System.Windows.Forms.CheckBox();
            this.SimilarityLabel1 = new System.Windows.Forms.Label();
            this.LatestAlarmLabel = new System.Windows.Forms.Label();
            this.ReportLabel3 = new System.Windows.Forms.Label();
            this.AlarmDeLabel4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.InitScreenLabel5 = new System.Windows.Forms.Label();
            this.InitialScreenComboBox1 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.FaceFrameOnTheAlarmFaceImageLabel = new System.Windows.Forms.Label();
            this.GeneralSettingLabel = new System.Windows.Forms.Label();
            this.FaceFrameOnTheAlarmFaceImageCheckBox = new System.Windows.Forms.CheckBox();
            this.TimeFormatComboBox = new System.Windows.Forms.ComboBox();
            this.DateFormatComboBox = new System.Windows.Forms.ComboBox();
            this.DataFormatLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SimilarityCheckBox
            // 
            this.SimilarityCheckBox.AutoSize = true;
            this.SimilarityCheckBox.Location = new System.Drawing.Point(21, 61);
            this.SimilarityCheckBox.Name = "SimilarityCheckBox";
            this.SimilarityCheckBox.Size = new System.Drawing.Size(44, 16);
            this.SimilarityCheckBox.TabIndex = 2;
            this.SimilarityCheckBox.Text = " ON";
            this.SimilarityCheckBox.UseVisualStyleBackColor = true;
            // 
            // LatestAlarmCheckBox
            // 
            this.LatestAlarmCheckBox.AutoSize = true;
            this.LatestAlarmCheckBox.Location = new System.Drawing.Point(259, 61);
            this.LatestAlarmCheckBox.Name = "LatestAlarmCheckBox";
            this.LatestAlarmCheckBox.Size = new System.Drawing.Size(80, 16);
            this.LatestAlarmCheckBox.TabIndex = 3;
            this.LatestAlarmCheckBox.Text = "checkBox2";
            this.LatestAlarmCheckBox.UseVisualStyleBackColor = true;
            // 
            // ReportDisplayCheckBox
            // 
            this.ReportDisplayCheckBox.AutoSize = true;
            this.ReportDisplayCheckBox.Location = new System.Drawing.Point(22, 95);
            this.ReportDisplayCheckBox.Name = "ReportDisplayCheckBox";
            this.ReportDisplayCheckBox.Size = new System.Drawing.Size(80, 16);
            this.ReportDisplayCheckBox.TabIndex = 4;
            this.ReportDisplayCheckBox.Text = "checkBox3";
            this.ReportDisplayCheckBox.UseVisualStyleBackColor = true;
            // 
            // AlarmDeletionCheckBox
            // 
            this.AlarmDeletionCheckBox.AutoSize = true;
            this.AlarmDeletionCheckBox.Location = new System.Drawing.Point(259, 95);
            this.AlarmDeletionCheckBox.Name = "AlarmDeletionCheckBox";
            this.AlarmDeletionCheckBox.Size = new System.Drawing.Size(80, 16);
            this.AlarmDeletionCheckBox.TabIndex = 5;
            this.AlarmDeletionCheckBox.Text = "checkBox4";
            this.AlarmDeletionCheckBox.UseVisualStyleBackColor = true;
            // 
            // SimilarityLabel1
            // 
            this.SimilarityLabel1.AutoSize = true;
            this.SimilarityLabel1.Location = new System.Drawing.Point(20, 46);
            this.SimilarityLabel1.Name = "SimilarityLabel1";
            this.SimilarityLabel1.Size = new System.Drawing.Size(53, 12);
            this.SimilarityLabel1.TabIndex = 0;
            this.SimilarityLabel1.Text = "Similarity";
            // 
            // LatestAlarmLabel
            // 
            this.LatestAlarmLabel.AutoSize = true;
            this.LatestAlarmLabel.Location = new System.Drawing.Point(257, 46);
            this.LatestAlarmLabel.Name = "LatestAlarmLabel";
            this.LatestAlarmLabel.Size = new System.Drawing.Size(200, 12);
            this.LatestAlarmLabel.TabIndex = 0;
            this.LatestAlarmLabel.Text = "Getting the latest alarm when starting";
            // 
            // ReportLabel3
            // 
            this.ReportLabel3.AutoSize = true;
            this.ReportLabel3.Location = new System.Drawing.Point(20, 80);
            this.ReportLabel3.Name = "ReportLabel3";
            this.ReportLabel3.Size = new System.Drawing.Size(35, 12);
            this.ReportLabel3.TabIndex = 0;
            this.ReportLabel3.Text = "report";
            // 
            // AlarmDeLabel4
            // 
            this.AlarmDeLabel4.AutoSize = true;
            this.AlarmDeLabel4.Location = new System.Drawing.Point(257, 80);
            this.AlarmDeLabel4.Name = "AlarmDeLabel4";
            this.AlarmDeLabel4.Size = new System.Drawing.Size(160, 12);
            this.AlarmDeLabel4.TabIndex = 0;
            this.AlarmDeLabel4.Text = "Confirmation of alarm deletion";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(454, 241);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 16;
            this.button1.Text = "Apply";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // InitScreenLabel5
            // 
            this.InitScreenLabel5.AutoSize = true;
            this.InitScreenLabel5.Location = new System.Drawing.Point(20, 153);
            this.InitScreenLabel5.Name = "InitScreenLabel5";
            this.InitScreenLabel5.Size = new System.Drawing.Size(72, 12);
            this.InitScreenLabel5.TabIndex = 0;
            this.InitScreenLabel5.Text = "Initial Screen";
            // 
            // InitialScreenComboBox1
            // 
            this.InitialScreenComboBox1.FormattingEnabled = true;
            this.InitialScreenComboBox1.Location = new System.Drawing.Point(22, 168);
            this.InitialScreenComboBox1.Name = "InitialScreenComboBox1";
            this.InitialScreenComboBox1.Size = new System.Drawing.Size(220, 20);
            this.InitialScreenComboBox1.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.FaceFrameOnTheAlarmFaceImageLabel);
            this.panel1.Controls.Add(this.GeneralSettingLabel);
            this.panel1.Controls.Add(this.FaceFrameOnTheAlarmFaceImageCheckBox);
            this.panel1.Controls.Add(this.TimeFormatComboBox);
            this.panel1.Controls.Add(this.DateFormatComboBox);
            this.panel1.Controls.Add(this.DataFormatLabel);
            this.panel1.Controls.Add(this.InitialScreenComboBox1);
            this.panel1.Controls.Add(this.InitScreenLabel5);
            this.panel1.Controls.Add(this.AlarmDeLabel4);
            this.panel1.Controls.Add(this.ReportLabel3);
            this.panel1.Controls.Add(this.LatestAlarmLabel);
            this.panel1.Controls.Add(this.SimilarityLabel1);
            this.panel1.Controls.Add(this.AlarmDeletionCheckBox);
            this.panel1.Controls.Add(this.ReportDisplayCheckBox);
            this.panel1.Controls.Add(this.LatestAlarmCheckBox);
            this.panel1.Controls.Add(this.SimilarityCheckBox);
            this.panel1.Location = new System.Drawing.Point(34, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(495, 199);
            this.panel1.TabIndex = 13;
            // 
            // FaceFrameOnTheAlarmFaceImageLabel
            // 
            this.FaceFrameOnTheAlarmFaceImageLabel.AutoSize = true;
            this.FaceFrameOnTheAlarmFaceImageLabel.Location = new System.Drawing.Point(20, 115);
            this.FaceFrameOnTheAlarmFaceImageLabel.Name = "FaceFrameOnTheAlarmFaceImageLabel";
            this.FaceFrameOnTheAlarmFaceImageLabel.Size = new System.Drawing.Size(191, 12);
            this.FaceFrameOnTheAlarmFaceImageLabel.TabIndex = 17;
            this.FaceFrameOnTheAlarmFaceImageLabel.Text = "Face frame on the alarm face image";
            // 
            // GeneralSettingLabel
            // 
            this.GeneralSettingLabel.AutoSize = true;
            this.GeneralSettingLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GeneralSettingLabel.Location = new System.Drawing.Point(19, 21);
            this.GeneralSettingLabel.Name = "GeneralSettingLabel";
            this.GeneralSettingLabel.Size = new System.Drawing.Size(108, 16);
            this.GeneralSettingLabel.TabIndex = 0;
            this.GeneralSettingLabel.Text = "GeneralSetting";
            // 
            // FaceFrameOnTheAlarmFaceImageCheckBox
            // 
            this.FaceFrameOnTheAlarmFaceImageCheckBox.AutoSize = true;
            this.FaceFrameOnTheAlarmFaceImageCheckBox.Location = new System.Drawing.Point(22, 130);
            this.FaceFrameOnTheAlarmFaceImageCheckBox.Name = "FaceFrameOnTheAlarmFaceImageCheckBox";
            this.FaceFrameOnTheAlarmFaceImageCheckBox.Size = new System.Drawing.Size(80, 16);
            this.FaceFrameOnTheAlarmFaceImageCheckBox.TabIndex = 18;
            this.FaceFrameOnTheAlarmFaceImageCheckBox.Text = "checkBox4";
            this.FaceFrameOnTheAlarmFaceImageCheckBox.UseVisualStyleBackColor = true;
            // 
            // TimeFormatComboBox
            // 
            this.TimeFormatComboBox.FormattingEnabled = true;
            this.TimeFormatComboBox.Location = new System.Drawing.Point(364, 168);
            this.TimeFormatComboBox.Name = "TimeFormatComboBox";
            this.TimeFormatComboBox.Size = new System.Drawing.Size(101, 20);
            this.TimeFormatComboBox.TabIndex = 15;
            // 
            // DateFormatComboBox
            // 
            this.DateFormatComboBox.FormattingEnabled = true;
            this.DateFormatComboBox.Location = new System.Drawing.Point(259, 168);
            this.DateFormatComboBox.Name = "DateFormatComboBox";
            this.DateFormatComboBox.Size = new System.Drawing.Size(99, 20);
            this.DateFormatComboBox.TabIndex = 14;
            // 
            // DataFormatLabel
            // 
            this.DataFormatLabel.AutoSize = true;
            this.DataFormatLabel.Location = new System.Drawing.Point(257, 153);
            this.DataFormatLabel.Name = "DataFormatLabel";
            this.DataFormatLabel.Size = new System.Drawing.Size(64, 12);
            this.DataFormatLabel.TabIndex = 0;
            this.DataFormatLabel.Text = "date format";
            // 
            // ConfigPageGeneralSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button1);
            this.Name = "ConfigPageGeneralSetting";
            this.Size = new System.Drawing.Size(597, 476);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox SimilarityCheckBox;
        private System.Windows.Forms.CheckBox LatestAlarmCheckBox;
        private System.Windows.Forms.CheckBox ReportDisplayCheckBox;
        private System.Windows.Forms.CheckBox AlarmDeletionCheckBox;
        private System.Windows.Forms.Label SimilarityLabel1;
        private System.Windows.Forms.Label LatestAlarmLabel;
        private System.Windows.Forms.Label ReportLabel3;
        private System.Windows.Forms.Label AlarmDeLabel4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label InitScreenLabel5;
        private System.Windows.Forms.ComboBox InitialScreenComboBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label DataFormatLabel;
        private System.Windows.Forms.ComboBox TimeFormatComboBox;
        private System.Windows.Forms.ComboBox DateFormatComboBox;
        private System.Windows.Forms.Label GeneralSettingLabel;
        private System.Windows.Forms.Label FaceFrameOnTheAlarmFaceImageLabel;
        private System.Windows.Forms.CheckBox FaceFrameOnTheAlarmFaceImageCheckBox;
    }
}
