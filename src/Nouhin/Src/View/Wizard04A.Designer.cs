namespace Nouhin.Src.View
{
    partial class Wizard04A
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lblSetsumei = new System.Windows.Forms.Label();
            this.lstFolder = new System.Windows.Forms.ListBox();
            this.btnModoru = new System.Windows.Forms.Button();
            this.btnTsugi = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSetsumei
            // 
            this.lblSetsumei.AutoSize = true;
            this.lblSetsumei.Location = new System.Drawing.Point(12, 12);
            this.lblSetsumei.Name = "lblSetsumei";
            this.lblSetsumei.Size = new System.Drawing.Size(300, 12);
            this.lblSetsumei.TabIndex = 0;
            this.lblSetsumei.Text = "次のフォルダをチェックします。";
            // 
            // lstFolder
            // 
            this.lstFolder.FormattingEnabled = true;
            this.lstFolder.ItemHeight = 12;
            this.lstFolder.Location = new System.Drawing.Point(12, 32);
            this.lstFolder.Name = "lstFolder";
            this.lstFolder.Size = new System.Drawing.Size(478, 256);
            this.lstFolder.TabIndex = 1;
            // 
            // btnModoru
            // 
            this.btnModoru.Location = new System.Drawing.Point(200, 303);
            this.btnModoru.Name = "btnModoru";
            this.btnModoru.Size = new System.Drawing.Size(90, 25);
            this.btnModoru.TabIndex = 2;
            this.btnModoru.Text = "< 戻る(&B)";
            this.btnModoru.UseVisualStyleBackColor = true;
            this.btnModoru.Click += new System.EventHandler(this.BtnWizardModoru_Click);
            // 
            // btnTsugi
            // 
            this.btnTsugi.Location = new System.Drawing.Point(296, 303);
            this.btnTsugi.Name = "btnTsugi";
            this.btnTsugi.Size = new System.Drawing.Size(90, 25);
            this.btnTsugi.TabIndex = 3;
            this.btnTsugi.Text = "次へ(&N) >";
            this.btnTsugi.UseVisualStyleBackColor = true;
            this.btnTsugi.Click += new System.EventHandler(this.BtnTsugi_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(400, 303);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnWizardCancel_Click);
            // 
            // Wizard04A
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 340);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTsugi);
            this.Controls.Add(this.btnModoru);
            this.Controls.Add(this.lstFolder);
            this.Controls.Add(this.lblSetsumei);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wizard04A";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "成果品チェック - チェック対象確認";
            this.Load += new System.EventHandler(this.Init);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSetsumei;
        private System.Windows.Forms.ListBox lstFolder;
        private System.Windows.Forms.Button btnModoru;
        private System.Windows.Forms.Button btnTsugi;
        private System.Windows.Forms.Button btnCancel;
    }
}
