/*
 * Tests the startup screen. It checks the version shown from configuration, and the rejection of
 * an empty, missing or non-key file path with one message each. It also checks the age limit on
 * key files and that cancel or rejection empties the key folder. xUnit creates a new instance per
 * test, so the field initializer runs Prepare before every test. The last test loads configuration
 * itself, opens the main screen and reads the version dialog's labels inside the RunModal handler.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Model;
using Nouhin.Src.Prop;
using Nouhin.Src.View;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Nouhin.Tests
{
    /// <summary>
    /// 起動画面と鍵ファイルチェック（拒否のみ）のテスト
    /// </summary>
    public class StartUpTests
    {
        private readonly string keyFolder = FormHelper.Prepare();

        [Fact]
        public void 起動画面に設定ファイルのバージョンを表示する()
        {
            FormHelper.OnNewThread(() =>
            {
                using (var startUp = new StartUp())
                {
                    startUp.Show();
                    var lblVersion = FormHelper.Get<Label>(startUp, "lblVersion");
                    Assert.Equal("1.0.0", lblVersion.Text);
                    // This checks that the version label sits on the startup picture, not only
                    // that its text is right.
                    Assert.Same(FormHelper.Get<PictureBox>(startUp, "picKidou"), lblVersion.Parent);
                    Assert.NotEmpty(BaseProperty.ErrorMessageDic);
                }
            });
        }

        [Fact]
        public void 鍵ファイルの未入力と存在しないパスを拒否する()
        {
            FormHelper.OnNewThread(() =>
            {
                using (var startUp = new StartUp())
                {
                    startUp.Show();
                    var txtKagiFilePath = FormHelper.Get<TextBox>(startUp, "txtKagiFilePath");
                    // The empty path comes first and then a path the test never creates, so each
                    // click should raise exactly one message.
                    txtKagiFilePath.Text = "";
                    Assert.Equal(new[] { MessageUtil.GetMessage(MessageId.Msg0003) }, FormHelper.RunModal(() => FormHelper.Click(startUp, "BtnOK_Click")));
                    txtKagiFilePath.Text = Path.Combine(Path.GetTempPath(), "nokey.cri");
                    Assert.Equal(new[] { MessageUtil.GetMessage(MessageId.Msg0004) }, FormHelper.RunModal(() => FormHelper.Click(startUp, "BtnOK_Click")));
                }
            });
        }

        [Fact]
        public void 鍵ファイルでないファイルを拒否して鍵フォルダを空にする()
        {
            // GetTempFileName creates the file, so the path exists and the click gets past the
            // missing-file message to the content check.
            var notKey = Path.GetTempFileName();
            File.WriteAllText(notKey, "これは鍵ファイルではありません");
            // A file is put in the key folder beforehand, so the final assertion shows that
            // rejection empties it.
            File.WriteAllText(keyFolder + @"\TOUROKU.XML", "<登録票/>");
            FormHelper.OnNewThread(() =>
            {
                using (var startUp = new StartUp())
                {
                    startUp.Show();
                    FormHelper.Get<TextBox>(startUp, "txtKagiFilePath").Text = notKey;
                    Assert.Equal(new[] { MessageUtil.GetMessage(MessageId.Msg0006) }, FormHelper.RunModal(() => FormHelper.Click(startUp, "BtnOK_Click")));
                }
            });
            Assert.Empty(Directory.GetFiles(keyFolder));
        }

        [Fact]
        public void 十八か月より前の鍵ファイルは期限切れ()
        {
            var keyFile = Path.GetTempFileName();
            var model = new StartUpModel();
            // A fresh temp file carries the current write time and passes. Moving it back 19
            // months takes it past the eighteen-month limit in the test name.
            Assert.True(model.CheckKeyFileExpiration(keyFile));
            File.SetLastWriteTime(keyFile, DateTime.Now.AddMonths(-19));
            Assert.False(model.CheckKeyFileExpiration(keyFile));
        }

        [Fact]
        public void キャンセルで鍵フォルダを空にする()
        {
            File.WriteAllText(keyFolder + @"\CCDEF.XML", "<ccdef/>");
            FormHelper.OnNewThread(() =>
            {
                using (var startUp = new StartUp())
                {
                    startUp.Show();
                    // No RunModal wraps this click, so a modal form opening on cancel would block
                    // the thread.
                    FormHelper.Click(startUp, "BtnCancel_Click");
                }
            });
            Assert.Empty(Directory.GetFiles(keyFolder));
        }

        [Fact]
        public void メイン画面からバージョン情報を表示する()
        {
            // Main is created without the startup screen, so configuration is loaded here through
            // the model first.
            Assert.True(new StartUpModel().LoadConfigration());
            // The labels are copied while the dialog is still open, and they are asserted only
            // after the thread has ended.
            string version = null, koshinbi = null;
            FormHelper.OnNewThread(() =>
            {
                using (var main = new Main())
                {
                    main.Show();
                    FormHelper.RunModal(() => FormHelper.Click(main, "BtnVersion_Click"), form =>
                    {
                        version = FormHelper.Get<Label>(form, "lblVersion").Text;
                        koshinbi = FormHelper.Get<Label>(form, "lblKoshinbi").Text;
                    });
                }
            });
            Assert.Equal("1.0.0", version);
            Assert.Equal("2026/12/10", koshinbi);
        }
    }
}
