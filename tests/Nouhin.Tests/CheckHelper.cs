/*
 * Test support that puts the shared static BaseProperty into the state left after the key file
 * check, builds a fresh copy of the sample delivery, and runs the check the way the 06A screen
 * does. KeyState must run before RunCheck, because RunCheck writes the folder list into the
 * wizardProperty that KeyState creates. NewDelivery copies Data\Delivery with fixed file and
 * folder times and calls WriteDtd for each XML, so that each DOCTYPE points to a DTD that accepts
 * the XML as it is. RunCheck returns what the check left in errorXmlProperty: errors first, then
 * warnings.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Model;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Check;
using Nouhin.Src.Prop.Config;
using Nouhin.Src.Prop.Key;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace Nouhin.Tests
{
    /// <summary>
    /// テスト用：鍵ファイルチェック後の状態と、成果品フォルダの準備、成果品チェックの実行
    /// </summary>
    internal static class CheckHelper
    {

        /// <summary>
        /// 鍵ファイルチェックが終わった状態にする（BasePropertyと鍵フォルダのファイル）
        /// </summary>
        public static void KeyState(string seikahinType = Constant.TypeA)
        {
            // Every file in Data\Key is copied into the folder FormHelper.Prepare returns,
            // overwriting files of the same name.
            var keyFolder = FormHelper.Prepare();
            foreach (var file in Directory.GetFiles(Path.Combine(Environment.CurrentDirectory, "Data", "Key")))
            {
                File.Copy(file, Path.Combine(keyFolder, Path.GetFileName(file)), true);
            }
            var model = new StartUpModel();
            model.LoadErrorMessageResource();
            model.LoadConfigration();
            // templateProperty, ckDefProperty and wizardProperty are replaced with new objects on
            // each call, so a change one test makes to them, such as AbortCount, is not kept by
            // the next call. Kanryo (2027-03-31) is the date the 日付 test goes past by stamping a
            // file 2027-06-01.
            BaseProperty.templateProperty = new TemplateProperty
            {
                KeiyakuNo = "1012345678",
                KeiyakuDate = "2025-03-01",
                Chakushu = "2025-04-01",
                Kanryo = "2027-03-31",
                SeikahinType = seikahinType,
                NohinReport = Constant.NouhinbutsuPathRequired,
                NohinDrawing = Constant.NouhinbutsuPathRequired,
                NohinBoring = Constant.NouhinbutsuPathRequired,
                NohinSurvey = Constant.NouhinbutsuPathRequired,
            };
            BaseProperty.ckDefProperty = new CkdefProperty { TourokuXmlVer = "1.0", FolderDateChk = "2", FileDateChk = "2" };
            BaseProperty.yoryoKijun = Constant.DenshiyouryouStandard3;
            // AbortCount starts at the configured MaxErrorMessageCount; the abort test lowers it
            // to "1".
            BaseProperty.wizardProperty = new WizardProperty { AbortCount = BaseProperty.configProperty.MaxErrorMessageCount };
        }

        /// <summary>
        /// 正しい成果品フォルダ（Data\Delivery）を一時フォルダに作り、各XMLのDTDを書く
        /// </summary>
        public static string NewDelivery()
        {
            // A GUID in "N" form (32 hex digits, no hyphens) gives each test its own folder, so
            // tests never edit the same copy.
            var folder = Path.Combine(Path.GetTempPath(), "delivery" + Guid.NewGuid().ToString("N"));
            var source = Path.Combine(Environment.CurrentDirectory, "Data", "Delivery");
            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // The path below the source is kept: a source of …\Data\Delivery and a file
                // …\Data\Delivery\REPORT\A.PDF give folder + "\REPORT\A.PDF". The parent directory
                // is created first because File.Copy does not create it.
                var dest = folder + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                File.Copy(file, dest);
                // 2026-03-01 lies between the Chakushu and Kanryo dates set in KeyState.
                File.SetLastWriteTime(dest, new DateTime(2026, 3, 1));
            }
            foreach (var xml in Directory.GetFiles(folder, "*.XML", SearchOption.AllDirectories))
            {
                WriteDtd(xml);
            }
            // Folder times are set last, because copying files and writing DTDs into a folder
            // changes its write time.
            foreach (var dir in Directory.GetDirectories(folder, "*", SearchOption.AllDirectories))
            {
                Directory.SetLastWriteTime(dir, new DateTime(2026, 3, 1));
            }
            return folder;
        }

        /// <summary>
        /// XMLのDOCTYPEが指すDTDを、XMLの要素と属性をすべて許す内容で書く
        /// </summary>
        public static void WriteDtd(string xmlPath)
        {
            // Only XML with a DOCTYPE gets a DTD; without one, nothing is written.
            var doc = XDocument.Load(xmlPath);
            if (doc.DocumentType == null)
            {
                return;
            }
            var lines = new List<string>();
            // Grouping by local name writes one declaration per element name: two 図面情報 elements
            // give a single "<!ELEMENT 図面情報 ANY>". Attributes are merged across those elements and
            // de-duplicated, each declared optional CDATA.
            foreach (var element in doc.Descendants().GroupBy(e => e.Name.LocalName))
            {
                lines.Add("<!ELEMENT " + element.Key + " ANY>");
                foreach (var attribute in element.SelectMany(e => e.Attributes()).Select(a => a.Name.LocalName).Distinct())
                {
                    lines.Add("<!ATTLIST " + element.Key + " " + attribute + " CDATA #IMPLIED>");
                }
            }
            // The DOCTYPE's system id is taken relative to the XML's own folder. The file is
            // written as UTF-8 without a BOM and gets the same fixed time as the copied files.
            var dtd = Path.Combine(Path.GetDirectoryName(xmlPath), doc.DocumentType.SystemId);
            File.WriteAllLines(dtd, lines, new System.Text.UTF8Encoding(false));
            File.SetLastWriteTime(dtd, new DateTime(2026, 3, 1));
        }

        /// <summary>
        /// 06A画面と同じ手順で成果品チェックを実行し、エラーと警告を返す
        /// </summary>
        public static List<ErrorInfoProperty> RunCheck(params string[] folders)
        {
            // Overwrites the folder list; wizardProperty must already exist, as KeyState creates
            // it.
            BaseProperty.wizardProperty.Folder = folders.ToList();
            using (var form = new Form())
            {
                // Reading Handle creates the hidden form's window handle before the model is given
                // the form.
                var handle = form.Handle;
                var model = new Wizard06AModel(form);
                bool done = false;
                // The screen callbacks become no-ops. Cancel is never requested, and CompleteDlg
                // only raises the done flag that the wait below checks.
                model.InitDlg += () => { };
                model.ProgressDlg += () => { };
                model.CanceledDlg += () => { };
                model.UpdateMessageDlg += (message, index) => { };
                model.GetCanceledFlgDlg += () => false;
                model.CompleteDlg += () => done = true;
                model.CheckInit();
                // When PreparedCheck returns false, no check thread runs and whatever the
                // pre-check put in errorXmlProperty is returned; the 契約番号 test relies on this.
                if (model.PreparedCheck())
                {
                    Exception error = null;
                    // Check runs on its own thread. Its exception is caught there and stored,
                    // since it would not reach the test otherwise.
                    var thread = new Thread(() =>
                    {
                        try
                        {
                            model.Check();
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                    });
                    thread.Start();
                    // Waits for both the completion callback and the end of the thread, so results
                    // are read only after Check has returned.
                    FormHelper.WaitUntil(() => done && !thread.IsAlive);
                    if (error != null)
                    {
                        // The stored exception becomes the InnerException, so the test failure
                        // shows the original error.
                        throw new Exception("成果品チェックでエラーが発生しました。", error);
                    }
                }
            }
            // Errors come before warnings; tests compare the whole list in order.
            return BaseProperty.errorXmlProperty.ErrorInfoList.Concat(BaseProperty.errorXmlProperty.WarrningInfoList).ToList();
        }

        /// <summary>結果の一覧を1件1行の文字列にする（失敗時の表示用）</summary>
        public static string Dump(IEnumerable<ErrorInfoProperty> list)
        {
            // One line per finding, joined with "\n": media, level, code, place, message.
            return string.Join("\n", list.Select(e => e.Media + " " + e.HanteiLevel + " " + e.ErrorCode + " " + e.Basho + " " + e.Naiyo));
        }
    }
}
