namespace Nouhin.Src.View
{
    partial class Wizard05A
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
            this.lblAbortCount = new System.Windows.Forms.Label();
            this.txtAbortCount = new System.Windows.Forms.TextBox();
            this.btnModoru = new System.Windows.Forms.Button();
            this.btnTsugi = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAbortCount
            // 
            this.lblAbortCount.AutoSize = true;
            this.lblAbortCount.Location = new System.Drawing.Point(12, 40);
            this.lblAbortCount.Name = "lblAbortCount";
            this.lblAbortCount.Size = new System.Drawing.Size(200, 12);
            this.lblAbortCount.TabIndex = 0;
            this.lblAbortCount.Text = "エラーがこの件数に達したらチェックを中止する：";
            // 
            // txtAbortCount
            // 
            this.txtAbortCount.MaxLength = 6;
            this.txtAbortCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAbortCount.Location = new System.Drawing.Point(280, 36);
            this.txtAbortCount.Name = "txtAbortCount";
            this.txtAbortCount.Size = new System.Drawing.Size(80, 19);
            this.txtAbortCount.TabIndex = 1;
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
            this.btnTsugi.Text = "チェック開始(&N)";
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
            // Wizard05A
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 340);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTsugi);
            this.Controls.Add(this.btnModoru);
            this.Controls.Add(this.txtAbortCount);
            this.Controls.Add(this.lblAbortCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wizard05A";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "成果品チェック - チェック設定";
            this.Load += new System.EventHandler(this.Init);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAbortCount;
        private System.Windows.Forms.TextBox txtAbortCount;
        private System.Windows.Forms.Button btnModoru;
        private System.Windows.Forms.Button btnTsugi;
        private System.Windows.Forms.Button btnCancel;
    }
}
