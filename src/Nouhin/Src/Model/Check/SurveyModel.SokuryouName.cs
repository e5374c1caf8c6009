/*
 * Judges whether one survey deliverable file is named by the rules of the folder it sits in.
 * SokuryouNameCheck builds a local table of naming rules on each call, then scans it for rows
 * whose survey folder, result folder, sub-class folder prefix and item name fit the arguments,
 * testing the file name against each such row's pattern and extension list. The first row that
 * fits returns "sncrOK"; if none does, the name only gets a generic eight-characters-dot-extension
 * shape check, giving "sncrWarn" when it has that shape and "sncrError" otherwise. Exceptions are
 * logged with all six arguments and rethrown, and the table is disposed on every path.
 */
using Nouhin.Src.Common.Util;
using System;
using System.Data;
using System.Globalization;
using System.IO;

namespace Nouhin.Src.Model.Check
{
    /// <summary>
    /// 測量成果ファイル名のチェッククラス。
    /// </summary>
    public partial class SurveyModel : BaseModel
    {
        #region メソッド

        /// <summary>
        /// 測量成果のファイル名と細区分その他取得情報に基づいて、項目情報ファイルの情報と照らし合わせ、
        /// フォルダ名及びファイル名の命名規則に沿った命名がされているかを判定する処理
        /// 各区分名は項目情報ファイルに記録されているフォルダ名及びファイル名の命名規則の区分名と同じです
        /// </summary>
        /// <param name="strFolder">測量区分フォルダ名（KITEN, etc)</param>
        /// <param name="strSubFolder">測量成果区分フォルダ名(WORK, DATA, OTHRS)</param>
        /// <param name="strSubSubFolder">測量細区分フォルダ名(KTN_*, etc)</param>
        /// <param name="strName">測量成果名称(観測手簿、精度管理表, etc)</param>
        /// <param name="strFileFormat">測量ファイル形式(PDF, TXT, etc)</param>
        /// <param name="strFileName">測量成果ファイル名 XXXYYnnn.XXX</param>
        /// <returns>読込結果文字列</returns>
        /// <remarks>判定結果文字、"sncrOK":エラーなし、"sncrWarn":エラーの可能性あり、"sncrError":エラーあり</remarks>
        public string SokuryouNameCheck(string strFolder, string strSubFolder,
            string strSubSubFolder, string strName, string strFileFormat, string strFileName)
        {
            // Only the paths that fall through to the end log "END"; the early returns inside the
            // scan and in the shape check leave without that entry.
            logger.Info("START");

            // Created before the try so the finally block can dispose it whether the method
            // returns early, falls through or throws.
            DataTable dt = new DataTable();

            try
            {
                // Sets the culture the table uses for its own sorting and filtering; the scan
                // below reads cells with Convert.ToString and compares them with string.Compare,
                // not through the table.
                dt.Locale = new CultureInfo("ja-JP", false);

                string strFileExt;
                // Every exit assigns "sncrOK", "sncrWarn" or "sncrError" explicitly before
                // returning, so a caller only ever sees one of these three strings.
                string ret = "sncrError";

                //項目情報ファイルの器，マスタデータテーブルを作成
                dt.Columns.Add("Folder");
                dt.Columns.Add("SubFolder");
                dt.Columns.Add("SubSubFolder");
                dt.Columns.Add("Name");
                dt.Columns.Add("FileName");
                dt.Columns.Add("Ext");

                // 基準点データ
                DataRow newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "DATA";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "成果表";
                newRowKITEN1["FileName"] = "KJ*A1";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                // Three rows differ only in Name: no brackets, half-width brackets and full-width
                // brackets. Name is compared exactly, so these rows let any of the three spellings
                // reach the same KJ*A2 TXT rule, while a fourth spelling finds no row.
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "DATA";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "成果表数値データ";
                newRowKITEN1["FileName"] = "KJ*A2";
                newRowKITEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "DATA";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "成果表(数値データ)";
                newRowKITEN1["FileName"] = "KJ*A2";
                newRowKITEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "DATA";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "成果表（数値データ）";
                newRowKITEN1["FileName"] = "KJ*A2";
                newRowKITEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowKITEN1);
                // Ext "PDF;DM;*" contains "*", so this rule skips the extension test and a file
                // such as "KJAF1001.DXF" passes.
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "WORK";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "基準点網図";
                newRowKITEN1["FileName"] = "KJ*F1";
                newRowKITEN1["Ext"] = "PDF;DM;*";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "WORK";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "平均図";
                newRowKITEN1["FileName"] = "KJ*F2";
                newRowKITEN1["Ext"] = "PDF;DM;*";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "WORK";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "観測手簿";
                newRowKITEN1["FileName"] = "KJ*D1";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                // Without "*", the upper-cased extension must equal one of the listed entries:
                // "KJAD3001.txt" gives "TXT" and passes, "KJAD3001.DOC" moves on to the next row.
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "WORK";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "観測記簿";
                newRowKITEN1["FileName"] = "KJ*D3";
                newRowKITEN1["Ext"] = "PDF;TXT";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "WORK";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "計算簿";
                newRowKITEN1["FileName"] = "KJ*E1";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "DATA";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "点の記";
                newRowKITEN1["FileName"] = "KJ*C1";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "WORK";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "精度管理表";
                newRowKITEN1["FileName"] = "KJ*G1";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "WORK";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "点検測量簿";
                newRowKITEN1["FileName"] = "KJ*D4";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                // Ext "*" alone skips the extension test, so even a name with no extension passes
                // when it is 8 characters long, e.g. "KJAD5001": GetExtension returns "" and 8 − 0
                // = 8.
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "WORK";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "埋標手簿";
                newRowKITEN1["FileName"] = "KJ*D5";
                newRowKITEN1["Ext"] = "*";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "WORK";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "標石の地上写真";
                newRowKITEN1["FileName"] = "KJ*H2";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "WORK";
                newRowKITEN1["SubSubFolder"] = "KTN_*";
                newRowKITEN1["Name"] = "基準点現況調査報告書";
                newRowKITEN1["FileName"] = "KJ*H1";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                // OTHRS rules leave SubSubFolder empty, so they skip the prefix test and fit any
                // sub-class name passed. Their pattern "KOTJ1" has a literal third character, so
                // the file's third character must be "T" whatever the folder, as in
                // "KOTJ1001.PDF".
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "OTHRS";
                newRowKITEN1["SubSubFolder"] = "";
                newRowKITEN1["Name"] = "測量機器検定証明書";
                newRowKITEN1["FileName"] = "KOTJ1";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "OTHRS";
                newRowKITEN1["SubSubFolder"] = "";
                newRowKITEN1["Name"] = "GPS観測スケジュール表";
                newRowKITEN1["FileName"] = "KOTJ2";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "OTHRS";
                newRowKITEN1["SubSubFolder"] = "";
                newRowKITEN1["Name"] = "衛星配置図";
                newRowKITEN1["FileName"] = "KOTJ4";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "OTHRS";
                newRowKITEN1["SubSubFolder"] = "";
                newRowKITEN1["Name"] = "ファイル説明書";
                newRowKITEN1["FileName"] = "KOTJ3";
                newRowKITEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKITEN1);
                // Name "*" returns "sncrOK" as soon as Folder and SubFolder match and the empty
                // SubSubFolder passes, without looking at the file name. The named OTHRS rows
                // above only ever return "sncrOK" or move on, so every KITEN/OTHRS file that
                // reaches this row is accepted whether or not one of them fitted.
                newRowKITEN1 = dt.NewRow();
                newRowKITEN1["Folder"] = "KITEN";
                newRowKITEN1["SubFolder"] = "OTHRS";
                newRowKITEN1["SubSubFolder"] = "";
                newRowKITEN1["Name"] = "*";
                newRowKITEN1["FileName"] = "*";
                newRowKITEN1["Ext"] = "*";
                dt.Rows.Add(newRowKITEN1);

