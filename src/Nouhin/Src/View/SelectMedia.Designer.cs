namespace Nouhin.Src.View
{
    partial class SelectMedia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectMedia));
            this.picMediaKigo = new System.Windows.Forms.PictureBox();
            this.lblMediaSetsumei = new System.Windows.Forms.Label();
            this.lblMediaBasho = new System.Windows.Forms.Label();
            this.txtMediaPath = new System.Windows.Forms.TextBox();
            this.btnSansho = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picMediaKigo)).BeginInit();
            this.SuspendLayout();
            // 
            // picMediaKigo
            // 
            resources.ApplyResources(this.picMediaKigo, "picMediaKigo");
            this.picMediaKigo.Name = "picMediaKigo";
            this.picMediaKigo.TabStop = false;
            // 
            // lblMediaSetsumei
            // 
            resources.ApplyResources(this.lblMediaSetsumei, "lblMediaSetsumei");
            this.lblMediaSetsumei.Name = "lblMediaSetsumei";
            // 
            // lblMediaBasho
            // 
            resources.ApplyResources(this.lblMediaBasho, "lblMediaBasho");
            this.lblMediaBasho.Name = "lblMediaBasho";
            // 
            // txtMediaPath
            // 
            resources.ApplyResources(this.txtMediaPath, "txtMediaPath");
            this.txtMediaPath.Name = "txtMediaPath";
            // 
            // btnSansho
            // 
            resources.ApplyResources(this.btnSansho, "btnSansho");
            this.btnSansho.Name = "btnSansho";
            this.btnSansho.UseVisualStyleBackColor = true;
            this.btnSansho.Click += new System.EventHandler(this.BtnSansho_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // SelectMedia
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSansho);
            this.Controls.Add(this.txtMediaPath);
            this.Controls.Add(this.lblMediaBasho);
            this.Controls.Add(this.lblMediaSetsumei);
            this.Controls.Add(this.picMediaKigo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectMedia";
            this.Load += new System.EventHandler(this.Init);
            ((System.ComponentModel.ISupportInitialize)(this.picMediaKigo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picMediaKigo;
        private System.Windows.Forms.Label lblMediaSetsumei;
        private System.Windows.Forms.Label lblMediaBasho;
        private System.Windows.Forms.TextBox txtMediaPath;
        private System.Windows.Forms.Button btnSansho;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
