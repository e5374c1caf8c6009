/*
 * Tests the product-check wizard. It covers saving and reloading an interrupted wizard state and
 * refusing a folder whose media number does not match. It also runs all six screens from the main
 * screen over two media and over a type B folder, resumes after a cancel, and stops a check
 * partway. The constructor resets the key state and deletes the saved wizard folder, so state left
 * by another test cannot make a check offer to resume. RunWizard answers each modal form by its
 * type name inside RunModal, records the order the forms appear through the opened callback, and
 * treats any other form as the CSV save dialog. Results are read from the static BaseProperty
 * state and from files under the current directory.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Model;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Config;
using Nouhin.Src.View;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using Xunit.Abstractions;

namespace Nouhin.Tests
{
    /// <summary>
    /// メイン画面の成果品チェック（ウィザード画面01A～06A）のテスト
    /// </summary>
    public class WizardTests
    {
        private readonly ITestOutputHelper output;

        public WizardTests(ITestOutputHelper output)
        {
            this.output = output;
            CheckHelper.KeyState();
            // The folder is deleted only if present, because Directory.Delete throws on a missing
            // folder.
            var wizardFolder = Environment.CurrentDirectory + Constant.WizardFolderPath;
            if (Directory.Exists(wizardFolder))
            {
                Directory.Delete(wizardFolder, true);
            }
        }

        /// <summary>2枚目のメディアのフォルダ（INDEX_D.XMLのみ）を作る</summary>
        private static string SecondMedia(string first)
        {
            // The second media folder sits beside the first with the suffix _2 and holds only the
            // index and its DTD.
            var second = first + "_2";
            Directory.CreateDirectory(second);
            var index = XDocument.Load(Path.Combine(first, "INDEX_D.XML"));
            // The loaded copy is renumbered as media 2 before it is saved into the second folder.
            index.Descendants("メディア番号").First().Value = "2";
            index.Save(Path.Combine(second, "INDEX_D.XML"));
            File.Copy(Path.Combine(first, "INDE_D03.DTD"), Path.Combine(second, "INDE_D03.DTD"));
            // The first index is reloaded and given a total of two. The second index gets the same
            // total and is saved again, so both folders claim to belong to one two-media set.
            var firstIndex = XDocument.Load(Path.Combine(first, "INDEX_D.XML"));
            firstIndex.Descendants("メディア総枚数").First().Value = "2";
            firstIndex.Save(Path.Combine(first, "INDEX_D.XML"));
            index.Descendants("メディア総枚数").First().Value = "2";
            index.Save(Path.Combine(second, "INDEX_D.XML"));
            return second;
        }

        /// <summary>メディア選択画面でフォルダを指定してOKを押す</summary>
        private static void SelectFolder(Form form, string folder)
        {
            // The path is typed and OK pressed as a user would, and any message this raises is
            // caught by the surrounding RunModal.
            FormHelper.Get<TextBox>(form, "txtMediaPath").Text = folder;
            FormHelper.Click(form, "BtnOk_Click");
        }

        [Fact]
        public void 中断したウィザード情報を保存し次の成果品チェックで読み込む()
        {
            // The state is written by RefreshWizardFile and cleared in memory, then read back by
            // CreateWizardProp, so each checked value must survive the file round trip.
            BaseProperty.wizardProperty = new WizardProperty { REStart = Constant.FormIdWizard03A, TourokuInfo = "1", NouhinDataInfo = "1", Folder = new List<string> { @"C:\A", @"C:\B" }, AbortCount = "5" };
            new BaseForm().RefreshWizardFile();
            BaseProperty.wizardProperty = new WizardProperty();
            new MainModel().CreateWizardProp();
            Assert.Equal(Constant.FormIdWizard03A, BaseProperty.wizardProperty.REStart);
            Assert.Equal(new[] { @"C:\A", @"C:\B" }, BaseProperty.wizardProperty.Folder);
            Assert.Equal("5", BaseProperty.wizardProperty.AbortCount);
            Assert.Equal("1", BaseProperty.wizardProperty.TourokuInfo);
        }

        [Fact]
        public void メディア番号の違うフォルダはメディア選択で拒否する()
        {
            var first = CheckHelper.NewDelivery();
            // The second folder carries media number 2, so adding it as the first folder should be
            // refused with argument 1.
            var second = SecondMedia(first);
            var messages = new List<string>();
            int count = -1;
            FormHelper.OnNewThread(() =>
            {
                using (var wizard03A = new Wizard03A())
                {
                    wizard03A.Show();
                    messages = FormHelper.RunModal(() => FormHelper.Click(wizard03A, "BtnTsuika_Click"), form => SelectFolder(form, second));
                    count = FormHelper.Get<ListBox>(wizard03A, "lstFolder").Items.Count;
                }
            });
            Assert.Equal(new[] { MessageUtil.GetMessage(MessageId.Msg0019, "1") }, messages);
            // An empty list shows the refused folder was not added.
            Assert.Equal(0, count);
        }

        /// <summary>
        /// メイン画面から6画面を進めてフォルダをチェックし（CSVはcsvに保存）、開いた画面の名前を返す
        /// </summary>
        private static List<string> RunWizard(string csv, out string errorCount, params string[] folders)
        {
            // Names are added by the opened callback, in the order the timer noticed the forms.
            var seen = new List<string>();
            string count = null;
            FormHelper.OnNewThread(() =>
            {
                using (var main = new Main())
                {
                    main.Show();
                    FormHelper.RunModal(() => FormHelper.Click(main, "BtnSeikahinCheck_Click"), form =>
                    {
                        switch (form.GetType().Name)
                        {
                            case "Wizard01A":
                            case "Wizard02A":
                                FormHelper.Get<CheckBox>(form, "chkKakunin").Checked = true;
                                FormHelper.Click(form, "BtnTsugi_Click");
                                break;
                            case "Wizard03A":
                                // 使える（Enabledの）ボタンだけを押す
                                foreach (var folder in folders.Where(folder => FormHelper.Get<Button>(form, "btnTsuika").Enabled))
                                {
                                    // Each click opens SelectMedia, which the SelectMedia case of
                                    // this handler answers.
                                    FormHelper.Click(form, "BtnTsuika_Click");
                                }
                                // If Next is disabled, the handler returns and RunModal closes the
                                // form.
                                if (FormHelper.Get<Button>(form, "btnTsugi").Enabled)
                                {
                                    FormHelper.Click(form, "BtnTsugi_Click");
                                }
                                break;
                            case "SelectMedia":
                                // opened runs on the tick before the posted handler, so the count
                                // already includes this form. The n-th SelectMedia therefore gets
                                // folders[n-1]; the second has count 2 and gets folders[1].
                                SelectFolder(form, folders[seen.Count(name => name == "SelectMedia") - 1]);
                                break;
                            case "Wizard04A":
                            case "Wizard05A":
                                FormHelper.Click(form, "BtnTsugi_Click");
                                break;
                            case "Wizard06A":
                                var btnTsugi = FormHelper.Get<Button>(form, "btnTsugi");
                                // The check runs while the screen is shown. Waiting until Next is
                                // enabled or the form is gone means the error count comes from a
                                // finished check.
                                FormHelper.WaitUntil(() => btnTsugi.Enabled || !form.Visible);
                                count = FormHelper.Get<Label>(form, "lblErrorCount").Text;
                                FormHelper.Click(form, "BtnTsugi_Click");
                                break;
                            // Any other form is taken as the CSV save dialog, and the expected
                            // sequences name it DialogForm.
                            default:
                                FormHelper.SaveAs(form, csv);
                                break;
                        }
                    }, form => seen.Add(form.GetType().Name));
                }
            });
            // The out parameter is set after the thread ends, because a lambda cannot assign an
            // out parameter.
            errorCount = count;
            return seen;
        }

        [Fact]
        public void メイン画面から6画面を進めて2枚のメディアをチェックする()
        {
            var first = CheckHelper.NewDelivery();
            var second = SecondMedia(first);
            var index = XDocument.Load(Path.Combine(first, "INDEX_D.XML"));
            // This index value is changed to give the check exactly one known error, which must
            // then appear in the count, the error XML and the CSV.
            index.Descendants("測地系").First().Value = "05";
            index.Save(Path.Combine(first, "INDEX_D.XML"));
            var csv = Path.Combine(first, "result.csv");
            var seen = RunWizard(csv, out string errorCount, first, second);
            // There are two SelectMedia entries, one for each folder passed.
            Assert.Equal("Wizard01A,Wizard02A,Wizard03A,SelectMedia,SelectMedia,Wizard04A,Wizard05A,Wizard06A,DialogForm", string.Join(",", seen));
            Assert.Equal("エラー：1件", errorCount);
            var err = XDocument.Load(Environment.CurrentDirectory + Constant.HtmlError);
            Assert.Equal("ID1-3128", err.Descendants("確認事項_異常内容").Single().Element("エラーコード").Value);
            Assert.Contains("ID1-3128", File.ReadAllText(csv, System.Text.Encoding.GetEncoding("Shift_JIS")));
            Assert.Equal(Constant.CheckEndFlgOK, BaseProperty.wizardProperty.CheckEndFlg);
        }

        [Fact]
        public void タイプBのフォルダをメイン画面から6画面を進めてチェックする()
        {
            CheckHelper.KeyState(Constant.TypeB);
            var typeB = Path.Combine(Path.GetTempPath(), "typeb" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(typeB, "BUNSHO01"));
            Directory.CreateDirectory(Path.Combine(typeB, "BUNSHO02"));
            // The sheet is copied from the key folder under TEMP into the first document folder.
            File.Copy(Environment.GetEnvironmentVariable("TEMP") + @"\NouhinKey\TOUROKU.XML", Path.Combine(typeB, "BUNSHO01", "TOUROKU.XML"));
            File.WriteAllText(Path.Combine(typeB, "BUNSHO01", "HOUKOKU.PDF"), "%PDF-1.4");
            File.WriteAllText(Path.Combine(typeB, "BUNSHO02", "ZUMEN.PDF"), "%PDF-1.4");
            var csv = Path.Combine(typeB, "result.csv");
            var seen = RunWizard(csv, out string errorCount, typeB);
            Assert.Equal("Wizard01A,Wizard02A,Wizard03A,SelectMedia,Wizard04A,Wizard05A,Wizard06A,DialogForm", string.Join(",", seen));
            Assert.Equal("エラー：1件", errorCount);
            Assert.Contains("ZZ0-3055", File.ReadAllText(csv, System.Text.Encoding.GetEncoding("Shift_JIS")));
            Assert.Equal(Constant.CheckEndFlgOK, BaseProperty.wizardProperty.CheckEndFlg);
        }
    
        [Fact]
        public void メディア選択でキャンセルし次の成果品チェックで再開するとフォルダが残っている()
        {
            var first = CheckHelper.NewDelivery();
            var restarted = new List<string>();
            FormHelper.OnNewThread(() =>
            {
                using (var main = new Main())
                {
                    main.Show();
                    FormHelper.RunModal(() => FormHelper.Click(main, "BtnSeikahinCheck_Click"), form =>
                    {
                        switch (form.GetType().Name)
                        {
                            case "Wizard01A":
                            case "Wizard02A":
                                FormHelper.Get<CheckBox>(form, "chkKakunin").Checked = true;
                                FormHelper.Click(form, "BtnTsugi_Click");
                                break;
                            case "Wizard03A":
                                // Add opens SelectMedia and returns only after the posted step has
                                // answered it, so the folder is added before the wizard is
                                // cancelled.
                                FormHelper.Click(form, "BtnTsuika_Click");
                                FormHelper.Click(form, "BtnWizardCancel_Click");
                                break;
                            case "SelectMedia":
                                SelectFolder(form, first);
                                break;
                        }
                    });
                    // In-memory state is reset, so the second run can only find the folder through
                    // what the cancel saved.
                    BaseProperty.wizardProperty = new WizardProperty();
                    FormHelper.RunModal(() => FormHelper.Click(main, "BtnSeikahinCheck_Click"), form =>
                    {
                        restarted.Add(form.GetType().Name);
                        if (form is SelectProcess)
                        {
                            // The expected list shows this button leading on to Wizard03A with the
                            // saved folder list.
                            FormHelper.Click(form, "BtnZenkaiCancel_Click");
                        }
                        else if (form is Wizard03A)
                        {
                            // The folder entries follow the form name, so the expected list ends
                            // with the first folder's path.
                            restarted.AddRange(FormHelper.Get<ListBox>(form, "lstFolder").Items.Cast<string>());
                        }
                    });
                }
            });
            Assert.Equal(new[] { "SelectProcess", "Wizard03A", first }, restarted);
        }
    
        [Fact]
        public void 中止を押した06A画面はルートのチェックの後で止まり結果ファイルを書かない()
        {
            var folder = CheckHelper.NewDelivery();
            var index = XDocument.Load(Path.Combine(folder, "INDEX_D.XML"));
            index.Descendants("測地系").First().Value = "05";
            index.Save(Path.Combine(folder, "INDEX_D.XML"));
            // A drawing file is removed to add a problem beyond the root. Its absence from the
            // error list shows the check stopped before reaching it.
            File.Delete(Path.Combine(folder, "DRAWING", "C0PL001Z.DWG"));
            // The screen is opened on its own, so the folder to check is set on the static state
            // directly.
            BaseProperty.wizardProperty.Folder = new List<string> { folder };
            // The error file is removed first, so its absence afterwards shows this run wrote
            // none.
            FileUtil.DeleteFile(Environment.CurrentDirectory + Constant.HtmlError);
            string message = null;
            FormHelper.OnNewThread(() =>
            {
                using (var wizard06A = new Wizard06A())
                {
                    // Stop is clicked before Show, so the flag is already set when the check
                    // starts.
                    FormHelper.Click(wizard06A, "BtnChushi_Click");
                    wizard06A.Show();
                    var btnModoru = FormHelper.Get<Button>(wizard06A, "btnModoru");
                    // An enabled Back button is taken as the sign the check has ended.
                    FormHelper.WaitUntil(() => btnModoru.Enabled);
                    message = FormHelper.Get<Label>(wizard06A, "lblMessage").Text;
                }
            });
            Assert.Equal("チェックを中止しました。", message);
            Assert.Equal(new[] { "ID1-3128" }, BaseProperty.errorXmlProperty.ErrorInfoList.Select(e => e.ErrorCode));
            Assert.False(File.Exists(Environment.CurrentDirectory + Constant.HtmlError));
            Assert.NotEqual(Constant.CheckEndFlgOK, BaseProperty.wizardProperty.CheckEndFlg);
        }
    }
}
