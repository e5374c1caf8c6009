/*
 * Shows delivery data straight from BaseProperty.templateProperty and lets Next proceed only after
 * the confirm box is ticked. Nothing is loaded on this screen. The confirmation is kept in
 * NouhinDataInfo of the shared wizard state, so a return visit restores the tick.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Prop;
using System;

namespace Nouhin.Src.View
{
    /// <summary>
    /// ウィザード画面02A（納品データ情報確認）
    /// </summary>
    public partial class Wizard02A : BaseForm
    {
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public Wizard02A()
        {
            logger.Info("START");
            InitializeComponent();
            logger.Info("END");
        }

        /// <summary>
        /// 初期処理（鍵ファイルの納品データ情報を表示する）
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void Init(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                // 再開画面の保存
                BaseProperty.wizardProperty.REStart = Constant.FormIdWizard02A;
                // REStart is assigned before this call, so any save it makes already records this
                // screen.
                RefreshWizardFile();

                var template = BaseProperty.templateProperty;
                // Values are joined as stored. The work period prints as start～end, and the five
                // deliverable kinds are indented with a full-width space.
                txtNouhinData.Lines = new[]
                {
                    "契約番号：" + template.KeiyakuNo,
                    "業務件名：" + template.GyomuKenmei,
                    "履行期間：" + template.Chakushu + "～" + template.Kanryo,
                    "成果品タイプ：" + template.SeikahinTypeName,
                    "納品物：",
                    "　REPORT：" + template.NohinReport,
                    "　DRAWING：" + template.NohinDrawing,
                    "　BORING：" + template.NohinBoring,
                    "　SURVEY：" + template.NohinSurvey,
                    "　JH/JHREF：" + template.NohinJhjhRef
                };
                // Ticked only when NouhinDataInfo holds the confirmed marker from an earlier Next.
                chkKakunin.Checked = Constant.WizardKakuninZumi.Equals(BaseProperty.wizardProperty.NouhinDataInfo);
                // Set directly because CheckedChanged fires only when the value changes.
                btnTsugi.Enabled = chkKakunin.Checked;
            }
            catch (Exception ex)
            {
                logger.Error("初期処理でエラーが発生しました。", ex);
                // Any failure ends the application, passing the exception type name.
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
            // Unticking does not clear the saved marker; it only blocks Next.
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
                // The marker is saved before closing, so returning here restores the ticked box.
                BaseProperty.wizardProperty.NouhinDataInfo = Constant.WizardKakuninZumi;
                RefreshWizardFile();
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
