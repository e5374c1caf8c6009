namespace Nouhin.Src.View
{
    partial class SelectProcess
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectProcess));
            this.btnJizenCheckSaiShiko = new System.Windows.Forms.Button();
            this.btnZenkaiCancel = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblShoriSentaku = new System.Windows.Forms.Label();
            this.picShoriSentakuKigo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picShoriSentakuKigo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnJizenCheckSaiShiko
            // 
            this.btnJizenCheckSaiShiko.Location = new System.Drawing.Point(50, 55);
            this.btnJizenCheckSaiShiko.Name = "btnJizenCheckSaiShiko";
            this.btnJizenCheckSaiShiko.Size = new System.Drawing.Size(210, 25);
            this.btnJizenCheckSaiShiko.TabIndex = 0;
            this.btnJizenCheckSaiShiko.Text = "登録票確認画面から再開(&N)";
            this.btnJizenCheckSaiShiko.UseVisualStyleBackColor = true;
            this.btnJizenCheckSaiShiko.Click += new System.EventHandler(this.BtnJizenCheckSaiShiko_Click);
            // 
            // btnZenkaiCancel
            // 
            this.btnZenkaiCancel.Location = new System.Drawing.Point(50, 95);
            this.btnZenkaiCancel.Name = "btnZenkaiCancel";
            this.btnZenkaiCancel.Size = new System.Drawing.Size(210, 25);
            this.btnZenkaiCancel.TabIndex = 1;
            this.btnZenkaiCancel.Text = "前回キャンセル時の画面から再開(&R)";
            this.btnZenkaiCancel.UseVisualStyleBackColor = true;
            this.btnZenkaiCancel.Click += new System.EventHandler(this.BtnZenkaiCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(50, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(210, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // lblShoriSentaku
            // 
            this.lblShoriSentaku.AutoSize = true;
            this.lblShoriSentaku.Location = new System.Drawing.Point(48, 24);
            this.lblShoriSentaku.Name = "lblShoriSentaku";
            this.lblShoriSentaku.Size = new System.Drawing.Size(129, 12);
            this.lblShoriSentaku.TabIndex = 3;
            this.lblShoriSentaku.Text = "処理を選択してください。";
            // 
            // picShoriSentakuKigo
            // 
            this.picShoriSentakuKigo.Location = new System.Drawing.Point(8, 12);
            this.picShoriSentakuKigo.Name = "picShoriSentakuKigo";
            this.picShoriSentakuKigo.Size = new System.Drawing.Size(37, 37);
            this.picShoriSentakuKigo.TabIndex = 4;
            this.picShoriSentakuKigo.TabStop = false;
            // 
            // SelectProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 181);
            this.ControlBox = true;
            this.Controls.Add(this.picShoriSentakuKigo);
            this.Controls.Add(this.lblShoriSentaku);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnZenkaiCancel);
            this.Controls.Add(this.btnJizenCheckSaiShiko);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "確認";
            this.Load += new System.EventHandler(this.Init);
            ((System.ComponentModel.ISupportInitialize)(this.picShoriSentakuKigo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnJizenCheckSaiShiko;
        private System.Windows.Forms.Button btnZenkaiCancel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblShoriSentaku;
        private System.Windows.Forms.PictureBox picShoriSentakuKigo;
    }
}
