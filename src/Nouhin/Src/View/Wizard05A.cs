/*
 * Lets the user set the error count at which checking stops, kept as text in the wizard state's
 * AbortCount. Init shows the stored value, and Next validates it and saves it before closing.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using System;
using System.Windows.Forms;

namespace Nouhin.Src.View
{
    /// <summary>
    /// ウィザード画面05A（チェック設定）
    /// </summary>
    public partial class Wizard05A : BaseForm
    {
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public Wizard05A()
        {
            logger.Info("START");
            InitializeComponent();
            logger.Info("END");
        }

        /// <summary>
        /// 初期処理（チェックを中止するエラー件数を表示する）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void Init(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                // 再開画面の保存
                BaseProperty.wizardProperty.REStart = Constant.FormIdWizard05A;
                RefreshWizardFile();
                // Shown as stored, without validation.
                txtAbortCount.Text = BaseProperty.wizardProperty.AbortCount;
            }
            catch (Exception ex)
            {
                logger.Error("初期処理でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// チェック開始ボタン押下時イベント（エラー件数を保存する）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnTsugi_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                // The value must parse as an integer of at least 1, so "0", "-2", "abc" or an
                // empty box are rejected. Surrounding spaces are accepted by int.TryParse.
                if (!int.TryParse(txtAbortCount.Text, out int abortCount) || abortCount < 1)
                {
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0023),
                                    Constant.MsgBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    // Returning leaves the form open and the stored value unchanged.
                    return;
                }
                // Saved in normalized form, so "007" is stored as "7".
                BaseProperty.wizardProperty.AbortCount = abortCount.ToString();
                RefreshWizardFile();
                RetCode = Constant.FormRtnCodeNext;
                Close();
            }
            catch (Exception ex)
            {
                logger.Error("チェック開始ボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }
    }
}
