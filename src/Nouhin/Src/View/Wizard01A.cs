/*
 * Shows the main fields of the registration record and lets Next proceed only after the confirm
 * box is ticked. The confirmation is stored in the shared wizard state, so returning to this
 * screen restores the ticked box.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Model;
using Nouhin.Src.Prop;
using System;

namespace Nouhin.Src.View
{
    /// <summary>
    /// ウィザード画面01A（登録票確認）
    /// </summary>
    public partial class Wizard01A : BaseForm
    {
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public Wizard01A()
        {
            logger.Info("START");
            InitializeComponent();
            logger.Info("END");
        }

        /// <summary>
        /// 初期処理（登録票を読み込んで主な項目を表示する）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void Init(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                // 再開画面の保存
                BaseProperty.wizardProperty.REStart = Constant.FormIdWizard01A;
                // REStart is assigned before this call, so any save it makes already carries this
                // screen.
                RefreshWizardFile();

                // The lines below read BaseProperty.tourokuMgntProperty after this load.
                new Wizard01AModel().LoadTouroku();
                var touroku = BaseProperty.tourokuMgntProperty;
                // Each array element becomes one text-box line. Values are joined as stored, so
                // the registration number shows its three parts joined by hyphens, and null fields
                // show as empty.
                txtTouroku.Lines = new[]
                {
                    "登録番号：" + touroku.TourokuNumYear + "-" + touroku.TourokuNumOrder + "-" + touroku.TourokuNum2,
                    "資料名：" + touroku.Shiryoumei,
                    "契約番号：" + touroku.KeiyakuNum,
                    "発生年月：" + touroku.Year + "/" + touroku.Month,
                    "発生組織：" + touroku.HasseiSoshikiMei,
                    "登録組織：" + touroku.TourokuSoshikiMei,
                    "請負業者等名：" + touroku.UkeoigyousyaMei,
                    "登録形態数：" + touroku.TourokuKeitaiNum,
                    "バージョン情報：" + touroku.Version
                };
                // Ticked only when TourokuInfo equals the confirmed marker saved by an earlier
                // Next.
                chkKakunin.Checked = Constant.WizardKakuninZumi.Equals(BaseProperty.wizardProperty.TourokuInfo);
                // Set directly as well, because CheckedChanged fires only when the value actually
                // changes.
                btnTsugi.Enabled = chkKakunin.Checked;
            }
            catch (Exception ex)
            {
                logger.Error("初期処理でエラーが発生しました。", ex);
                // Any failure ends the application, passing only the exception type name.
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 確認チェックボックス変更時イベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void ChkKakunin_CheckedChanged(object sender, EventArgs e)
        {
            logger.Info("START");
            // Unticking only disables Next, and the saved marker stays as it was.
            btnTsugi.Enabled = chkKakunin.Checked;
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
            try
            {
                // The marker is saved before closing, so a later visit shows the box ticked.
                BaseProperty.wizardProperty.TourokuInfo = Constant.WizardKakuninZumi;
                RefreshWizardFile();
                // RetCode is set before Close so that it is in place when the form closes.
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
