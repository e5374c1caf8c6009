/*
 * Lists the folders chosen earlier in the wizard and lets the user move on only when FolderCheck
 * passes. Init records this screen as the restart point in the shared wizardProperty and then
 * fills the list. The Next handler sets RetCode before closing, so whoever opened the form can
 * read the choice. In either handler an exception is logged and ExitApp gets only the exception's
 * type name.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Nouhin.Src.View
{
    /// <summary>
    /// ウィザード画面04A（チェック対象確認）
    /// </summary>
    public partial class Wizard04A : BaseForm
    {
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public Wizard04A()
        {
            logger.Info("START");
            InitializeComponent();
            logger.Info("END");
        }

        /// <summary>
        /// 初期処理（選択したフォルダを表示する）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void Init(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                // 再開画面の保存
                BaseProperty.wizardProperty.REStart = Constant.FormIdWizard04A;
                // Runs after REStart has been set to this screen's id, so the refresh sees the new
                // restart screen.
                RefreshWizardFile();
                // Each entry is numbered from 1 in list order, e.g. folders C:\A and C:\B show as
                // "1枚目：C:\A" and "2枚目：C:\B".
                lstFolder.Items.AddRange(BaseProperty.wizardProperty.Folder.Select((folder, i) => (i + 1) + "枚目：" + folder).ToArray());
            }
            catch (Exception ex)
            {
                logger.Error("初期処理でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 次へボタン押下時イベント（フォルダがあることを確認する）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnTsugi_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                if (!FolderCheck())
                {
                    // FolderCheck failing leaves RetCode untouched and the form open; the user
                    // sees the error and can try again.
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0022),
                                    Constant.MsgBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }
                RetCode = Constant.FormRtnCodeNext;
                Close();
            }
            catch (Exception ex)
            {
                logger.Error("次へボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }
    }
}