                //水準
                DataRow newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "DATA";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "観測成果表";
                newRowSUIJUN1["FileName"] = "SJ*A1";
                newRowSUIJUN1["Ext"] = "PDF";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "DATA";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "観測成果表数値データ";
                newRowSUIJUN1["FileName"] = "SJ*A2";
                newRowSUIJUN1["Ext"] = "TXT";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "DATA";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "観測成果表(数値データ)";
                newRowSUIJUN1["FileName"] = "SJ*A2";
                newRowSUIJUN1["Ext"] = "TXT";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "DATA";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "観測成果表（数値データ）";
                newRowSUIJUN1["FileName"] = "SJ*A2";
                newRowSUIJUN1["Ext"] = "TXT";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "DATA";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "平均成果表";
                newRowSUIJUN1["FileName"] = "SJ*A3";
                newRowSUIJUN1["Ext"] = "PDF";
                dt.Rows.Add(newRowSUIJUN1);
                // As with the A2 rows above, the numeric data of 平均成果表 is one SJ*A4 TXT rule
                // written under three name spellings.
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "DATA";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "平均成果表数値データ";
                newRowSUIJUN1["FileName"] = "SJ*A4";
                newRowSUIJUN1["Ext"] = "TXT";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "DATA";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "平均成果表(数値データ)";
                newRowSUIJUN1["FileName"] = "SJ*A4";
                newRowSUIJUN1["Ext"] = "TXT";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "DATA";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "平均成果表（数値データ）";
                newRowSUIJUN1["FileName"] = "SJ*A4";
                newRowSUIJUN1["Ext"] = "TXT";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "WORK";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "水準路線図";
                newRowSUIJUN1["FileName"] = "SJ*F1";
                newRowSUIJUN1["Ext"] = "PDF;DM;*";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "WORK";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "平均図";
                newRowSUIJUN1["FileName"] = "SJ*F2";
                newRowSUIJUN1["Ext"] = "PDF;DM;*";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "WORK";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "観測手簿";
                newRowSUIJUN1["FileName"] = "SJ*D1";
                newRowSUIJUN1["Ext"] = "PDF";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "WORK";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "計算簿";
                newRowSUIJUN1["FileName"] = "SJ*E1";
                newRowSUIJUN1["Ext"] = "PDF";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "DATA";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "点の記";
                newRowSUIJUN1["FileName"] = "SJ*C1";
                newRowSUIJUN1["Ext"] = "PDF";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "WORK";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "精度管理表";
                newRowSUIJUN1["FileName"] = "SJ*G1";
                newRowSUIJUN1["Ext"] = "PDF";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "WORK";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "点検測量簿";
                newRowSUIJUN1["FileName"] = "SJ*D3";
                newRowSUIJUN1["Ext"] = "PDF";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "WORK";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "測量標の地上写真";
                newRowSUIJUN1["FileName"] = "SJ*H2";
                newRowSUIJUN1["Ext"] = "PDF";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "WORK";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "基準点現況調査報告書";
                newRowSUIJUN1["FileName"] = "SJ*H1";
                newRowSUIJUN1["Ext"] = "PDF";
                dt.Rows.Add(newRowSUIJUN1);
                // Unlike the other survey folders, these named SUIJUN OTHRS rows carry
                // SubSubFolder "SJN_*": with an empty strSubSubFolder the length test skips them,
                // and with one such as "SJN_A" its prefix must be "SJN_". Their patterns "SOTJ1"
                // and "SOTJ2" fix the third character as "T".
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "OTHRS";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "測量機器検定証明書";
                newRowSUIJUN1["FileName"] = "SOTJ1";
                newRowSUIJUN1["Ext"] = "PDF";
                dt.Rows.Add(newRowSUIJUN1);
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "OTHRS";
                newRowSUIJUN1["SubSubFolder"] = "SJN_*";
                newRowSUIJUN1["Name"] = "ファイル説明書";
                newRowSUIJUN1["FileName"] = "SOTJ2";
                newRowSUIJUN1["Ext"] = "PDF";
                dt.Rows.Add(newRowSUIJUN1);
                // This wildcard row has an empty SubSubFolder, so it accepts any SUIJUN/OTHRS
                // file, including those the two "SJN_*" rows above skipped.
                newRowSUIJUN1 = dt.NewRow();
                newRowSUIJUN1["Folder"] = "SUIJUN";
                newRowSUIJUN1["SubFolder"] = "OTHRS";
                newRowSUIJUN1["SubSubFolder"] = "";
                newRowSUIJUN1["Name"] = "*";
                newRowSUIJUN1["FileName"] = "*";
                newRowSUIJUN1["Ext"] = "*";
                dt.Rows.Add(newRowSUIJUN1);

