namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    partial class ConfigPageCategoryInfo
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSyncToASF = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.btnSyncToASF.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSyncToASF.Location = new System.Drawing.Point(3, 35);
            this.btnSyncToASF.Name = "btnSyncToASF";
            this.btnSyncToASF.Size = new System.Drawing.Size(275, 28);
            this.btnSyncToASF.TabIndex = 103;
            this.btnSyncToASF.Text = "Sync Category to ASF Server";
            this.btnSyncToASF.UseVisualStyleBackColor = true;
            this.btnSyncToASF.Click += new System.EventHandler(this.btnSyncToASF_Click);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(3, 1);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(275, 15);
            this.lblTitle.TabIndex = 104;
            this.lblTitle.Text = "WV-ASF950 series CategoryInfo Settings.";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnSyncToASF);
            this.Name = "ConfigPageCategoryInfo";
            this.Size = new System.Drawing.Size(400, 284);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Button btnSyncToASF;
    }
}
