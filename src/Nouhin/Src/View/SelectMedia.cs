/*
 * Shows a small dialog that asks for the folder of one medium in a numbered series and hands the
 * chosen path back through MediaStruct. The caller fills MediaStruct, including MediaCount and
 * LastFolderPath, before the form loads. Init then draws a stock blank-CD icon, numbers both
 * labels and prefills the path box. Browsing only changes the text box; OK copies a non-empty path
 * into MediaStruct.FolderPath and closes, while Cancel closes without touching it. An exception in
 * any handler is logged and its type name is passed to ExitApp.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Nouhin.Src.View
{
    /// <summary>
    /// メディア選択画面クラス
    /// </summary>
    public partial class SelectMedia : BaseForm
    {
        /// <summary>
        ///  メディア情報
        /// </summary>
        public MediaProperty MediaStruct { get; set; } = new MediaProperty();

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public SelectMedia()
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
                // ｲﾒｰｼﾞ表示
                IconUtil.ShstockIconInfo iconInfo = new IconUtil.ShstockIconInfo();
                // cbSize has to hold the structure's own marshalled size before the native call,
                // because the Win32 stock-icon API reads it to know which layout it was given.
                iconInfo.cbSize = Marshal.SizeOf(iconInfo);

                // メディアのアイコンをセット
                IconUtil.NativeMethods.SHGetStockIconInfo(
                    (uint)IconUtil.SHSTOCKICONID.SIID_MEDIABLANKCD, 0x0100, ref iconInfo);

                // When the call yields no handle, the picture box keeps its designer image and the
                // labels below are still filled.
                if (iconInfo.hIcon != IntPtr.Zero)
                {
                    Icon icon = Icon.FromHandle(iconInfo.hIcon);
                    picMediaKigo.Image = icon.ToBitmap();
                    // ToBitmap has already copied the pixels, so the shell's icon handle can be
                    // released here; destroying it before ToBitmap would leave the Icon built on a
                    // freed handle.
                    IconUtil.NativeMethods.DestroyIcon(iconInfo.hIcon);
                }

                // With MediaCount 2 this reads "2枚目を設定してください。"; the count is only displayed and is
                // never changed by this form.
                lblMediaSetsumei.Text = MediaStruct.MediaCount.ToString() + "枚目を設定してください。";
                lblMediaBasho.Text = MediaStruct.MediaCount.ToString() + "枚目のメディアの場所。";

                // フォルダパス設定
                txtMediaPath.Text = MediaStruct.LastFolderPath;
            }
            catch (Exception ex)
            {
                logger.Error("初期処理でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 参照ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnSansho_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.Description = Constant.FolderOpenDialogTitle;
                    fbd.ShowNewFolderButton = false;
                    // Browsing starts at the previous folder, not at the text box contents, so a
                    // path typed by hand is not where the dialog opens.
                    fbd.SelectedPath = MediaStruct.LastFolderPath;
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        txtMediaPath.Text = fbd.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("参照ボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// OKボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                // メディアドライブ参照設定
                if (!string.IsNullOrEmpty(txtMediaPath.Text))
                {
                    // An empty box leaves FolderPath at whatever value the caller set, the same
                    // outcome as Cancel.
                    MediaStruct.FolderPath = txtMediaPath.Text;
                }

                // 終了
                Close();
            }
            catch (Exception ex)
            {
                logger.Error("続行ボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 中止ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                // 終了
                Close();
            }
            catch (Exception ex)
            {
                logger.Error("中止ボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }
    }
}
