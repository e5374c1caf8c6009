namespace Nouhin.Src.View
{
    partial class StartUp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartUp));
            this.picKidou = new System.Windows.Forms.PictureBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblSetsumei = new System.Windows.Forms.Label();
            this.txtKagiFilePath = new System.Windows.Forms.TextBox();
            this.btnSansho = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picKidou)).BeginInit();
            this.SuspendLayout();
            // 
            // picKidou
            // 
            this.picKidou.Image = global::Nouhin.Properties.Resources.起動画面;
            this.picKidou.Location = new System.Drawing.Point(0, 0);
            this.picKidou.Name = "picKidou";
            this.picKidou.Size = new System.Drawing.Size(400, 250);
            this.picKidou.TabIndex = 0;
            this.picKidou.TabStop = false;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.Location = new System.Drawing.Point(256, 134);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(119, 21);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Ver D 7.0.0";
            // 
            // lblSetsumei
            // 
            this.lblSetsumei.AutoSize = true;
            this.lblSetsumei.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSetsumei.Location = new System.Drawing.Point(9, 265);
            this.lblSetsumei.Name = "lblSetsumei";
            this.lblSetsumei.Size = new System.Drawing.Size(383, 12);
            this.lblSetsumei.TabIndex = 2;
            this.lblSetsumei.Text = "監督員より配布されたチェック対象業務の鍵ファイル(.cri)を選択してください";
            // 
            // txtKagiFilePath
            // 
            this.txtKagiFilePath.Location = new System.Drawing.Point(11, 290);
            this.txtKagiFilePath.Name = "txtKagiFilePath";
            this.txtKagiFilePath.Size = new System.Drawing.Size(319, 19);
            this.txtKagiFilePath.TabIndex = 2;
            this.txtKagiFilePath.TabStop = false;
            // 
            // btnSansho
            // 
            this.btnSansho.Location = new System.Drawing.Point(338, 289);
            this.btnSansho.Name = "btnSansho";
            this.btnSansho.Size = new System.Drawing.Size(38, 20);
            this.btnSansho.TabIndex = 0;
            this.btnSansho.Text = "参照";
            this.btnSansho.UseVisualStyleBackColor = true;
            this.btnSansho.Click += new System.EventHandler(this.BtnSansho_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(119, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(73, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(209, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // StartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 344);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSansho);
            this.Controls.Add(this.txtKagiFilePath);
            this.Controls.Add(this.lblSetsumei);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.picKidou);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StartUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StartUp";
            this.Load += new System.EventHandler(this.Init);
            ((System.ComponentModel.ISupportInitialize)(this.picKidou)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picKidou;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblSetsumei;
        private System.Windows.Forms.TextBox txtKagiFilePath;
        private System.Windows.Forms.Button btnSansho;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
