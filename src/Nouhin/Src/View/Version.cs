/*
 * Shows a fixed-size version dialog. Its version and update-date labels start with designer texts
 * and are overwritten on Load from BaseProperty.configProperty, and the OK button closes the form.
 */
using log4net;
using Nouhin.Properties;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Prop;
using System;
using System.Windows.Forms;

namespace Nouhin.Src.View
{
    public partial class Version : BaseForm
    {
        public Version()
        {
            logger.Info("START");
            InitializeComponent();
            logger.Info("END");
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                // Any exception from Close is logged and its type name is passed to ExitApp
                // instead of being rethrown to the caller.
                this.Close();
            }
            catch (Exception ex)
            {
                logger.Error("OKボタン押下でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        #region iniファイルからバージョンと更新日の読み込み

        private void Init(object sender, EventArgs e)
        {
            logger.Info("START");

            // iniファイルからバージョンと更新日を読み込む
            lblVersion.Text = BaseProperty.configProperty.Version;
            // Init is wired to Load, so these values replace the designer texts before the form is
            // first displayed.
            lblKoshinbi.Text = BaseProperty.configProperty.Update;

            logger.Info("END");
        }

        #endregion
        private void Version_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 処理なし
        }
    }
}
