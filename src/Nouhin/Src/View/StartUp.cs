/*
 * Runs the startup screen, which validates a chosen key file before opening the main window. On
 * load it reads the error-message resources and the configuration, then places the version label
 * over the splash image. OK runs a fixed chain of checks on a single StartUpModel instance: key
 * file load, expiry, eligibility, definition and template loads, empty items, work type and
 * program version. Input mistakes leave the screen open for another try, and rule failures show a
 * message and call NormalExitApp. Load failures and exceptions go to ExitApp. Only when every
 * check passes is Main shown and this form hidden.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Model;
using Nouhin.Src.Prop;
using System;
using System.Windows.Forms;

namespace Nouhin.Src.View
{
    /// <summary>
    /// 起動画面
    /// </summary>
    public partial class StartUp : BaseForm
    {
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public StartUp()
        {
            logger.Info("START");

            InitializeComponent();

            // Visual Studioデザイナで定義されていると、
            // バージョンアップ後でも値を変えてしてしまうので、デザイナで定義していない
            this.Width = 400; // 600から400に変更
            // With FormBorderStyle.None there is no frame, so the outer Width and Height set here
            // equal the designer's ClientSize of 400 by 344.
            this.Height = 344; // 514から344に変更
            txtKagiFilePath.Width = 319;   // 495から319に変更
            txtKagiFilePath.Height = 19;    // 27から19に変更
            btnSansho.Left = 338;    // 518から338に変更
            btnSansho.Top = 289;    // 488から289に変更
            lblVersion.Left = 256;    // 434から256に変更
            lblVersion.Top = 134;    // 218から134に変更
            btnOK.Left = 119;    // 187から119に変更
            btnOK.Top = 315;
            btnCancel.Left = 209;    // 297から209に変更
            btnCancel.Top = 315;
            logger.Info("END");
        }

        /// <summary>
        /// StartUpの初期化
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void Init(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                StartUpModel model = new StartUpModel();

                // エラーメッセージの取得
                bool ret = false;
                // Both loads report failure through their return value; an exception thrown from
                // them lands in the catch below instead.
                ret = model.LoadErrorMessageResource();
                if(!ret)
                {
                    ExitApp("Exception");
                }

                // ｺﾝﾌｨｸﾞﾌｧｲﾙ取得
                ret = model.LoadConfigration();
                if (!ret)
                {
                    ExitApp("Exception");
                }

                // 画面部品の設定
                picKidou.Controls.Add(lblVersion);
                // Adding lblVersion to picKidou's controls just above makes the picture box its
                // parent, so the label's transparent back colour shows the splash image. Because
                // picKidou sits at (0, 0), the label's (256, 134) location stays at the same place
                // on screen. The text then comes from the loaded configuration and replaces the
                // designer's placeholder.
                lblVersion.Text = Prop.BaseProperty.configProperty.Version;
            }
            catch (Exception ex)
            {
                logger.Error("初期処理でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// OKボタン押下時のイベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            // Main is constructed before any check runs, so its constructor runs on every OK
            // click, including clicks that fail validation.
            Main frm = new Main();
            try
            {
                StartUpModel model = new StartUpModel();

                // 未入力判定
                if (string.IsNullOrEmpty(txtKagiFilePath.Text))
                {
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0003),
                                    Constant.MsgBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }

                // ﾌｧｲﾙ存在ﾁｪｯｸ
                if (!System.IO.File.Exists(txtKagiFilePath.Text))
                {
                    // ﾌｧｲﾙが存在しない場合
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0004),
                                    Constant.MsgBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    // Empty and missing paths only return, leaving the screen open for another
                    // choice; every failure after this point calls NormalExitApp or ExitApp.
                    return;
                }

                // ｷｰﾌｧｲﾙの読込み
                model = new StartUpModel();
                bool ret = false;
                // The checks below are called on this same instance in a fixed order, and each one
                // runs only after every earlier one has returned true.
                ret = model.LoadKeyFile(txtKagiFilePath.Text);
                if (!ret)
                {
                    //ｷｰﾌｧｲﾙの読込み失敗の場合はﾁｪｯｸ対象ではない
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0006),
                                    Constant.MsgBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    // A key file that cannot be read gets the same message, Msg0006, as one that
                    // fails CheckKeyFileExist.
                    NormalExitApp();
                    return;
                }

                // ﾌｧｲﾙ有効期限ﾁｪｯｸ
                ret = model.CheckKeyFileExpiration(txtKagiFilePath.Text);
                if (!ret)
                {
                    // ﾌｧｲﾙが期限切れの場合
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0005),
                                    Constant.MsgBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    NormalExitApp();
                    return;
                }

                // ｷｰﾌｧｲﾙﾁｪｯｸ
                ret = model.CheckKeyFileExist();
                if (!ret)
                {
                    // ｷｰﾌｧｲﾙﾁｪｯｸ対象ではない場合
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0006),
                                    Constant.MsgBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    NormalExitApp();
                    return;
                }

                // ｷｰ定義ファイルの読込み
                ret = model.LoadCkdef();
                // Unlike the checks above, a failed definition or template load shows no message
                // here and goes to ExitApp, the same path as an exception.
                if (!ret)
                {
                    //ｷｰ定義ﾌｧｲﾙの読込み失敗の場合
                    ExitApp("Exception");
                    return;
                }

                // ﾃﾝﾌﾟﾚｰﾄﾌｧｲﾙ取得
                ret = model.LoadTemplate();
                if (!ret)
                {
                    // ﾃﾝﾌﾟﾚｰﾄﾌｧｲﾙの読込み失敗の場合
                    ExitApp("Exception");
                    return;
                }

                // ﾌｧｲﾙ項目に空のものが含まれているかを確認
                ret = model.CheckItemNotNull();
                if (!ret)
                {
                    // 空のものが含まれている場合
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0012),
                                    Constant.MsgBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    NormalExitApp();
                    return;
                }

                // ﾄﾗｯｷﾝｸﾞﾜｰｸｼｽﾃﾑへの進捗ﾃﾞｰﾀ送付の業務種別ﾁｪｯｸ
                ret = model.CheckGyomuType();
                if (!ret)
                {
                    // 土木・建築以外の場合
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0014),
                                    Constant.MsgBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    NormalExitApp();
                    return;
                }

                // ﾌﾟﾛｸﾞﾗﾑﾊﾞｰｼﾞｮﾝ確認
                ret = model.CheckProgramVer();
                if (!ret)
                {
                    // ﾌﾟﾛｸﾞﾗﾑのﾊﾞｰｼﾞｮﾝが古い場合
                    string templateVersion = int.Parse(BaseProperty.templateProperty.Version.Split('.')[0]).ToString() +
                                             "." +
                                             BaseProperty.templateProperty.Version.Split('.')[1];
                    // Both this and the template version above are shown as major.minor, with the
                    // major part parsed as an integer to drop leading zeros: "01.05" becomes
                    // "1.05", while the minor part is kept as written. Any segment after the
                    // second is ignored, and a version with no dot makes the [1] index throw,
                    // which the catch sends to ExitApp.
                    string chkpgVersion = int.Parse(BaseProperty.configProperty.ChkpgRev.Split('.')[0]).ToString() +
                                          "." +
                                          BaseProperty.configProperty.ChkpgRev.Split('.')[1];

                    // The two strings fill Msg0015 in template-then-program order.
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0015, new[] { templateVersion, chkpgVersion }),
                                    Constant.MsgBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    NormalExitApp();
                    return;
                }

                // メイン画面表示
                frm.Show();
                
                // 現在のフォームを非表示
                this.Hide();
            }
            catch (Exception ex)
            {
                // An exception anywhere in the chain, including the version parsing, is logged
                // twice, once with a message and once on its own, and ExitApp receives only its
                // type name.
                logger.Error("OKボタン押下でエラーが発生しました。", ex);
                logger.Error(ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// キャンセルボタン押下時のイベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel ends the application through the normal exit path without asking for
            // confirmation.
            logger.Info("START");

            // 終了
            NormalExitApp();

            logger.Info("END");
        }

        /// <summary>
        /// 参照ボタン押下時のイベント
        /// </summary>
        /// <param name="sender">イベント発生飛び元オブジェクト</param>
        /// <param name="e">イベント値</param>
        private void BtnSansho_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            // FilterIndex is 1-based, so 1 selects the first entry of FileOpenDialogTypeCri.
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            // The path box changes only on OK, so cancelling keeps the previous path.
            try
            {
                // ファイルオープンダイアログ表示
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    // ﾌｧｲﾙ名
                    ofd.FileName = "";

                    // 表示されるﾌｧｲﾙの種類
                    ofd.Filter = Constant.FileOpenDialogTypeCri;

                    // ﾌｧｲﾙの種類の初期表示の指定
                    ofd.FilterIndex = 1;

                    // ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽのﾀｲﾄﾙ
                    ofd.Title = Constant.FileOpenDialogTitle;

                    // 現在のﾃﾞｨﾚｸﾄﾘの復元を行なう
                    ofd.RestoreDirectory = true;

                    // ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽを表示
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // OKボタンがクリックされたとき
                        // 鍵ﾌｧｲﾙﾊﾟｽ設定
                        txtKagiFilePath.Text = ofd.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("参照ボタン押下でエラーが発生しました。", ex);
                logger.Error(ex);
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }
    }
}