                // 地形
                DataRow newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "HETS_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CH*G1";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // The CHIKEI DATA rows have an empty SubSubFolder, so they fit both an empty
                // sub-class name and any other. With "" the expected third character defaults to
                // "A" ("CHAB1001.DXF"); with "HETS_C" it becomes "C" ("CHCB1001.DXF").
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "DMデータファイル";
                newRowCHIKEI1["FileName"] = "CH*B1";
                newRowCHIKEI1["Ext"] = "DM;P21;SFC;DWG;DXF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "DMデータインデックスファイル";
                newRowCHIKEI1["FileName"] = "CH*B2";
                newRowCHIKEI1["Ext"] = "DMI";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "DMデータファイル説明書";
                newRowCHIKEI1["FileName"] = "CH*B3";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // 精度管理表 appears under CHIKEI/WORK with many patterns (CH*G1 to G3, CS*G1, G2 and
                // G5, CK*G1, CZ*G1 to G9 and GA, CU*G1, CM*G1, CD*G1). A failed row only moves the
                // scan on, so a file passes if it fits any of them: in "ZUKA_A", "CZAG7001.PDF"
                // fails the G1 to G6 rows at the code test and passes on the G7 row.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "HETS_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CH*G2";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "標定点成果表";
                newRowCHIKEI1["FileName"] = "CS*E1";
                newRowCHIKEI1["Ext"] = "TXT";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "標定点配置図";
                newRowCHIKEI1["FileName"] = "CS*F1";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "水準路線図";
                newRowCHIKEI1["FileName"] = "CS*F2";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "標定点測量簿";
                newRowCHIKEI1["FileName"] = "CS*E2";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "標定点測量明細簿";
                newRowCHIKEI1["FileName"] = "CS*E3";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CS*G1";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "対空標識点明細票";
                newRowCHIKEI1["FileName"] = "CS*E4";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "対空標識点一覧図";
                newRowCHIKEI1["FileName"] = "CS*F3";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CS*G2";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // This list has no "*", so only "DM" and "PDF" pass; order within the list does
                // not matter because Array.IndexOf searches the whole split array.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "標定図";
                newRowCHIKEI1["FileName"] = "CS*F4";
                newRowCHIKEI1["Ext"] = "DM;PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "撮影記録";
                newRowCHIKEI1["FileName"] = "CS*H1";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // The three G3 rows and the three G4 rows below differ only in how the bracketed
                // part of the name is written, so each spelling reaches the same pattern.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "精度管理表撮影コース別";
                newRowCHIKEI1["FileName"] = "CS*G3";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "精度管理表(撮影コース別)";
                newRowCHIKEI1["FileName"] = "CS*G3";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "精度管理表（撮影コース別）";
                newRowCHIKEI1["FileName"] = "CS*G3";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "精度管理表撮影ロール別";
                newRowCHIKEI1["FileName"] = "CS*G4";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "精度管理表(撮影ロール別)";
                newRowCHIKEI1["FileName"] = "CS*G4";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "精度管理表（撮影ロール別）";
                newRowCHIKEI1["FileName"] = "CS*G4";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "刺針点一覧図";
                newRowCHIKEI1["FileName"] = "CS*F5";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "SATU_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CS*G5";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // KUSAN_ rules use file prefix "CK", and most of them accept only "TXT".
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "KUSAN_*";
                newRowCHIKEI1["Name"] = "空中三角測量成果表";
                newRowCHIKEI1["FileName"] = "CK*E1";
                newRowCHIKEI1["Ext"] = "TXT";
                dt.Rows.Add(newRowCHIKEI1);
                // With "*" in the list, any extension passes here, e.g. "CKAF1001.TIF".
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "KUSAN_*";
                newRowCHIKEI1["Name"] = "空中三角測量実施一覧図";
                newRowCHIKEI1["FileName"] = "CK*F1";
                newRowCHIKEI1["Ext"] = "PDF;*";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "KUSAN_*";
                newRowCHIKEI1["Name"] = "基準点残差表";
                newRowCHIKEI1["FileName"] = "CK*E2";
                newRowCHIKEI1["Ext"] = "TXT";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "KUSAN_*";
                newRowCHIKEI1["Name"] = "座標測定簿";
                newRowCHIKEI1["FileName"] = "CK*E3";
                newRowCHIKEI1["Ext"] = "TXT";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "KUSAN_*";
                newRowCHIKEI1["Name"] = "計算簿";
                newRowCHIKEI1["FileName"] = "CK*E4";
                newRowCHIKEI1["Ext"] = "TXT";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "KUSAN_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CK*G1";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // ZUKA_ rules use file prefix "CZ"; most of them are 精度管理表 with different G codes,
                // next to one 標定記録簿 rule, CZ*D1.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUKA_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CZ*G1";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUKA_*";
                newRowCHIKEI1["Name"] = "標定記録簿";
                newRowCHIKEI1["FileName"] = "CZ*D1";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUKA_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CZ*G2";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUKA_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CZ*G3";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUKA_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CZ*G4";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUKA_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CZ*G5";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUKA_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CZ*G6";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUKA_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CZ*G7";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // This HETS_ row sits among the ZUKA_ rows; position does not matter, since each
                // row is judged on its own and the scan stops only on success.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "HETS_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CH*G3";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // The code part is compared as two characters, not as a number: "CZ*GA" wants "GA"
                // at positions 3 and 4, e.g. "CZAGA001.PDF".
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUKA_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CZ*GA";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // This second set of DATA rows uses prefix "CZ" under the same names as the CH*B
                // rows above, so "DMデータファイル" in CHIKEI/DATA can reach CH, CZ or CM rules.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "DMデータファイル";
                newRowCHIKEI1["FileName"] = "CZ*B1";
                newRowCHIKEI1["Ext"] = "DM;P21;SFC;DWG;DXF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "DMデータインデックスファイル";
                newRowCHIKEI1["FileName"] = "CZ*B2";
                newRowCHIKEI1["Ext"] = "DMI";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "DMデータファイル説明書";
                newRowCHIKEI1["FileName"] = "CZ*B3";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUKA_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CZ*G8";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUKA_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CZ*G9";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // ZUHEN_ has a single rule, CU*G1.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ZUHEN_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CU*G1";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // The CM DM file accepts only "DM", while the CH and CZ ones accept DM, P21, SFC,
                // DWG or DXF. Trace with strName "DMデータファイル" and "": "CMAB1001.DXF" fails the CH
                // and CZ rows at the prefix test and this row at the extension test, so the scan
                // finds no rule and the shape check after the loop decides.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "DMデータファイル";
                newRowCHIKEI1["FileName"] = "CM*B1";
                newRowCHIKEI1["Ext"] = "DM";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "DMデータインデックスファイル";
                newRowCHIKEI1["FileName"] = "CM*B2";
                newRowCHIKEI1["Ext"] = "DMI";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "DMデータファイル説明書";
                newRowCHIKEI1["FileName"] = "CM*B3";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // MPDG_ has one rule, CM*G1, sharing the CM prefix with the DATA rows above.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "MPDG_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CM*G1";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // The CD DATA rules differ by code and extension: B3 with DM, B1 with TIF and B2
                // with TXT.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "数値地形モデル";
                newRowCHIKEI1["FileName"] = "CD*B3";
                newRowCHIKEI1["Ext"] = "DM";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "ディジタルオルソデータファイル";
                newRowCHIKEI1["FileName"] = "CD*B1";
                newRowCHIKEI1["Ext"] = "TIF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "位置情報ファイル";
                newRowCHIKEI1["FileName"] = "CD*B2";
                newRowCHIKEI1["Ext"] = "TXT";
                dt.Rows.Add(newRowCHIKEI1);
                // ORTH_ has one rule, CD*G1.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "ORTH_*";
                newRowCHIKEI1["Name"] = "精度管理表";
                newRowCHIKEI1["FileName"] = "CD*G1";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // The pattern "CO*" has only three characters, so the code and serial tests are
                // skipped: with an empty sub-class name any 8-character base beginning "COA"
                // passes, e.g. "COAXYZ12.PDF", and Ext "*" allows any extension.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "DATA";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "測量成果類";
                newRowCHIKEI1["FileName"] = "CO*";
                newRowCHIKEI1["Ext"] = "*";
                dt.Rows.Add(newRowCHIKEI1);
                // Under WORK the same "CO*" pattern is tied to "OCHK_*", so the third character
                // follows the folder: in "OCHK_B", "COB12345.PDF" passes.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "WORK";
                newRowCHIKEI1["SubSubFolder"] = "OCHK_*";
                newRowCHIKEI1["Name"] = "測量記録類";
                newRowCHIKEI1["FileName"] = "CO*";
                newRowCHIKEI1["Ext"] = "*";
                dt.Rows.Add(newRowCHIKEI1);
                // CHIKEI OTHRS patterns start with "ZO", not with a CHIKEI sub-class prefix, and
                // the literal "T" fixes the third character.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "OTHRS";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "測量機器検定証明書";
                newRowCHIKEI1["FileName"] = "ZOTJ1";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "OTHRS";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "ファイル説明書";
                newRowCHIKEI1["FileName"] = "ZOTJ2";
                newRowCHIKEI1["Ext"] = "PDF";
                dt.Rows.Add(newRowCHIKEI1);
                // CHIKEI wildcard row: any CHIKEI/OTHRS file that reaches it is accepted.
                newRowCHIKEI1 = dt.NewRow();
                newRowCHIKEI1["Folder"] = "CHIKEI";
                newRowCHIKEI1["SubFolder"] = "OTHRS";
                newRowCHIKEI1["SubSubFolder"] = "";
                newRowCHIKEI1["Name"] = "*";
                newRowCHIKEI1["FileName"] = "*";
                newRowCHIKEI1["Ext"] = "*";
                dt.Rows.Add(newRowCHIKEI1);

