namespace Nouhin.Src.View
{
    partial class Wizard01A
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
            this.txtTouroku = new System.Windows.Forms.TextBox();
            this.chkKakunin = new System.Windows.Forms.CheckBox();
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
            this.lblSetsumei.Text = "登録票（TOUROKU.XML）の内容を確認してください。";
            // 
            // txtTouroku
            // 
            this.txtTouroku.BackColor = System.Drawing.SystemColors.Window;
            this.txtTouroku.Multiline = true;
            this.txtTouroku.ReadOnly = true;
            this.txtTouroku.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTouroku.Location = new System.Drawing.Point(12, 32);
            this.txtTouroku.Name = "txtTouroku";
            this.txtTouroku.Size = new System.Drawing.Size(478, 230);
            this.txtTouroku.TabIndex = 1;
            // 
            // chkKakunin
            // 
            this.chkKakunin.AutoSize = true;
            this.chkKakunin.Location = new System.Drawing.Point(12, 272);
            this.chkKakunin.Name = "chkKakunin";
            this.chkKakunin.Size = new System.Drawing.Size(300, 16);
            this.chkKakunin.TabIndex = 2;
            this.chkKakunin.Text = "登録票の内容を確認しました(&C)";
            this.chkKakunin.UseVisualStyleBackColor = true;
            this.chkKakunin.CheckedChanged += new System.EventHandler(this.ChkKakunin_CheckedChanged);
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
            // Wizard01A
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 340);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTsugi);
            this.Controls.Add(this.chkKakunin);
            this.Controls.Add(this.txtTouroku);
            this.Controls.Add(this.lblSetsumei);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wizard01A";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "成果品チェック - 登録票確認";
            this.Load += new System.EventHandler(this.Init);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSetsumei;
        private System.Windows.Forms.TextBox txtTouroku;
        private System.Windows.Forms.CheckBox chkKakunin;
        private System.Windows.Forms.Button btnTsugi;
        private System.Windows.Forms.Button btnCancel;
    }
}
