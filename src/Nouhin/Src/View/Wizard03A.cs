/*
 * Builds the ordered list of media folders. Each folder is checked by MediaUtil.MediaCheck against
 * its 1-based position and is added only on success. The whole list is then written to the shared
 * wizard Folder list and refreshed. Add, Delete and Next are enabled by comparing the folder count
 * with MediaUtil.mediaTotal, except that type B has no count limit. Folders can only be appended,
 * or removed from the end, so list order always equals media order.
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
    /// ウィザード画面03A（メディア選択）
    /// </summary>
    public partial class Wizard03A : BaseForm
    {
        /// <summary>メディアチェック結果（1～6）ごとの拒否メッセージ</summary>
        private static readonly MessageId[] refuseMessageIds =
        {
            MessageId.Msg0016, MessageId.Msg0017, MessageId.Msg0018, MessageId.Msg0019, MessageId.Msg0020, MessageId.Msg0021
        };

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public Wizard03A()
        {
            logger.Info("START");
            InitializeComponent();
            logger.Info("END");
        }

        /// <summary>
        /// 初期処理（保存済みのフォルダをメディアの順に確認して表示する）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void Init(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                // 再開画面の保存
                BaseProperty.wizardProperty.REStart = Constant.FormIdWizard03A;
                // Saved folders are re-checked in order, and the first failure stops the loop.
                // That folder and all later ones are then dropped when SaveFolder writes the list
                // back.
                var folders = BaseProperty.wizardProperty.Folder.ToList();
                foreach (var folder in folders)
                {
                    // No dialog is shown while the list is being restored.
                    if (!AddFolder(folder, false))
                    {
                        break;
                    }
                }
                // Runs even when nothing was restored, so the buttons are set up on every open.
                SaveFolder();
            }
            catch (Exception ex)
            {
                logger.Error("初期処理でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// メディアのフォルダをチェックし、正しければ一覧に追加する
        /// </summary>
        /// <param name="folderPath">フォルダパス</param>
        /// <param name="showMessage">拒否の理由を表示するか</param>
        /// <returns>追加できたか</returns>
        private bool AddFolder(string folderPath, bool showMessage)
        {
            // The media number this folder would take: with two folders listed, the new one is
            // checked as media 3.
            int mediaCount = lstFolder.Items.Count + 1;
            int result = MediaUtil.MediaCheck(folderPath, mediaCount);
            // 0 means accepted. Results 1 to 6 pick the matching message from refuseMessageIds.
            if (result != 0)
            {
                if (showMessage)
                {
                    // Result 3 inserts XmlUtil.strMsg into the message, and other results insert
                    // the media number. For example, result 2 at media 3 shows Msg0017 with "3".
                    MessageBox.Show(MessageUtil.GetMessage(refuseMessageIds[result - 1], result == 3 ? XmlUtil.strMsg : mediaCount.ToString()),
                                    Constant.MsgBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                return false;
            }
            lstFolder.Items.Add(folderPath);
            return true;
        }

        /// <summary>
        /// 一覧のフォルダをウィザード情報に保存し、ボタンの状態を変える
        /// </summary>
        private void SaveFolder()
        {
            int count = lstFolder.Items.Count;
            // Replaces the saved list with the displayed items, in order.
            BaseProperty.wizardProperty.Folder = lstFolder.Items.Cast<string>().ToList();
            RefreshWizardFile();
            // タイプBはメディア総枚数がないため、フォルダの数を限らない
            bool typeB = Constant.TypeB.Equals(BaseProperty.templateProperty.SeikahinType);
            // With a mediaTotal of 3, Add stays enabled at 0, 1 and 2 folders and turns off at 3.
            // Next turns on only at exactly 3.
            btnTsuika.Enabled = typeB || count == 0 || count < MediaUtil.mediaTotal;
            // Delete needs at least one folder, which lets BtnSakujo_Click remove the last item
            // without its own check.
            btnSakujo.Enabled = count > 0;
            btnTsugi.Enabled = count > 0 && (typeB || count == MediaUtil.mediaTotal);
        }

        /// <summary>
        /// 追加ボタン押下時イベント（次のメディアのフォルダを選択する）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnTsuika_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                using (var selectMedia = new SelectMedia())
                {
                    selectMedia.MediaStruct.MediaCount = lstFolder.Items.Count + 1;
                    // The dialog gets the next media number and the previous folder, or an empty
                    // string for the first media.
                    selectMedia.MediaStruct.LastFolderPath = lstFolder.Items.Count == 0 ? "" : (string)lstFolder.Items[lstFolder.Items.Count - 1];
                    selectMedia.ShowDialog(this);
                    // An empty path means no folder was chosen. The list is saved only when the
                    // chosen folder was accepted.
                    if (!string.IsNullOrEmpty(selectMedia.MediaStruct.FolderPath) && AddFolder(selectMedia.MediaStruct.FolderPath, true))
                    {
                        SaveFolder();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("追加ボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 削除ボタン押下時イベント（最後のメディアを外す）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnSakujo_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            // Only the last media can be removed, which keeps the numbering contiguous.
            lstFolder.Items.RemoveAt(lstFolder.Items.Count - 1);
            SaveFolder();
            logger.Info("END");
        }

        /// <summary>
        /// 次へボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnTsugi_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            // Nothing is saved here, because every add and delete has already stored the list.
            RetCode = Constant.FormRtnCodeNext;
            Close();
            logger.Info("END");
        }
    }
}
