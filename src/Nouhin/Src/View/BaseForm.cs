/*
 * Base window for the program's forms; it shares the logger, the dialog result codes and the
 * helpers for exiting and for the wizard file. The back and cancel handlers store a code in
 * RetCode before closing, so whoever opened the form can see how it ended. RetCode starts as the
 * cancel code. ExitApp and NormalExitApp both clear the key folder through DeleteKeyFiles and then
 * ask WinForms to exit; ExitApp additionally shows an error box and logs at error level.
 * FolderCheck and RefreshWizardFile work on the wizard state held in BaseProperty, and
 * RefreshWizardFile saves it to an INI file per contract number.
 */
using log4net;
using Microsoft.Win32;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Config;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Common.Definitions;
using System.IO;

namespace Nouhin.Src.View
{
    public class BaseForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Internal, so derived forms in the assembly log through this same instance instead of
        /// creating their own.
        /// </summary>
        internal ILog logger = LogManager.GetLogger(Constant.DebugLog);

        /// <summary>
        /// ウィンドウ終了コード
        /// </summary>
        public int RetCode { get; set; } = Constant.FormRtnCodeCancel;

        /// <summary>
        /// 選択終了コード
        /// </summary>
        public int SelectRetCode { get; set; } = Constant.FormSelectRtnCodeCancel;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public new void Dispose()
        {
            // Hides Form.Dispose rather than overriding it. Because of this, the call only runs
            // when made through a BaseForm-typed reference; it routes into the Dispose(bool)
            // override below.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// アプリケーション 異常終了
        /// </summary>
        /// <param name="errType">エラーの種類</param>
        public void ExitApp(string errType)
        {
            logger.Info("START");

            MessageBox.Show(
            MessageUtil.GetMessage(MessageId.Msg0053) + "\r\n\r\nエラー種別：" + errType,
            Constant.MsgBoxTitleError,
            MessageBoxButtons.OK,
            MessageBoxIcon.Exclamation);

            // Writes the current configuration state into the error log before the key files are
            // deleted and the environment details are logged.
            logger.Error(BaseProperty.configProperty.ObjectToString());

            DeleteKeyFiles();

            logger.Error("アプリケーションバージョン：" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            logger.Error("OS：" + Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "").ToString());
            logger.Error("OSバージョン：" + Environment.OSVersion.VersionString);
            logger.Error(".NET Framework：" + Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Version", "").ToString());
            logger.Error(".NET Framework詳細：" + Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release", "").ToString());

            logger.Info("END");

            //アプリケーション終了
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// アプリケーション 正常終了
        /// </summary>
        public void NormalExitApp()
        {
            logger.Info("START");

            DeleteKeyFiles();

            logger.Info("END");

            //アプリケーション終了
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// 認証ファイル 削除
        /// </summary>
        public void DeleteKeyFiles()
        {
            logger.Info("START");

            // Same target as Program.DeleteKeyFiles. The list is built with ToList before any
            // deletion, so files are not removed while the directory is still being enumerated.
            string folderPath = Environment.GetEnvironmentVariable(Constant.EnvPathTemp) + Constant.KeyFolderPath;
            if (Directory.Exists(folderPath))
            {
                //フォルダ内ファイル取得
                var fileList = Directory.EnumerateFiles(folderPath).ToList();

                //ファイル削除
                foreach (var filePath in fileList)
                {
                    File.Delete(filePath);
                }
            }
            logger.Info("END");
        }

        /// <summary>
        /// チェック対象フォルダの存在チェック（再開時、04A画面の次へ）
        /// </summary>
        /// <returns>フォルダの存在確認</returns>
        public bool FolderCheck()
        {
            logger.Info("START");

            //フォルダチェック結果
            var rtnFlg = true;

            // Returns true when the Folder list is null or empty. Otherwise it stops at the first
            // path that does not exist; for example, ["C:\a", "C:\missing", "C:\b"] returns false
            // without checking C:\b. Exceptions are logged and rethrown unchanged.
            try
            {
                //フォルダ存在確認
                if (BaseProperty.wizardProperty.Folder != null
                    && BaseProperty.wizardProperty.Folder.Count != 0)
                {
                    foreach (var folder in BaseProperty.wizardProperty.Folder)
                    {
                        //フォルダ存在判定
                        if (!Directory.Exists(folder))
                        {
                            rtnFlg = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("チェック対象フォルダの確認でエラーが発生しました。", ex);
                //システムエラー
                throw;
            }

            logger.Info("END");

            return rtnFlg;
        }

        /// <summary>
        ///  ウィンドウ ウィザード情報ファイル 上書き
        /// </summary>
        public void RefreshWizardFile()
        {
            logger.Info("START");

            try
            {
                //データフォルダの準備
                var wizardFolderPath = Environment.CurrentDirectory + Constant.WizardFolderPath + "\\" + BaseProperty.templateProperty.KeiyakuNo;
                var wizardIniPath = Environment.CurrentDirectory + Constant.WizardFolderPath + "\\" + BaseProperty.templateProperty.KeiyakuNo + "\\" + BaseProperty.templateProperty.KeiyakuNo + ".ini";

                // The folder is created first so that the INI write below has somewhere to go.
                if (!Directory.Exists(wizardFolderPath))
                {
                    Directory.CreateDirectory(wizardFolderPath);
                }

                //設定情報ファイルから値を取得して保持
                var wizardReadProperty = new WizardReadProperty();
                wizardReadProperty.REStart = BaseProperty.wizardProperty.REStart;
                wizardReadProperty.TourokuInfo = BaseProperty.wizardProperty.TourokuInfo;
                wizardReadProperty.NouhinDataInfo = BaseProperty.wizardProperty.NouhinDataInfo;
                wizardReadProperty.AbortCount = BaseProperty.wizardProperty.AbortCount;
                wizardReadProperty.CheckEndFlg = BaseProperty.wizardProperty.CheckEndFlg;

                // The folders are joined into one value with "|" separators, for example ["C:\a",
                // "C:\b"] becomes "C:\a|C:\b". When Folder is null, the property keeps its
                // default.
                if (BaseProperty.wizardProperty.Folder != null)
                    wizardReadProperty.Folder = string.Join("|", BaseProperty.wizardProperty.Folder);

                //ウィザード情報ファイル(契約番号ごとにIniファイルを作成する)
                IniFileUtil.Write(Constant.IniFileSectionWizard, wizardReadProperty, wizardIniPath);
            }
            catch (Exception ex)
            {
                logger.Error("ウィザード情報ファイルの上書きでエラーが発生しました。", ex);
                //システムエラー
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// ウィザード画面の戻るボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        protected void BtnWizardModoru_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            // RetCode is set before Close, so the code is already in place when closing runs and
            // the caller reads it afterwards.
            RetCode = Constant.FormRtnCodeBack;
            Close();
            logger.Info("END");
        }

        /// <summary>
        /// ウィザード画面のキャンセルボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        protected void BtnWizardCancel_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            RetCode = Constant.FormRtnCodeCancel;
            Close();
            logger.Info("END");
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose; base.Dispose runs in
            // both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(120, 23);
            this.ControlBox = false;
            this.Name = "BaseForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
