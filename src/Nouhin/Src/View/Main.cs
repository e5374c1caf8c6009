/*
 * Main menu form that starts the result-check wizard, opens the registration and version dialogs
 * modally, and ends the application. The check button has MainModel prepare the shared
 * BaseProperty.wizardProperty, then picks the first wizard page. It starts fresh when there is no
 * resume point or the last check finished; otherwise SelectProcess lets the user restart, resume,
 * or cancel. A button handler that throws logs the exception and passes its type name to ExitApp.
 * Any close of this form calls NormalExitApp.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Model;
using Nouhin.Src.Prop;
using System;
using System.Windows.Forms;

namespace Nouhin.Src.View
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class Main : BaseForm
    {
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public Main()
        {
            logger.Info("START");
            InitializeComponent();
            logger.Info("END");
        }

        /// <summary>
        /// 成果品チェックボタン押下時イベント（前回の続きがあれば再開するかを選んでウィザードを始める）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnSeikahinCheck_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                var model = new MainModel();
                // Runs before the test below, which reads BaseProperty.wizardProperty after this
                // call.
                model.CreateWizardProp();

                string formId = Constant.FormIdWizard01A;
                // Starts fresh when REStart is null or empty, or when CheckEndFlg equals
                // CheckEndFlgOK; in both cases formId stays FormIdWizard01A.
                if (string.IsNullOrEmpty(BaseProperty.wizardProperty.REStart) || Constant.CheckEndFlgOK.Equals(BaseProperty.wizardProperty.CheckEndFlg))
                {
                    // 前回のチェックが終わっている場合は最初から
                    model.WizardInfoClear();
                }
                else
                {
                    using (var selectProcess = new SelectProcess())
                    {
                        selectProcess.ShowDialog(this);
                        // First keeps FormIdWizard01A with cleared info. Last resumes at REStart
                        // if FolderCheck passes, else at FormIdWizard03A. Any other return code
                        // cancels.
                        if (selectProcess.SelectRetCode == Constant.FormSelectRtnCodeFirst)
                        {
                            model.WizardInfoClear();
                        }
                        else if (selectProcess.SelectRetCode == Constant.FormSelectRtnCodeLast)
                        {
                            // フォルダがなくなっている場合はメディア選択から
                            formId = FolderCheck() ? BaseProperty.wizardProperty.REStart : Constant.FormIdWizard03A;
                        }
                        else
                        {
                            // Leaving here disposes selectProcess through the using block, opens
                            // no wizard, and skips the END log at the bottom.
                            return;
                        }
                    }
                }

                using (var wizard = new Wizard())
                {
                    wizard.Owner = this;
                    // formId is FormIdWizard01A, the saved REStart, or FormIdWizard03A, depending
                    // on the branch taken above; the wizard is disposed once this call returns.
                    wizard.StartWizard(formId);
                }
            }
            catch (Exception ex)
            {
                logger.Error("成果品チェックボタン押下でエラーが発生しました。", ex);
                // Only the exception type name reaches ExitApp; the message and stack trace go to
                // the log on the line above.
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 登録票ボタン押下時イベント（登録票の確認・編集画面を開く）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnTouroku_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                using (var touroku = new Touroku())
                {
                    touroku.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                logger.Error("登録票ボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// バージョン情報ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnVersion_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                using (var version = new Version())
                {
                    version.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                logger.Error("バージョン情報ボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 終了ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnShuryo_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            // Closing raises FormClosed, so Main_FormClosed performs the application exit; this
            // handler needs no exit call of its own.
            Close();
            logger.Info("END");
        }

        /// <summary>
        /// 画面を閉じた時のイベント（アプリケーションを終了する）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            logger.Info("START");
            // Runs for every close of this form, including the title-bar close button, since
            // ControlBox is enabled.
            NormalExitApp();
            logger.Info("END");
        }
    }
}
