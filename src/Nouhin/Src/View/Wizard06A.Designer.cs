namespace Nouhin.Src.View
{
    partial class Wizard06A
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
            this.lblMessage = new System.Windows.Forms.Label();
            this.prgCheck = new System.Windows.Forms.ProgressBar();
            this.lstKekka = new System.Windows.Forms.ListBox();
            this.lblErrorCount = new System.Windows.Forms.Label();
            this.lblWarningCount = new System.Windows.Forms.Label();
            this.btnChushi = new System.Windows.Forms.Button();
            this.btnModoru = new System.Windows.Forms.Button();
            this.btnTsugi = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(300, 12);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "";
            // 
            // prgCheck
            // 
            this.prgCheck.Step = 1;
            this.prgCheck.Location = new System.Drawing.Point(12, 32);
            this.prgCheck.Name = "prgCheck";
            this.prgCheck.Size = new System.Drawing.Size(478, 20);
            this.prgCheck.TabIndex = 1;
            // 
            // lstKekka
            // 
            this.lstKekka.FormattingEnabled = true;
            this.lstKekka.ItemHeight = 12;
            this.lstKekka.Location = new System.Drawing.Point(12, 62);
            this.lstKekka.Name = "lstKekka";
            this.lstKekka.Size = new System.Drawing.Size(478, 170);
            this.lstKekka.TabIndex = 2;
            // 
            // lblErrorCount
            // 
            this.lblErrorCount.AutoSize = true;
            this.lblErrorCount.Location = new System.Drawing.Point(12, 244);
            this.lblErrorCount.Name = "lblErrorCount";
            this.lblErrorCount.Size = new System.Drawing.Size(200, 12);
            this.lblErrorCount.TabIndex = 3;
            this.lblErrorCount.Text = "";
            // 
            // lblWarningCount
            // 
            this.lblWarningCount.AutoSize = true;
            this.lblWarningCount.Location = new System.Drawing.Point(12, 264);
            this.lblWarningCount.Name = "lblWarningCount";
            this.lblWarningCount.Size = new System.Drawing.Size(200, 12);
            this.lblWarningCount.TabIndex = 4;
            this.lblWarningCount.Text = "";
            // 
            // btnChushi
            // 
            this.btnChushi.Location = new System.Drawing.Point(12, 303);
            this.btnChushi.Name = "btnChushi";
            this.btnChushi.Size = new System.Drawing.Size(90, 25);
            this.btnChushi.TabIndex = 5;
            this.btnChushi.Text = "中止(&S)";
            this.btnChushi.UseVisualStyleBackColor = true;
            this.btnChushi.Click += new System.EventHandler(this.BtnChushi_Click);
            // 
            // btnModoru
            // 
            this.btnModoru.Location = new System.Drawing.Point(200, 303);
            this.btnModoru.Name = "btnModoru";
            this.btnModoru.Size = new System.Drawing.Size(90, 25);
            this.btnModoru.TabIndex = 6;
            this.btnModoru.Text = "< 戻る(&B)";
            this.btnModoru.UseVisualStyleBackColor = true;
            this.btnModoru.Click += new System.EventHandler(this.BtnWizardModoru_Click);
            // 
            // btnTsugi
            // 
            this.btnTsugi.Location = new System.Drawing.Point(296, 303);
            this.btnTsugi.Name = "btnTsugi";
            this.btnTsugi.Size = new System.Drawing.Size(90, 25);
            this.btnTsugi.TabIndex = 7;
            this.btnTsugi.Text = "完了(&F)";
            this.btnTsugi.UseVisualStyleBackColor = true;
            this.btnTsugi.Click += new System.EventHandler(this.BtnTsugi_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(400, 303);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnWizardCancel_Click);
            // 
            // Wizard06A
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 340);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTsugi);
            this.Controls.Add(this.btnModoru);
            this.Controls.Add(this.btnChushi);
            this.Controls.Add(this.lblWarningCount);
            this.Controls.Add(this.lblErrorCount);
            this.Controls.Add(this.lstKekka);
            this.Controls.Add(this.prgCheck);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wizard06A";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "成果品チェック - チェック実施";
            this.Load += new System.EventHandler(this.Init);
            this.Shown += new System.EventHandler(this.Wizard06A_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ProgressBar prgCheck;
        private System.Windows.Forms.ListBox lstKekka;
        private System.Windows.Forms.Label lblErrorCount;
        private System.Windows.Forms.Label lblWarningCount;
        private System.Windows.Forms.Button btnChushi;
        private System.Windows.Forms.Button btnModoru;
        private System.Windows.Forms.Button btnTsugi;
        private System.Windows.Forms.Button btnCancel;
    }
}
