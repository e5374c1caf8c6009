/*
 * Runs the deliverable check on a background thread and reports progress on this screen.
 * Wizard06AModel receives delegates that size and step the progress bar, add result lines, update
 * the stop button, read the stop flag and signal completion. A failed pre-check shows the counts
 * at once. Otherwise completion writes err.xml, offers the result CSV, calls the model's copy step
 * and, for type A, its XSL step, then marks the check as finished. Stopping only sets a flag that
 * the model reads back.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Model;
using Nouhin.Src.Prop;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Nouhin.Src.View
{
    /// <summary>
    /// ウィザード画面06A（チェック実施）
    /// </summary>
    public partial class Wizard06A : BaseForm
    {
        /// <summary>成果品チェック実施画面モデル</summary>
        private Wizard06AModel model;

        /// <summary>中止ボタンが押されたか</summary>
        private bool canceled = false;

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public Wizard06A()
        {
            logger.Info("START");
            InitializeComponent();
            logger.Info("END");
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void Init(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                // 再開画面の保存
                BaseProperty.wizardProperty.REStart = Constant.FormIdWizard06A;
                RefreshWizardFile();
                // Navigation stays disabled until ShowResult, or the stopped branch of
                // CheckComplete, turns buttons back on.
                btnModoru.Enabled = false;
                btnTsugi.Enabled = false;
                btnCancel.Enabled = false;
            }
            catch (Exception ex)
            {
                logger.Error("初期処理でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 画面表示時イベント（成果品チェックを別スレッドで開始する）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void Wizard06A_Shown(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                model = new Wizard06AModel(this);
                // Progress steps per folder: 7 for type A and 2 for other types.
                int folderSteps = Constant.TypeA.Equals(BaseProperty.templateProperty.SeikahinType) ? 7 : 2;
                // Adds one step beyond the folders, so 3 type A folders give a maximum of 3 × 7 +
                // 1 = 22.
                model.InitDlg += () => prgCheck.Maximum = BaseProperty.wizardProperty.Folder.Count * folderSteps + 1;
                model.ProgressDlg += () => prgCheck.PerformStep();
                model.UpdateMessageDlg += (message, index) =>
                {
                    lblMessage.Text = message;
                    // A non-empty index is prefixed with a full-width colon, as in "12：message",
                    // while the label shows only the message.
                    lstKekka.Items.Add(string.IsNullOrEmpty(index) ? message : index + "：" + message);
                };
                // Keeps Stop disabled once stopping has been requested.
                model.CanceledDlg += () => btnChushi.Enabled = !canceled;
                // The model reads the flag through this delegate rather than through the field.
                model.GetCanceledFlgDlg += () => canceled;
                model.CompleteDlg += CheckComplete;

                model.CheckInit();
                // When the pre-check fails, no thread starts and CheckComplete does not run.
                // CheckEndFlg is left as it was.
                if (!model.PreparedCheck())
                {
                    // 事前チェックで異常があった場合は、err.xmlの出力済みで終了する
                    ShowResult();
                    return;
                }
                // IsBackground lets the process exit without waiting for this thread.
                new Thread(model.Check) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                logger.Error("成果品チェックの開始でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 成果品チェック完了時の処理（結果ファイルの出力）
        /// </summary>
        private void CheckComplete()
        {
            logger.Info("START");
            try
            {
                // After a stop, no result files are written and Next stays disabled from Init.
                // Only Back and Cancel are enabled.
                if (canceled)
                {
                    lblMessage.Text = "チェックを中止しました。";
                    btnChushi.Enabled = false;
                    btnModoru.Enabled = true;
                    btnCancel.Enabled = true;
                    return;
                }

                // エラー通知ファイル（err.xml）
                ComUtil.CreateErrXml(Environment.CurrentDirectory + Constant.HtmlError);

                // チェック結果CSV（保存先はユーザが選ぶ）
                using (var saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = Constant.FileSaveDialogTypeCsv;
                    saveFileDialog.Title = Constant.FileSaveDialogTitle;
                    // The default name is the contract number plus .csv. Declining the dialog
                    // skips the CSV, but the remaining steps still run.
                    saveFileDialog.FileName = BaseProperty.templateProperty.KeiyakuNo + ".csv";
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        new CheckResultCsvModel().CsvOutput(saveFileDialog.FileName);
                    }
                }

                model.CopyCcdefFile();
                // タイプBの成果品にはINDEX_D.XMLがない
                if (Constant.TypeA.Equals(BaseProperty.templateProperty.SeikahinType))
                {
                    model.CreateJhci02Xsl();
                }

                // Set only on this full-completion path, not after a stop or a failed pre-check.
                BaseProperty.wizardProperty.CheckEndFlg = Constant.CheckEndFlgOK;
                RefreshWizardFile();
                ShowResult();
            }
            catch (Exception ex)
            {
                logger.Error("成果品チェック完了処理でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// エラーと警告の件数を表示する
        /// </summary>
        private void ShowResult()
        {
            lblMessage.Text = "チェックが終了しました。";
            // The counts come from the lists in BaseProperty.errorXmlProperty.
            lblErrorCount.Text = "エラー：" + BaseProperty.errorXmlProperty.ErrorInfoList.Count + "件";
            lblWarningCount.Text = "警告：" + BaseProperty.errorXmlProperty.WarrningInfoList.Count + "件";
            btnChushi.Enabled = false;
            btnModoru.Enabled = true;
            btnTsugi.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// 中止ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnChushi_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            // Only sets the flag. If the model then reports completion, CheckComplete takes the
            // stopped branch.
            canceled = true;
            btnChushi.Enabled = false;
            logger.Info("END");
        }

        /// <summary>
        /// 完了ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnTsugi_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            // This button is enabled only by ShowResult, so closing here always follows a shown
            // result.
            RetCode = Constant.FormRtnCodeNext;
            Close();
            logger.Info("END");
        }
    }
}
