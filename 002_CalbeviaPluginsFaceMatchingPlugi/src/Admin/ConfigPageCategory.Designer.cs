namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    partial class ConfigPageCategory
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.CategoryNameLabel1 = new System.Windows.Forms.Label();
            this.CategoryName1 = new System.Windows.Forms.TextBox();
            this.ColorLabel2 = new System.Windows.Forms.Label();
            this.SelectColorBbutton1 = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.colorCircle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CategoryNameLabel1
            // 
            this.CategoryNameLabel1.AutoSize = true;
            this.CategoryNameLabel1.Location = new System.Drawing.Point(30, 45);
            this.CategoryNameLabel1.Name = "CategoryNameLabel1";
            this.CategoryNameLabel1.Size = new System.Drawing.Size(84, 12);
            this.CategoryNameLabel1.TabIndex = 0;
            this.CategoryNameLabel1.Text = "Category Name";
          
            // 
            // CategoryName1
            // 
            this.CategoryName1.Location = new System.Drawing.Point(150, 45);
            this.CategoryName1.Name = "CategoryName1";
            this.CategoryName1.Size = new System.Drawing.Size(202, 19);
            this.CategoryName1.TabIndex = 100;
            
            // 
            // ColorLabel2
            // 
            this.ColorLabel2.AutoSize = true;
            this.ColorLabel2.Location = new System.Drawing.Point(30, 70);
            this.ColorLabel2.Name = "ColorLabel2";
            this.ColorLabel2.Size = new System.Drawing.Size(32, 12);
            this.ColorLabel2.TabIndex = 0;
            this.ColorLabel2.Text = "Color";
            
            // SelectColorBbutton1
            // 
            this.SelectColorBbutton1.Location = new System.Drawing.Point(150, 70);
            this.SelectColorBbutton1.Name = "SelectColorBbutton1";
            this.SelectColorBbutton1.Size = new System.Drawing.Size(95, 23);
            this.SelectColorBbutton1.TabIndex = 101;
            this.SelectColorBbutton1.Text = "Select Color";
            this.SelectColorBbutton1.UseVisualStyleBackColor = true;
            this.SelectColorBbutton1.Click += new System.EventHandler(this.colorSelectButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(332, 141);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 102;
            this.OKButton.Text = "Apply";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.colorCircle);
             this.panel1.Controls.Add(this.CategoryName1);
            this.panel1.Controls.Add(this.CategoryNameLabel1);
            this.panel1.Controls.Add(this.SelectColorBbutton1);
            this.panel1.Controls.Add(this.ColorLabel2);
            this.panel1.Location = new System.Drawing.Point(15, 19);
            this.panel1.Margin = new System.Windows.Forms.Padding(5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 114);
            this.panel1.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(29, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
           
            // 
            // colorCircle
            // 
            this.colorCircle.BackColor = System.Drawing.Color.Transparent;
            this.colorCircle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.colorCircle.Location = new System.Drawing.Point(262, 70);
            this.colorCircle.Name = "colorCircle";
            this.colorCircle.Size = new System.Drawing.Size(29, 23);
            this.colorCircle.TabIndex = 3;
            
            // 
            // ConfigPageCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.panel1);
            this.Name = "ConfigPageCategory";
            this.Size = new System.Drawing.Size(479, 331);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label CategoryNameLabel1;
        private System.Windows.Forms.TextBox CategoryName1;
        private System.Windows.Forms.Label ColorLabel2;
        private System.Windows.Forms.Button SelectColorBbutton1;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label colorCircle;
        private System.Windows.Forms.Label label1;
    }
}
