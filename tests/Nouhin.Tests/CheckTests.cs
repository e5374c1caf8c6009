/*
 * xUnit tests for the delivery check. xUnit creates a new instance of the class for each test, so
 * the constructor gives every test fresh BaseProperty state and its own valid copy of the sample
 * delivery. Most tests change one thing in that copy, run the check and compare the findings
 * against an exact ordered list, so any extra or missing finding fails. The helpers edit XML,
 * duplicate drawing entries, build soil test data, and apply the XSL that an output file names.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Model;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Check;
using Nouhin.Src.Prop.Key;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using Xunit.Abstractions;

namespace Nouhin.Tests
{
    /// <summary>
    /// 成果品チェック（Wizard06AModel）のテスト：正しい成果品に1か所ずつ誤りを入れ、その指摘だけが出ることを確かめる
    /// </summary>
    public class CheckTests
    {
        private readonly ITestOutputHelper output;
        private readonly string folder;

        public CheckTests(ITestOutputHelper output)
        {
            this.output = output;
            CheckHelper.KeyState();
            folder = CheckHelper.NewDelivery();
        }

        /// <summary>チェックを実行し、指摘を「メディア 判定レベル エラーコード 場所」の形で返す</summary>
        private List<string> Check(params string[] folders)
        {
            // With no arguments the test's own copy is checked. Each finding becomes e.g. "1 異常
            // ID1-3002 INDEX_D.XML"; the message text is left out so that only the tests that need
            // it depend on it.
            var result = CheckHelper.RunCheck(folders.Length == 0 ? new[] { folder } : folders);
            return result.Select(e => e.Media + " " + e.HanteiLevel + " " + e.ErrorCode + " " + e.Basho).ToList();
        }

        /// <summary>XMLの要素の値を書き換える</summary>
        private void SetElement(string relativePath, string tag, string value)
        {
            var path = Path.Combine(folder, relativePath);
            var doc = XDocument.Load(path);
            // Only the first matching element changes, and First throws if there is none. No DTD
            // rewrite is needed, because the generated DTD allows any content in every element it
            // declares.
            doc.Descendants(tag).First().Value = value;
            doc.Save(path);
        }

        [Fact]
        public void 正しい成果品には指摘がない()
        {
            // The baseline: every other test expects only the findings its own change causes,
            // which holds only if the untouched copy gives none.
            Assert.Empty(Check());
        }

        [Fact]
        public void ルート_INDEX_Dの要素が規則に合わない()
        {
            SetElement("INDEX_D.XML", "測地系", "05");
            SetElement("INDEX_D.XML", "メディア番号", "一");
            Assert.Equal(new[] { "1 異常 ID1-3002 INDEX_D.XML", "1 異常 ID1-3128 INDEX_D.XML" }, Check());
        }

        [Fact]
        public void JH_JHREFに規定外のファイルがある()
        {
            Directory.CreateDirectory(Path.Combine(folder, "JH", "JHREF"));
            File.WriteAllText(Path.Combine(folder, "JH", "JHREF", "MEMO.TXT"), "memo");
            // The folder may not exist in the sample, so it is created before a file the check
            // does not expect is placed in it.
            Assert.Equal(new[] { "1 異常 TR0-3034 JH/JHREF/" }, Check());
        }

        [Fact]
        public void REPORT_8文字より短いPDFの名前を指摘する()
        {
            File.WriteAllText(Path.Combine(folder, "REPORT", "RPT.PDF"), "%PDF-1.4");
            // A three-letter name gives two findings: ZZ0-3210 for the name and RP0-3034, the code
            // the next test uses for PDFs that REPORT.XML does not list.
            Assert.Equal(new[] { "1 異常 ZZ0-3210 REPORT/", "1 異常 RP0-3034 REPORT/" }, Check());
        }

        [Fact]
        public void REPORT_DTDがなければREPORT_XMLを読まずPDFは記載なしになる()
        {
            // With its DTD gone, REPORT.XML gives RP0-3033 and is not read, so each PDF in the
            // folder then counts as unlisted: three RP0-3034 findings.
            File.Delete(Path.Combine(folder, "REPORT", "REP03.DTD"));
            Assert.Equal(new[] { "1 異常 RP0-3033 REPORT/", "1 異常 RP0-3034 REPORT/", "1 異常 RP0-3034 REPORT/", "1 異常 RP0-3034 REPORT/" }, Check());
        }

        [Fact]
        public void DRAWING_XMLに記載した図面ファイルがない()
        {
            // The file is still listed in DRAWING.XML, which gives DR0-3033.
            File.Delete(Path.Combine(folder, "DRAWING", "C0PL001Z.DWG"));
            Assert.Equal(new[] { "1 異常 DR0-3033 DRAWING/" }, Check());
        }

        [Fact]
        public void BORING_どのXMLにも記載のないファイルがある()
        {
            File.WriteAllText(Path.Combine(folder, "BORING", "LOG", "BRG0002.PDF"), "%PDF-1.4");
            Assert.Equal(new[] { "1 異常 BR0-3034 BORING/LOG" }, Check());
        }

        /// <summary>DRAWING.XMLの図面情報を2つにし（2つ目は1つ目の写し）、editで書き換える</summary>
        private void TwoDrawings(Action<XElement, XElement> edit)
        {
            // The second 図面情報 is a deep copy inserted right after the first. The DTD is written
            // again after the edit, because edits can add elements, such as 緯度経度, that the old DTD
            // does not declare.
            var path = Path.Combine(folder, "DRAWING", "DRAWING.XML");
            var doc = XDocument.Load(path);
            var first = doc.Descendants("図面情報").First();
            var second = new XElement(first);
            first.AddAfterSelf(second);
            edit(first, second);
            doc.Save(path);
            CheckHelper.WriteDtd(path);
        }

        [Fact]
        public void DRAWING_図面ごとの指摘はその図面のファイル名で出る()
        {
            // The second drawing gets its own file name. Both 図面番号 values are non-digits, and only
            // the second latitude is malformed, so each message must name the file of the drawing
            // it belongs to.
            TwoDrawings((first, second) =>
            {
                second.Element("図面ファイル名").Value = "C0PL002Z.DWG";
                first.Element("図面番号").Value = "一";
                second.Element("図面番号").Value = "二";
                first.Element("基準点情報").Add(new XElement("緯度経度", new XElement("基準点情報緯度", "0354000"), new XElement("基準点情報経度", "1394500")));
                second.Element("基準点情報").Add(new XElement("緯度経度", new XElement("基準点情報緯度", "北緯"), new XElement("基準点情報経度", "1394500")));
            });
            // The second drawing file must exist, so no "listed file missing" finding joins the
            // expected three.
            File.Copy(Path.Combine(folder, "DRAWING", "C0PL001Z.DWG"), Path.Combine(folder, "DRAWING", "C0PL002Z.DWG"));
            var result = CheckHelper.RunCheck(folder);
            Assert.Equal(new[] { "DR1-3018 [C0PL001Z.DWG]の[図面番号]に半角数字以外の文字が使われています。", "DR1-3018 [C0PL002Z.DWG]の[図面番号]に半角数字以外の文字が使われています。", "DR1-3023 [C0PL002Z.DWG]の[基準点情報緯度]の座標の書式が正しくありません。" }, result.Select(e => e.ErrorCode + " " + e.Naiyo));
        }

        [Fact]
        public void DRAWING_誤った図面ファイル名の後に警告だけの名前があっても整合性チェックに進まない()
        {
            // The first name is malformed and the second is lower case. The list is exact, so any
            // finding beyond these five makes the test fail.
            TwoDrawings((first, second) =>
            {
                first.Element("図面ファイル名").Value = "C0.DWG";
                second.Element("図面ファイル名").Value = "c0pl002z.dwg";
            });
            Assert.Equal(new[] { "1 異常 DR1-3012 DRAWING/DRAWING.XML", "1 異常 DR1-3016 DRAWING/DRAWING.XML", "1 異常 DR0-3033 DRAWING/", "1 異常 DR0-3033 DRAWING/", "1 異常 DR0-3034 DRAWING/" }, Check());
        }

        [Fact]
        public void SURVEY_等級精度に等級がなく地図情報レベルが空なら指摘する()
        {
            var path = Path.Combine(folder, "SURVEY", "SURVEY.XML");
            var doc = XDocument.Load(path);
            // Only the first 等級 is removed; the expected single SV1-3196 shows the empty 地図情報レベル
            // is then reported.
            doc.Descendants("等級").First().Remove();
            doc.Save(path);
            Assert.Equal(new[] { "1 異常 SV1-3196 SURVEY/SURVEY.XML" }, Check());
        }

        [Fact]
        public void SURVEY_測量成果情報にフォルダ名がなくても止まらず指摘する()
        {
            var path = Path.Combine(folder, "SURVEY", "KITEN", "SURV_KTN.XML");
            var doc = XDocument.Load(path);
            // After the folder name is removed, the expected list goes on to findings for WORK and
            // KTN_1, so the check must not stop at the XML.
            doc.Descendants("測量区分フォルダ名").First().Remove();
            doc.Save(path);
            CheckHelper.WriteDtd(path);
            Assert.Equal(new[] { "1 異常 SM1-3001 SURVEY/KITEN/SURV_KTN.XML", "1 異常 SM1-3174 SURVEY/KITEN/SURV_KTN.XML", "1 異常 SM0-3044 SURVEY/KITEN/WORK/", "1 異常 SV0-3034 SURVEY/KITEN/WORK/KTN_1/" }, Check());
        }

        [Fact]
        public void SURVEY_任意のサブフォルダがなくても記載したファイルの有無を見る()
        {
            var work = Path.Combine(folder, "SURVEY", "KITEN", "WORK", "KTN_1");
            // Renaming the listed PDF gives two findings in KTN_1: the listed file is missing
            // (SV0-3033) and the new one is not listed (SV0-3034).
            File.Move(Path.Combine(work, "KJ1F1001.PDF"), Path.Combine(work, "KJ1F1002.PDF"));
            Assert.Equal(new[] { "1 異常 SV0-3033 SURVEY/KITEN/WORK/KTN_1/", "1 異常 SV0-3034 SURVEY/KITEN/WORK/KTN_1/" }, Check());
        }

        [Fact]
        public void SURVEY_規定の拡張子の一部だけの拡張子を指摘する()
        {
            var work = Path.Combine(folder, "SURVEY", "KITEN", "WORK", "KTN_1");
            // ".PD" is the start of ".PDF". The XML is updated to match, so the only finding left
            // is the SM0-3185 warning (level 警告).
            File.Move(Path.Combine(work, "KJ1F1001.PDF"), Path.Combine(work, "KJ1D3001.PD"));
            SetElement(@"SURVEY\KITEN\SURV_KTN.XML", "測量成果名称", "観測記簿");
            SetElement(@"SURVEY\KITEN\SURV_KTN.XML", "測量成果ファイル名", "KJ1D3001.PD");
            Assert.Equal(new[] { "1 警告 SM0-3185 SURVEY/KITEN/SURV_KTN.XML" }, Check());
        }

        [Fact]
        public void SURVEY_規定外の名前のサブフォルダがある()
        {
            // An empty folder with a name the check does not allow is enough for SM0-3043 on WORK.
            Directory.CreateDirectory(Path.Combine(folder, "SURVEY", "KITEN", "WORK", "TEMP"));
            Assert.Equal(new[] { "1 異常 SM0-3043 SURVEY/KITEN/WORK/" }, Check());
        }

        [Fact]
        public void BORING_DATAの測地系の誤りはそのデータファイルの指摘になる()
        {
            SetElement(@"BORING\DATA\BED0001.XML", "測地系", "5");
            // The finding's place is the data file, not a folder or the index XML.
            Assert.Equal(new[] { "1 異常 BK1-3064 BORING/DATA/BED0001.XML" }, Check());
        }

        /// <summary>BORING/TESTに土質試験（SITフォルダ1つにつきデータシート1つ）を置く</summary>
        private void BoringTest(params string[] sitFolders)
        {
            var test = Path.Combine(folder, "BORING", "TEST");
            // One 試験情報 per SIT folder, with file names from its position: the first gives
            // TS001001.PDF and TS001001.XML, the second TS002001. The generated XML names
            // GTST0120.DTD, which WriteDtd then writes next to it.
            var shiken = sitFolders.Select((sit, i) => new XElement("試験情報", new XElement("フォルダ名", sit),
                new XElement("各種試験情報", new XElement("電子データシートファイル名", "TS00" + (i + 1) + "001.PDF"), new XElement("データシート交換用データファイル名", "TS00" + (i + 1) + "001.XML"))));
            Directory.CreateDirectory(test);
            new XDocument(new XDocumentType("grndtstdata", null, "GTST0120.DTD", null), new XElement("grndtstdata", new XElement("適用要領基準", "NEXCO土質地質調査編201507"), shiken)).Save(Path.Combine(test, "GRNDTST.XML"));
            CheckHelper.WriteDtd(Path.Combine(test, "GRNDTST.XML"));
            // Each SIT folder gets a TS00n001 subfolder holding MEMO.TXT, with the PDF next to
            // that subfolder.
            for (int i = 0; i < sitFolders.Length; i++)
            {
                var ts = Path.Combine(test, sitFolders[i], "TS00" + (i + 1) + "001");
                Directory.CreateDirectory(ts);
                File.WriteAllText(ts + ".PDF", "%PDF-1.4");
                File.WriteAllText(Path.Combine(ts, "MEMO.TXT"), "memo");
            }
        }

        [Fact]
        public void BORING_TESTのデータシートはDOCTYPEがなくても止まらずDTDに合わなければ指摘しTSフォルダは1度だけ見る()
        {
            BoringTest("SIT0001", "SIT0002");
            var test = Path.Combine(folder, "BORING", "TEST");
            // The SIT0001 sheet has no DOCTYPE. The SIT0002 sheet declares data EMPTY but contains
            // <x/>, so it does not match its DTD.
            File.WriteAllText(Path.Combine(test, "SIT0001", "TS001001.XML"), "<data/>");
            File.WriteAllText(Path.Combine(test, "SIT0002", "TS002001.XML"), "<!DOCTYPE data SYSTEM \"TS.DTD\"><data><x/></data>");
            File.WriteAllText(Path.Combine(test, "SIT0002", "TS.DTD"), "<!ELEMENT data EMPTY>");
            var result = Check();
            Assert.Contains(result, e => e.EndsWith("BORING/TEST/TS002001.XML"));
            // Exactly one finding may mention both SIT0002 and TS002001; a second one would mean
            // the TS folder was examined twice.
            Assert.Single(result, e => e.Contains("SIT0002") && e.Contains("TS002001"));
        }

        [Fact]
        public void 日付_完了日より後に更新したファイルがある()
        {
            var path = Path.Combine(folder, "REPORT", "REPORTC1.PDF");
            // 2027-06-01 is after Kanryo (2027-03-31); the finding is reported against the root
            // "/".
            File.SetLastWriteTime(path, new DateTime(2027, 6, 1));
            Assert.Equal(new[] { "1 異常 ID0-3051 /" }, Check());
        }

        [Fact]
        public void 構成_必要なフォルダがない()
        {
            // KeyState marks SURVEY as required, so deleting it gives SV0-3152 at the root.
            Directory.Delete(Path.Combine(folder, "SURVEY"), true);
            Assert.Equal(new[] { "1 異常 SV0-3152 /" }, Check());
        }
    
        [Fact]
        public void 中止_エラー件数が上限に達すると中止の指摘を加えて止まる()
        {
            // With a limit of 1, the first error ID1-3002 stops the check: ID1-3128 is absent and
            // the abort finding XX0-3115 follows, with a full-width space as its place.
            BaseProperty.wizardProperty.AbortCount = "1";
            SetElement("INDEX_D.XML", "測地系", "05");
            SetElement("INDEX_D.XML", "メディア番号", "一");
            Assert.Equal(new[] { "1 異常 ID1-3002 INDEX_D.XML", "1 異常 XX0-3115 　" }, Check());
        }

        [Fact]
        public void 中止_個別エラー制御で判定レベル3にした指摘で止まる()
        {
            // A rule matching error code 3128 with Output "3". The deleted drawing would give
            // DR0-3033, so its absence after ID1-3128 and XX0-3205 shows the check stopped there.
            BaseProperty.ckDefProperty.KobetsuErrorPropertyList.Add(new KobetsuErrorProperty { Type = Constant.ShubetsuErrorCode, Keyword = "3128", Output = "3" });
            SetElement("INDEX_D.XML", "測地系", "05");
            File.Delete(Path.Combine(folder, "DRAWING", "C0PL001Z.DWG"));
            Assert.Equal(new[] { "1 異常 ID1-3128 INDEX_D.XML", "1 異常 XX0-3205 　" }, Check());
        }

        [Fact]
        public void 事前チェック_登録票の契約番号が違えばチェックせずerr_xmlを書く()
        {
            // A contract number different from KeiyakuNo 1012345678 makes the pre-check fail. The
            // finding must still be written to Html\err.xml even though the main check does not
            // run.
            var touroku = Environment.GetEnvironmentVariable("TEMP") + @"\NouhinKey\TOUROKU.XML";
            var doc = XDocument.Load(touroku);
            doc.Descendants("契約番号").First().Value = "1099999999";
            doc.Save(touroku);
            Assert.Equal(new[] { "1 異常 TR1-3204 JH/JHREF/TOUROKU.XML" }, Check());
            Assert.Contains("TR1-3204", File.ReadAllText(Environment.CurrentDirectory + @"\Html\err.xml"));
        }

        [Fact]
        public void 出力_err_xmlとCSVを書き案件番号情報とJH_CI02_XSLを付ける()
        {
            SetElement("INDEX_D.XML", "測地系", "05");
            // The check fills errorXmlProperty first; the output calls below read that shared
            // state.
            Check();
            // A model with no form is enough for the file-copy and XSL calls used here.
            var model = new Wizard06AModel(null);
            var errXml = Environment.CurrentDirectory + Constant.HtmlError;
            var csv = Path.Combine(folder, "result.csv");
            Nouhin.Src.Common.Util.ComUtil.CreateErrXml(errXml);
            new CheckResultCsvModel().CsvOutput(csv);
            model.CopyCcdefFile();
            model.CreateJhci02Xsl();
            var err = XDocument.Load(errXml);
            // Single fails unless err.xml holds exactly one 確認事項_異常内容, that of the 測地系 error.
            Assert.Equal("ID1-3128", err.Descendants("確認事項_異常内容").Single().Element("エラーコード").Value);
            Assert.Contains("ID1-3128", File.ReadAllText(csv, System.Text.Encoding.GetEncoding("Shift_JIS")));
            Assert.True(File.Exists(Path.Combine(folder, "CCDEF.FES")));
            Assert.Contains("JH_CI02.XSL", File.ReadAllText(Path.Combine(folder, "INDEX_D.XML")));
            Assert.Contains("[測地系]の値が正しくありません。", TransformByStylesheet(errXml));
            Assert.Contains("テスト業務", TransformByStylesheet(Path.Combine(folder, "INDEX_D.XML")));
        }

        /// <summary>XMLを、その xml-stylesheet が指すスタイル（XMLと同じフォルダ）で変換する</summary>
        private static string TransformByStylesheet(string xmlPath)
        {
            var doc = XDocument.Load(xmlPath);
            // Single throws unless there is exactly one xml-stylesheet instruction. For data
            // type="text/xsl" href="JH_CI02.XSL" the regex group gives JH_CI02.XSL, loaded from
            // the XML's folder.
            var stylesheet = doc.Nodes().OfType<XProcessingInstruction>().Single(p => p.Target == "xml-stylesheet");
            var href = System.Text.RegularExpressions.Regex.Match(stylesheet.Data, "href=[\"']([^\"']+)").Groups[1].Value;
            var xslt = new System.Xml.Xsl.XslCompiledTransform();
            xslt.Load(Path.Combine(Path.GetDirectoryName(xmlPath), href));
            var writer = new StringWriter();
            xslt.Transform(doc.CreateReader(), null, writer);
            return writer.ToString();
        }

        [Fact]
        public void タイプB_フォルダごとに登録票とPDF以外のファイルを指摘する()
        {
            // Calling KeyState again with TypeB replaces the state the constructor set, and the
            // constructor's delivery copy is not used.
            CheckHelper.KeyState(Constant.TypeB);
            var typeB = Path.Combine(Path.GetTempPath(), "typeb" + Guid.NewGuid().ToString("N"));
            var kouji = Path.Combine(typeB, "KOUJI1");
            Directory.CreateDirectory(kouji);
            File.Copy(Environment.GetEnvironmentVariable("TEMP") + @"\NouhinKey\TOUROKU.XML", Path.Combine(kouji, "TOUROKU.XML"));
            File.WriteAllText(Path.Combine(kouji, "GENKYO01.PDF"), "%PDF-1.4");
            File.WriteAllText(Path.Combine(kouji, "MEMO.TXT"), "memo");
            var empty = Path.Combine(typeB, "KOUJI2");
            Directory.CreateDirectory(empty);
            File.WriteAllText(Path.Combine(empty, "GENKYO01.PDF"), "%PDF-1.4");
            // KOUJI1 has a registration form and a PDF plus MEMO.TXT, which gives ZZ0-3220. KOUJI2
            // has a PDF but no registration form, which gives ZZ0-3055.
            Assert.Equal(new[] { "1 異常 ZZ0-3220 KOUJI1/", "1 異常 ZZ0-3055 KOUJI2/" }, Check(typeB));
        }
    
        [Fact]
        public void タイプB_登録票のバージョン情報が数値でなければ指摘する()
        {
            CheckHelper.KeyState(Constant.TypeB);
            var typeB = Path.Combine(Path.GetTempPath(), "typeb" + Guid.NewGuid().ToString("N"));
            var kouji = Path.Combine(typeB, "KOUJI1");
            Directory.CreateDirectory(kouji);
            var touroku = XDocument.Load(Environment.GetEnvironmentVariable("TEMP") + @"\NouhinKey\TOUROKU.XML");
            // The form is otherwise the valid copy, so only the non-numeric バージョン情報 gives a
            // finding: TR1-3116.
            touroku.Descendants("バージョン情報").First().Value = "一";
            touroku.Save(Path.Combine(kouji, "TOUROKU.XML"));
            File.WriteAllText(Path.Combine(kouji, "GENKYO01.PDF"), "%PDF-1.4");
            Assert.Equal(new[] { "1 異常 TR1-3116 KOUJI1/TOUROKU.XML" }, Check(typeB));
        }

        [Fact]
        public void カタログ_指摘の文にパラメータが入り警告は警告として出る()
        {
            var work = Path.Combine(folder, "SURVEY", "KITEN", "WORK", "KTN_1");
            File.Move(Path.Combine(work, "KJ1F1001.PDF"), Path.Combine(work, "MEMO0001.PDF"));
            // The list keeps the renamed file, so the only SURVEY finding is the SM0-3185 warning
            // on its name.
            SetElement(@"SURVEY\KITEN\SURV_KTN.XML", "測量成果ファイル名", "MEMO0001.PDF");
            SetElement("INDEX_D.XML", "測地系", "05");
            SetElement("INDEX_D.XML", "適用要領基準", "NEXCO共通編199901");
            var result = CheckHelper.RunCheck(folder);
            var mismatch = result.Single(e => e.ErrorCode == "ID1-3007");
            // The changed 適用要領基準 value must appear inside 「」 in the message, and NaiyoHelp must
            // keep no "$$" marker.
            Assert.Contains("「NEXCO共通編199901」", mismatch.Naiyo);
            Assert.DoesNotContain("$$", mismatch.NaiyoHelp);
            var warning = result.Single(e => e.ErrorCode == "SM0-3185");
            Assert.Equal(Constant.HanteiLevelKekoku, warning.HanteiLevel);
            Assert.Equal("測量情報（KITEN/WORK/KTN_1、基準点網図、MEMO0001.PDF）の記載を確認してください（警告）。", warning.Naiyo);
            var error = result.Single(e => e.ErrorCode == "ID1-3128");
            Assert.Equal(Constant.HanteiLevelIzyo, error.HanteiLevel);
            Assert.Equal("[測地系]の値が正しくありません。", error.Naiyo);
            // No finding may fall back to the text used for a code missing from the message
            // catalogue.
            Assert.DoesNotContain(result, e => e.Naiyo == "未登録のエラーコードです。");
        }
    }
}
