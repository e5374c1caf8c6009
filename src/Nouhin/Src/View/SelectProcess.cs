/*
 * Asks the user how to resume a multi-screen flow and reports the choice through the inherited
 * SelectRetCode before closing. Init shows a question icon and, when the shared wizard state's
 * REStart equals FormIdWizard05A, relabels the second button with ButtonNameCheckSet. Each of the
 * three buttons stores a different return code and closes. Only the first button also rewrites
 * REStart, to FormIdWizard01A. The caller reads SelectRetCode after the form has closed.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nouhin.Src.View
{
    /// <summary>
    /// 画面2のクラス
    /// </summary>
    public partial class SelectProcess : BaseForm
    {
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public SelectProcess()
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
                picShoriSentakuKigo.Image = SystemIcons.Question.ToBitmap();

                // 判定用にボタン名を変更
                if (Constant.FormIdWizard05A.Equals(BaseProperty.wizardProperty.REStart))
                {
                    // Only the caption changes; the button still returns FormSelectRtnCodeLast, so
                    // what that choice means for screen 05A is decided by the caller.
                    btnZenkaiCancel.Text = Constant.ButtonNameCheckSet;
                }
            }
            catch (Exception ex)
            {
                logger.Error("初期処理でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 事前チェックの再試行ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnJizenCheckSaiShiko_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            // REStart lives in shared wizard state, so this rewrite is seen by every later screen,
            // not only by the caller that reads SelectRetCode.
            try
            {
                // ﾘｽﾀｰﾄからの再開は最初から
                BaseProperty.wizardProperty.REStart = Constant.FormIdWizard01A;

                // 処理の選択肢
                SelectRetCode = Constant.FormSelectRtnCodeFirst;

                // 終了
                Close();
            }
            catch (Exception ex)
            {
                logger.Error("事前チェックの再試行ボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 前回キャンセル時の画面から再開ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnZenkaiCancel_Click(object sender, EventArgs e)
        {
            // Unlike the first button, this leaves REStart as it is, so the screen recorded there
            // is still the one to resume from.
            logger.Info("START");
            try
            {
                // 処理の選択肢
                SelectRetCode = Constant.FormSelectRtnCodeLast;

                // 終了
                Close();
            }
            catch (Exception ex)
            {
                logger.Error("前回キャンセル時の画面から再開ボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// キャンセルボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // REStart is left untouched here as well; whether to stop is decided by the caller
            // from the return code.
            logger.Info("START");
            try
            {
                // 処理の選択肢
                SelectRetCode = Constant.FormSelectRtnCodeCancel;

                // 終了
                Close();
            }
            catch (Exception ex)
            {
                logger.Error("キャンセルボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }
    }
}