                // 路線
                DataRow newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RCYUSN_*";
                newRowROSEN1["Name"] = "線形地形図";
                newRowROSEN1["FileName"] = "RC*B2";
                // As with "PDF;DM;*", the "*" makes this rule accept any extension, e.g.
                // "RCAB2001.DWG".
                newRowROSEN1["Ext"] = "DM;*";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RCYUSN_*";
                newRowROSEN1["Name"] = "計算簿";
                newRowROSEN1["FileName"] = "RC*E4";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RCYUSN_*";
                newRowROSEN1["Name"] = "計算簿数値データ";
                newRowROSEN1["FileName"] = "RC*E5";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RCYUSN_*";
                newRowROSEN1["Name"] = "計算簿(数値データ)";
                newRowROSEN1["FileName"] = "RC*E5";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RCYUSN_*";
                newRowROSEN1["Name"] = "計算簿（数値データ）";
                newRowROSEN1["FileName"] = "RC*E5";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RCYUSN_*";
                newRowROSEN1["Name"] = "精度管理表";
                newRowROSEN1["FileName"] = "RC*G3";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RZYUO_*";
                newRowROSEN1["Name"] = "成果表";
                newRowROSEN1["FileName"] = "RZ*A3";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RZYUO_*";
                newRowROSEN1["Name"] = "成果表数値データ";
                newRowROSEN1["FileName"] = "RZ*A4";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RZYUO_*";
                newRowROSEN1["Name"] = "成果表(数値データ)";
                newRowROSEN1["FileName"] = "RZ*A4";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RZYUO_*";
                newRowROSEN1["Name"] = "成果表（数値データ）";
                newRowROSEN1["FileName"] = "RZ*A4";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RZYUO_*";
                newRowROSEN1["Name"] = "縦断図";
                newRowROSEN1["FileName"] = "RZ*B1";
                newRowROSEN1["Ext"] = "*";
                dt.Rows.Add(newRowROSEN1);
                // 観測手簿 has two RZYUO_ rules, RZ*D2 here and RZ*D3 further down; "RZAD3001.PDF"
                // fails this row at the code test and passes the later one.
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RZYUO_*";
                newRowROSEN1["Name"] = "観測手簿";
                newRowROSEN1["FileName"] = "RZ*D2";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RZYUO_*";
                newRowROSEN1["Name"] = "精度管理表";
                newRowROSEN1["FileName"] = "RZ*G2";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RZYUO_*";
                newRowROSEN1["Name"] = "横断図";
                newRowROSEN1["FileName"] = "RZ*B2";
                newRowROSEN1["Ext"] = "*";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RZYUO_*";
                newRowROSEN1["Name"] = "観測手簿";
                newRowROSEN1["FileName"] = "RZ*D3";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RZYUO_*";
                newRowROSEN1["Name"] = "精度管理表";
                newRowROSEN1["FileName"] = "RZ*G3";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                // RSYOS_ rules use prefix "RS": 成果表 A1 as PDF, its numeric data A2 as TXT under
                // three name spellings, and drawings under B1 and B2 with any extension.
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RSYOS_*";
                newRowROSEN1["Name"] = "成果表";
                newRowROSEN1["FileName"] = "RS*A1";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RSYOS_*";
                newRowROSEN1["Name"] = "成果表数値データ";
                newRowROSEN1["FileName"] = "RS*A2";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RSYOS_*";
                newRowROSEN1["Name"] = "成果表(数値データ)";
                newRowROSEN1["FileName"] = "RS*A2";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RSYOS_*";
                newRowROSEN1["Name"] = "成果表（数値データ）";
                newRowROSEN1["FileName"] = "RS*A2";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RSYOS_*";
                newRowROSEN1["Name"] = "詳細平面図";
                newRowROSEN1["FileName"] = "RS*B1";
                newRowROSEN1["Ext"] = "*";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RSYOS_*";
                newRowROSEN1["Name"] = "縦断図";
                newRowROSEN1["FileName"] = "RS*B2";
                newRowROSEN1["Ext"] = "*";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RSYOS_*";
                newRowROSEN1["Name"] = "横断図";
                newRowROSEN1["FileName"] = "RS*B2";
                newRowROSEN1["Ext"] = "*";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RSYOS_*";
                newRowROSEN1["Name"] = "観測手簿";
                newRowROSEN1["FileName"] = "RS*D1";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RSYOS_*";
                newRowROSEN1["Name"] = "精度管理表";
                newRowROSEN1["FileName"] = "RS*G1";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                // RHABA_ rules use prefix "RH"; 杭打図 accepts any extension through "DM;*".
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "DATA";
                newRowROSEN1["SubSubFolder"] = "RHABA_*";
                newRowROSEN1["Name"] = "杭打図";
                newRowROSEN1["FileName"] = "RH*B1";
                newRowROSEN1["Ext"] = "DM;*";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RHABA_*";
                newRowROSEN1["Name"] = "計算簿";
                newRowROSEN1["FileName"] = "RH*E1";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RHABA_*";
                newRowROSEN1["Name"] = "計算簿数値データ";
                newRowROSEN1["FileName"] = "RH*E2";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RHABA_*";
                newRowROSEN1["Name"] = "計算簿(数値データ)";
                newRowROSEN1["FileName"] = "RH*E2";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RHABA_*";
                newRowROSEN1["Name"] = "計算簿（数値データ）";
                newRowROSEN1["FileName"] = "RH*E2";
                newRowROSEN1["Ext"] = "TXT";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "WORK";
                newRowROSEN1["SubSubFolder"] = "RHABA_*";
                newRowROSEN1["Name"] = "精度管理表";
                newRowROSEN1["FileName"] = "RH*G1";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                // ROSEN OTHRS patterns start with "RO" and fix the third character as "T".
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "OTHRS";
                newRowROSEN1["SubSubFolder"] = "";
                newRowROSEN1["Name"] = "測量機器検定証明書";
                newRowROSEN1["FileName"] = "ROTJ1";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "OTHRS";
                newRowROSEN1["SubSubFolder"] = "";
                newRowROSEN1["Name"] = "点検測量簿";
                newRowROSEN1["FileName"] = "ROTJ2";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "OTHRS";
                newRowROSEN1["SubSubFolder"] = "";
                newRowROSEN1["Name"] = "ファイル説明書";
                newRowROSEN1["FileName"] = "ROTJ3";
                newRowROSEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowROSEN1);
                // ROSEN wildcard row: any ROSEN/OTHRS file that reaches it is accepted.
                newRowROSEN1 = dt.NewRow();
                newRowROSEN1["Folder"] = "ROSEN";
                newRowROSEN1["SubFolder"] = "OTHRS";
                newRowROSEN1["SubSubFolder"] = "";
                newRowROSEN1["Name"] = "*";
                newRowROSEN1["FileName"] = "*";
                newRowROSEN1["Ext"] = "*";
                dt.Rows.Add(newRowROSEN1);

