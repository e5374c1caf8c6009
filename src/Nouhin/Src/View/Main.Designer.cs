namespace Nouhin.Src.View
{
    partial class Main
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
            this.btnSeikahinCheck = new System.Windows.Forms.Button();
            this.btnTouroku = new System.Windows.Forms.Button();
            this.btnVersion = new System.Windows.Forms.Button();
            this.btnShuryo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSeikahinCheck
            // 
            this.btnSeikahinCheck.Location = new System.Drawing.Point(40, 20);
            this.btnSeikahinCheck.Name = "btnSeikahinCheck";
            this.btnSeikahinCheck.Size = new System.Drawing.Size(220, 30);
            this.btnSeikahinCheck.TabIndex = 0;
            this.btnSeikahinCheck.Text = "成果品チェック(&C)";
            this.btnSeikahinCheck.UseVisualStyleBackColor = true;
            this.btnSeikahinCheck.Click += new System.EventHandler(this.BtnSeikahinCheck_Click);
            // 
            // btnTouroku
            // 
            this.btnTouroku.Location = new System.Drawing.Point(40, 60);
            this.btnTouroku.Name = "btnTouroku";
            this.btnTouroku.Size = new System.Drawing.Size(220, 30);
            this.btnTouroku.TabIndex = 1;
            this.btnTouroku.Text = "登録票(&T)";
            this.btnTouroku.UseVisualStyleBackColor = true;
            this.btnTouroku.Click += new System.EventHandler(this.BtnTouroku_Click);
            // 
            // btnVersion
            // 
            this.btnVersion.Location = new System.Drawing.Point(40, 100);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(220, 30);
            this.btnVersion.TabIndex = 2;
            this.btnVersion.Text = "バージョン情報(&V)";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.BtnVersion_Click);
            // 
            // btnShuryo
            // 
            this.btnShuryo.Location = new System.Drawing.Point(40, 140);
            this.btnShuryo.Name = "btnShuryo";
            this.btnShuryo.Size = new System.Drawing.Size(220, 30);
            this.btnShuryo.TabIndex = 3;
            this.btnShuryo.Text = "終了(&X)";
            this.btnShuryo.UseVisualStyleBackColor = true;
            this.btnShuryo.Click += new System.EventHandler(this.BtnShuryo_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 190);
            this.ControlBox = true;
            this.Controls.Add(this.btnSeikahinCheck);
            this.Controls.Add(this.btnTouroku);
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.btnShuryo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "納品チェック";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSeikahinCheck;
        private System.Windows.Forms.Button btnTouroku;
        private System.Windows.Forms.Button btnVersion;
        private System.Windows.Forms.Button btnShuryo;
    }
}
