namespace Nouhin.Src.View
{
    partial class Version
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Version));
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblKoshinbiKomoku = new System.Windows.Forms.Label();
            this.lblKoshinbi = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.picSystem = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtShiyoKyodaku = new System.Windows.Forms.RichTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picSystem)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(24, 96);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(61, 12);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "Ver D 7.0.0";
            // 
            // lblKoshinbiKomoku
            // 
            this.lblKoshinbiKomoku.AutoSize = true;
            this.lblKoshinbiKomoku.Location = new System.Drawing.Point(24, 112);
            this.lblKoshinbiKomoku.Name = "lblKoshinbiKomoku";
            this.lblKoshinbiKomoku.Size = new System.Drawing.Size(51, 12);
            this.lblKoshinbiKomoku.TabIndex = 1;
            this.lblKoshinbiKomoku.Text = "更新日 ：";
            // 
            // lblKoshinbi
            // 
            this.lblKoshinbi.AutoSize = true;
            this.lblKoshinbi.Location = new System.Drawing.Point(72, 112);
            this.lblKoshinbi.Name = "lblKoshinbi";
            this.lblKoshinbi.Size = new System.Drawing.Size(65, 12);
            this.lblKoshinbi.TabIndex = 2;
            this.lblKoshinbi.Text = "2020/02/13";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "本プログラムの有効期間：";
            this.label4.Visible = false;
            // 
            // picSystem
            // 
            this.picSystem.Image = global::Nouhin.Properties.Resources.バー情ロゴ;
            this.picSystem.Location = new System.Drawing.Point(8, 8);
            this.picSystem.Name = "picSystem";
            this.picSystem.Size = new System.Drawing.Size(350, 80);
            this.picSystem.TabIndex = 4;
            this.picSystem.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(160, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "2020/02/13～2022/02/12";
            this.label5.Visible = false;
            // 
            // txtShiyoKyodaku
            // 
            this.txtShiyoKyodaku.BackColor = System.Drawing.Color.White;
            this.txtShiyoKyodaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShiyoKyodaku.Location = new System.Drawing.Point(18, 152);
            this.txtShiyoKyodaku.Name = "txtShiyoKyodaku";
            this.txtShiyoKyodaku.ReadOnly = true;
            this.txtShiyoKyodaku.Size = new System.Drawing.Size(329, 105);
            this.txtShiyoKyodaku.TabIndex = 6;
            this.txtShiyoKyodaku.Text = resources.GetString("txtShiyoKyodaku.Text");
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(254, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // Version
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(366, 305);
            this.ControlBox = true;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtShiyoKyodaku);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.picSystem);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblKoshinbi);
            this.Controls.Add(this.lblKoshinbiKomoku);
            this.Controls.Add(this.lblVersion);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Version";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "バージョン情報";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Version_FormClosing);
            this.Load += new System.EventHandler(this.Init);
            ((System.ComponentModel.ISupportInitialize)(this.picSystem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblKoshinbiKomoku;
        private System.Windows.Forms.Label lblKoshinbi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox picSystem;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RichTextBox txtShiyoKyodaku;
        private System.Windows.Forms.Button btnOK;
    }
}