                // 河川
                DataRow newRowKASEN1 = dt.NewRow();
                newRowKASEN1["Folder"] = "KASEN";
                newRowKASEN1["SubFolder"] = "DATA";
                newRowKASEN1["SubSubFolder"] = "WSINS_*";
                newRowKASEN1["Name"] = "横断図";
                newRowKASEN1["FileName"] = "WS*B1";
                newRowKASEN1["Ext"] = "*";
                dt.Rows.Add(newRowKASEN1);
                newRowKASEN1 = dt.NewRow();
                newRowKASEN1["Folder"] = "KASEN";
                newRowKASEN1["SubFolder"] = "WORK";
                newRowKASEN1["SubSubFolder"] = "WSINS_*";
                newRowKASEN1["Name"] = "観測手簿";
                newRowKASEN1["FileName"] = "WS*D1";
                newRowKASEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKASEN1);
                newRowKASEN1 = dt.NewRow();
                newRowKASEN1["Folder"] = "KASEN";
                newRowKASEN1["SubFolder"] = "DATA";
                newRowKASEN1["SubSubFolder"] = "WSINS_*";
                newRowKASEN1["Name"] = "縦断図";
                newRowKASEN1["FileName"] = "WS*B2";
                newRowKASEN1["Ext"] = "*";
                dt.Rows.Add(newRowKASEN1);
                newRowKASEN1 = dt.NewRow();
                newRowKASEN1["Folder"] = "KASEN";
                newRowKASEN1["SubFolder"] = "OTHRS";
                newRowKASEN1["SubSubFolder"] = "";
                newRowKASEN1["Name"] = "測量機器検定証明書";
                newRowKASEN1["FileName"] = "WOTJ1";
                newRowKASEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKASEN1);
                newRowKASEN1 = dt.NewRow();
                newRowKASEN1["Folder"] = "KASEN";
                newRowKASEN1["SubFolder"] = "OTHRS";
                newRowKASEN1["SubSubFolder"] = "";
                newRowKASEN1["Name"] = "点検測量簿";
                newRowKASEN1["FileName"] = "WOTJ2";
                newRowKASEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKASEN1);
                newRowKASEN1 = dt.NewRow();
                newRowKASEN1["Folder"] = "KASEN";
                newRowKASEN1["SubFolder"] = "OTHRS";
                newRowKASEN1["SubSubFolder"] = "";
                newRowKASEN1["Name"] = "ファイル説明書";
                newRowKASEN1["FileName"] = "WOTJ3";
                newRowKASEN1["Ext"] = "PDF";
                dt.Rows.Add(newRowKASEN1);
                // KASEN wildcard row: any KASEN/OTHRS file that reaches it is accepted.
                newRowKASEN1 = dt.NewRow();
                newRowKASEN1["Folder"] = "KASEN";
                newRowKASEN1["SubFolder"] = "OTHRS";
                newRowKASEN1["SubSubFolder"] = "";
                newRowKASEN1["Name"] = "*";
                newRowKASEN1["FileName"] = "*";
                newRowKASEN1["Ext"] = "*";
                dt.Rows.Add(newRowKASEN1);

                // 用地
                DataRow newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "WORK";
                newRowYOUCHI1["SubSubFolder"] = "YSIRYO_*";
                newRowYOUCHI1["Name"] = "実地調査表";
                newRowYOUCHI1["FileName"] = "YS*H1";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "WORK";
                newRowYOUCHI1["SubSubFolder"] = "YSIRYO_*";
                newRowYOUCHI1["Name"] = "土地所有者別土地一覧表";
                newRowYOUCHI1["FileName"] = "YS*H2";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "WORK";
                newRowYOUCHI1["SubSubFolder"] = "YKYOK_*";
                newRowYOUCHI1["Name"] = "立会証明書";
                newRowYOUCHI1["FileName"] = "YK*H1";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                // YKYOS_ holds more YOUCHI rules than any other sub-class, all with prefix "YY";
                // its DATA rules pair a PDF table (A1, A3, A7) with TXT numeric data (A2, A4, A8),
                // each data rule under three name spellings.
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "境界点成果表";
                newRowYOUCHI1["FileName"] = "YY*A1";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "境界点成果表数値データ";
                newRowYOUCHI1["FileName"] = "YY*A2";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "境界点成果表(数値データ)";
                newRowYOUCHI1["FileName"] = "YY*A2";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "境界点成果表（数値データ）";
                newRowYOUCHI1["FileName"] = "YY*A2";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                // 観測手簿 under YKYOS_ has two rules, YY*D1 here and YY*D3 further down, and either
                // code passes.
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "WORK";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "観測手簿";
                newRowYOUCHI1["FileName"] = "YY*D1";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "補助多角点成果表";
                newRowYOUCHI1["FileName"] = "YY*A3";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "補助多角点成果表数値データ";
                newRowYOUCHI1["FileName"] = "YY*A4";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "補助多角点成果表(数値データ)";
                newRowYOUCHI1["FileName"] = "YY*A4";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "補助多角点成果表（数値データ）";
                newRowYOUCHI1["FileName"] = "YY*A4";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "WORK";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "観測手簿";
                newRowYOUCHI1["FileName"] = "YY*D3";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "用地幅杭点成果表";
                newRowYOUCHI1["FileName"] = "YY*A7";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "用地幅杭点成果表数値データ";
                newRowYOUCHI1["FileName"] = "YY*A8";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "用地幅杭点成果表(数値データ)";
                newRowYOUCHI1["FileName"] = "YY*A8";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YKYOS_*";
                newRowYOUCHI1["Name"] = "用地幅杭点成果表（数値データ）";
                newRowYOUCHI1["FileName"] = "YY*A8";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "WORK";
                newRowYOUCHI1["SubSubFolder"] = "YTENKN_*";
                newRowYOUCHI1["Name"] = "精度管理表";
                newRowYOUCHI1["FileName"] = "YT*G1";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                // YMENSK_ rules use prefix "YM": the PDF at A1 and its TXT data at A2.
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YMENSK_*";
                newRowYOUCHI1["Name"] = "計算書及び点検計算書";
                newRowYOUCHI1["FileName"] = "YM*A1";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YMENSK_*";
                newRowYOUCHI1["Name"] = "計算書及び点検計算書数値データ";
                newRowYOUCHI1["FileName"] = "YM*A2";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YMENSK_*";
                newRowYOUCHI1["Name"] = "計算書及び点検計算書(数値データ)";
                newRowYOUCHI1["FileName"] = "YM*A2";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YMENSK_*";
                newRowYOUCHI1["Name"] = "計算書及び点検計算書（数値データ）";
                newRowYOUCHI1["FileName"] = "YM*A2";
                newRowYOUCHI1["Ext"] = "TXT";
                dt.Rows.Add(newRowYOUCHI1);
                // With "*" in "TXT;DM;*", 用地実測データ accepts any extension.
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "DATA";
                newRowYOUCHI1["SubSubFolder"] = "YZISKZ_*";
                newRowYOUCHI1["Name"] = "用地実測データ";
                newRowYOUCHI1["FileName"] = "YZ*B1";
                newRowYOUCHI1["Ext"] = "TXT;DM;*";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "WORK";
                newRowYOUCHI1["SubSubFolder"] = "YZISKZ_*";
                newRowYOUCHI1["Name"] = "精度管理表";
                newRowYOUCHI1["FileName"] = "YZ*G1";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                // YOUCHI OTHRS patterns start with "YO" and fix the third character as "T".
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "OTHRS";
                newRowYOUCHI1["SubSubFolder"] = "";
                newRowYOUCHI1["Name"] = "測量機器検定証明書";
                newRowYOUCHI1["FileName"] = "YOTJ1";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "OTHRS";
                newRowYOUCHI1["SubSubFolder"] = "";
                newRowYOUCHI1["Name"] = "点検測量簿";
                newRowYOUCHI1["FileName"] = "YOTJ2";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "OTHRS";
                newRowYOUCHI1["SubSubFolder"] = "";
                newRowYOUCHI1["Name"] = "ファイル説明書";
                newRowYOUCHI1["FileName"] = "YOTJ3";
                newRowYOUCHI1["Ext"] = "PDF";
                dt.Rows.Add(newRowYOUCHI1);
                newRowYOUCHI1 = dt.NewRow();
                newRowYOUCHI1["Folder"] = "YOUCHI";
                newRowYOUCHI1["SubFolder"] = "OTHRS";
                newRowYOUCHI1["SubSubFolder"] = "";
                newRowYOUCHI1["Name"] = "*";
                newRowYOUCHI1["FileName"] = "*";
                newRowYOUCHI1["Ext"] = "*";
                dt.Rows.Add(newRowYOUCHI1);

                // Rows are tried in the order they were added. Inside the loop the only exit
                // returns "sncrOK" and every failed test continues with the next row, so for a
                // file that fits several rows, whichever comes first gives the same answer.
                foreach (DataRow dr in dt.Rows)
                {
                    // string.Compare without options is case-sensitive, so "kiten" selects no
                    // KITEN row and the call ends in the shape check after the loop.
                    if (string.Compare(Convert.ToString(dr["Folder"]), strFolder) == 0)
                    {
                        if (string.Compare(Convert.ToString(dr["SubFolder"]), strSubFolder) == 0)
                        {
                            // With an empty strSubSubFolder only rows whose SubSubFolder is also
                            // empty stay candidates: under KITEN/DATA every row has "KTN_*" (5
                            // characters, not 0) and all are skipped, while rows such as the
                            // CHIKEI/DATA rules remain.
                            if (string.IsNullOrEmpty(strSubSubFolder))
                            {
                                if (Convert.ToString(dr["SubSubFolder"]).Length != strSubSubFolder.Length)
                                {
                                    continue;
                                }
                            }
                            // Rows with an empty SubSubFolder skip this test, so they fit any
                            // sub-class name.
                            if (dr["SubSubFolder"] != null && Convert.ToString(dr["SubSubFolder"]).Length > 0)
                            {
                                // One last character is dropped from both sides before comparing:
                                // "KTN_*" and "KTN_B" both become "KTN_" and fit, while "KTN_BB"
                                // becomes "KTN_B" and does not. The length test above means
                                // strSubSubFolder is not empty here, so Substring(0, Length - 1)
                                // never gets a negative length.
                                if (string.Compare(Convert.ToString(dr["SubSubFolder"]).Substring(0, Convert.ToString(dr["SubSubFolder"]).Length - 1), strSubSubFolder.Substring(0, strSubSubFolder.Length - 1)) != 0)
                                {
                                    continue;
                                }
                            }

                            // A Name of "*" accepts the file without looking at its name or
                            // extension; every such row is an OTHRS row with an empty
                            // SubSubFolder.
                            if ("*".Equals(Convert.ToString(dr["Name"])))
                            {
                                ret = "sncrOK";
                                return ret;
                            }
                            else if (string.Compare(Convert.ToString(dr["Name"]), strName) == 0)
                            {
                                // From here on the row's Name equals strName. The extension keeps
                                // its dot and is upper-cased with the ja-JP culture, so ".pdf"
                                // becomes ".PDF"; a name with no dot gives "".
                                strFileExt = Path.GetExtension(strFileName).ToUpper(new CultureInfo("ja-JP", false));//ファイルの拡張子を大文字に
                                // Drop the dot: ".PDF" becomes "PDF", the form the Ext lists use.
                                if (!string.IsNullOrEmpty(strFileExt) && strFileExt.Length > 1)
                                    strFileExt = strFileExt.Substring(1);
                                string strExtList = Convert.ToString(dr["Ext"]).Replace(";", @"\r\n");
                                // A "*" anywhere in Ext turns the extension test off; otherwise
                                // the extension must equal one of the ";"-separated entries.
                                if (strExtList.IndexOf("*") < 0)
                                {
                                    // Array.IndexOf uses exact string equality, so "PDF" in
                                    // "PDF;TXT" passes and "PDFX" does not; an empty extension
                                    // never fits a list without "*".
                                    if (Array.IndexOf(Convert.ToString(dr["Ext"]).Split(';'), strFileExt) < 0)
                                    {
                                        continue;
                                    }
                                }
                                // The base name, the file name minus its extension and dot, must
                                // be exactly 8 characters: "KJBA1001.PDF" gives 12 − 4 = 8. The
                                // Substring calls below read positions 0 to 7 of that base.
                                if (!string.IsNullOrEmpty(strFileName) && strFileName.Length - Path.GetExtension(strFileName).Length != 8)
                                {
                                    continue;
                                }
                                // The first two characters must equal the pattern's prefix
                                // exactly, e.g. "KJ" for "KJ*A1"; this comparison is
                                // case-sensitive.
                                if (string.Compare(strFileName.Substring(0, 2), Convert.ToString(dr["FileName"]).Substring(0, 2)) != 0)
                                {
                                    continue;
                                }
                                string strChk;
                                // The expected third character defaults to the last character of
                                // the sub-class folder ("KTN_B" gives "B"), or to "A" when no
                                // sub-class name is given.
                                if (strSubSubFolder.Length == 0)
                                {
                                    strChk = "A";
                                }
                                else
                                {
                                    strChk = strSubSubFolder.Substring(strSubSubFolder.Length - 1, 1);
                                }
                                // A literal third character in the pattern overrides that, e.g.
                                // "T" from "KOTJ1", so such files ignore the folder's last
                                // character.
                                if (!"*".Equals(Convert.ToString(dr["FileName"]).Substring(2, 1)))
                                {
                                    strChk = Convert.ToString(dr["FileName"]).Substring(2, 1);
                                }
                                // Compare the file's third character: "KJBA1001" under "KTN_B"
                                // passes, "KJCA1001" does not.
                                if (string.Compare(strFileName.Substring(2, 1), strChk) != 0)
                                {
                                    continue;
                                }
                                // Only patterns longer than four characters carry the
                                // two-character code at positions 3 and 4; "CO*" (three
                                // characters) skips the code and serial tests.
                                if (Convert.ToString(dr["FileName"]).Length > 4 && !string.IsNullOrEmpty(Convert.ToString(dr["FileName"]).Substring(3, 2)))
                                {
                                    // Code match: "KJBA1001" against "KJ*A1" compares "A1" with
                                    // "A1".
                                    if (string.Compare(strFileName.Substring(3, 2), Convert.ToString(dr["FileName"]).Substring(3, 2)) != 0)
                                    {
                                        continue;
                                    }
                                    // Positions 5 to 7 are the serial part; each of the three must
                                    // pass StringUtil.IsDigit.
                                    if (!StringUtil.IsDigit(strFileName.Substring(5, 1)))
                                    {
                                        continue;
                                    }
                                    if (!StringUtil.IsDigit(strFileName.Substring(6, 1)))
                                    {
                                        continue;
                                    }
                                    if (!StringUtil.IsDigit(strFileName.Substring(7, 1)))
                                    {
                                        continue;
                                    }
                                    // Serial "000" is refused, so "KJBA1000.PDF" moves on to the
                                    // next row while "KJBA1001.PDF" is accepted.
                                    if ("000".Equals(strFileName.Substring(5, 3)))
                                    {
                                        continue;
                                    }
                                }
                                // Every test for this row passed.
                                ret = "sncrOK";
                                return ret;
                            }
                        }
                    }
                }

                //1つも条件に合致しなかった場合
                if (!string.IsNullOrEmpty(strFileName) && strFileName.Length - Path.GetExtension(strFileName).Length != 8)
                {
                    // No row fitted. A non-empty name whose base is not 8 characters is an error
                    // outright, e.g. "ABC.PDF" gives 7 − 4 = 3.
                    ret = "sncrError";
                }
                else
                {
                    // Otherwise the name gets only a shape check: each of the first eight
                    // characters must pass StringUtil.IsHalfAlphaLDigits.
                    for (int i = 0; i < 8; i++)
                    {
                        if (!StringUtil.IsHalfAlphaLDigits(strFileName.Substring(i, 1)))
                        {
                            ret = "sncrError";
                            return ret;
                        }
                    }
                    // Fewer than 10 characters means nothing follows the eighth, so "ABCDEFGH"
                    // stops here as an error.
                    if (strFileName.Length < 10)
                    {
                        ret = "sncrError";
                        return ret;
                    }
                    // The ninth character must be the dot that starts the extension.
                    if (!".".Equals(strFileName.Substring(8, 1)))
                    {
                        ret = "sncrError";
                        return ret;
                    }

                    // Every extension character must also pass IsHalfAlphaLDigits; its length is
                    // not limited, so ".JPEG" is judged the same way as ".PDF".
                    strFileExt = Path.GetExtension(strFileName).Substring(1);
                    for (int i = 0; i < strFileExt.Length; i++)
                    {
                        if (!StringUtil.IsHalfAlphaLDigits(strFileExt.Substring(i, 1)))
                        {
                            ret = "sncrError";
                            return ret;
                        }
                    }
                    // A name of the right shape that fits no rule ends here, e.g. "KJBA1001.PDF"
                    // passed for KITEN/WORK with strName "成果表", which has a rule only under DATA;
                    // it is reported as "sncrWarn" rather than "sncrError".
                    ret = "sncrWarn";
                }

                // Only the two paths that reach this point, "sncrError" for a wrong base length
                // and "sncrWarn", write the END entry.
                logger.Info("END");
                return ret;
            }
            catch (Exception ex)
            {
                // The error is logged with every argument; strFileFormat appears only here, since
                // the checks above read the extension from strFileName.
                logger.Error("フォルダ名が測量成果細区分の形式になっているかチェックする処理でエラーが発生しました。" + ex);
                logger.Error("測量区分フォルダ名（KITEN, etc)：" + strFolder);
                logger.Error("測量成果区分フォルダ名(WORK, DATA, OTHRS)：" + strSubFolder);
                logger.Error("測量細区分フォルダ名(KTN_A, etc)：" + strSubSubFolder);
                logger.Error("測量成果名称(観測手簿、精度管理表, etc)：" + strName);
                logger.Error("測量ファイル形式(PDF, TXT, ETC)：" + strFileFormat);
                logger.Error("測量成果ファイル名 XXXYYnnn.XXX：" + strFileName);
                // throw; rethrows the same exception with its original stack trace, so a caller
                // gets no result string on failure.
                throw;
            }
            finally
            {
                // Disposing here covers the early returns and the rethrow as well as the normal
                // path.
                dt.Dispose();
            }
        }
        #endregion
    }
}
