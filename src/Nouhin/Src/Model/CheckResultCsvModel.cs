/*
 * Builds the check result CSV report from shared static state in BaseProperty: the config version,
 * template data and the error and warning lists of errorXmlProperty. CsvOutput assembles every
 * line in memory first and then writes them all through one StreamWriter, so those properties must
 * be filled before it is called. As a side effect it renumbers the No field of each error and
 * warning item. Any failure is logged together with the target path and then rethrown.
 */
using log4net;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Prop.Check;
using Nouhin.Src.Prop.Config;
using Nouhin.Src.Prop;
using System;
using System.Collections.Generic;
using System.Text;

namespace Nouhin.Src.Model
{
    /// <summary>
    /// チェック結果のCSV出力に関するModelクラス
    /// </summary>
    public class CheckResultCsvModel
    {
        /// <summary>デバッグログ用のロガー。</summary>
        internal ILog logger = LogManager.GetLogger(Constant.DebugLog);

        public CheckResultCsvModel()
        {
        }

        /// <summary>
        /// CSVファイルを出力する。
        /// </summary>
        public void CsvOutput(string csvPath)
        {

            logger.Info("START");
            try
            {
                System.Text.Encoding encode = System.Text.Encoding.GetEncoding(Constant.CharacterCodeShiftJis);

                // The read-only flag is cleared on an existing file because the writer below opens
                // it for overwriting, which fails on a read-only file; the bitwise mask keeps
                // every other attribute as it was.
                if (System.IO.File.Exists(csvPath))
                {
                    System.IO.FileAttributes fileAttributes = System.IO.File.GetAttributes(csvPath);
                    fileAttributes &= ~System.IO.FileAttributes.ReadOnly;
                    System.IO.File.SetAttributes(csvPath, fileAttributes);
                }
                // Append is false, so any existing content is replaced rather than extended.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(csvPath, false, encode))
                {
                    List<string> csvData = new List<string>();

                    csvData.Add(",,チェックシステム情報");
                    csvData.Add(",,バージョン," + BaseProperty.configProperty.Version);
                    csvData.Add(",,登録証発効日," + BaseProperty.templateProperty.Start);
                    // The validity period row puts Start and End in two separate columns.
                    csvData.Add(",,登録証発有効期間," + BaseProperty.templateProperty.Start + "," + BaseProperty.templateProperty.End);

                    csvData.Add(",,適用要領と成果品指定");
                    // Guideline section rows are written only for TypeA; each optional section row
                    // appears only when its Nohin flag equals NouhinbutsuPathRequired.
                    if (Constant.TypeA.Equals(BaseProperty.templateProperty.SeikahinType))
                    {
                        csvData.Add(",,調査等業務の電子納品要領 [ 共通編 ]");
                        if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinDrawing))
                        {
                            csvData.Add(",,調査等業務の電子納品要領 [ 図面作成編 ]");
                        }
                        if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinBoring))
                        {
                            csvData.Add(",,調査等業務の電子納品要領 [ 土質地質調査編 ]");
                        }
                        if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinSurvey))
                        {
                            csvData.Add(",,調査等業務の電子納品要領 [ 測量編 ]");
                        }
                    }

                    csvData.Add(",," + BaseProperty.templateProperty.GyomuKenmei);

                    int errorCount = BaseProperty.errorXmlProperty.ErrorInfoList.Count;
                    int warningCount = BaseProperty.errorXmlProperty.WarrningInfoList.Count;
                    string type = "";
                    // Errors alone give the error label and warnings alone give the warning label;
                    // the else branch covers both nonzero and both zero. For example, 3 errors and
                    // 0 warnings gives "[異常項目]", while 0 and 0 gives the combined label.
                    if (errorCount != 0 && warningCount == 0)
                    {
                        type = "[異常項目]";
                    }
                    else if (errorCount == 0 && warningCount != 0)
                    {
                        type = "[警告項目]";
                    }
                    else
                    {
                        type = "[異常・警告項目]";
                    }

                    csvData.Add(",,,,[ファイル構成][XML構文][XML要素内容][PDFフォーマット]に関する" + type + "に該当するもの");
                    csvData.Add(",," + errorCount + "件 (全異常件数 " + errorCount + "件)");
                    csvData.Add(",," + warningCount + "件 (全警告件数 " + warningCount + "件)");
                    // The column header and detail rows are written only when there is at least
                    // one item, so an empty result has just the summary lines.
                    if (errorCount + warningCount > 0)
                    {
                        csvData.Add("No,CD,場所,判定レベル,エラーコード,種類,内容,対応方法");

                        // Numbering starts at 1 and is reset below for warnings, so 2 errors and 3
                        // warnings produce rows numbered 1, 2 and then 1, 2, 3.
                        int i = 1;

                        foreach (ErrorInfoProperty errorInfo in BaseProperty.errorXmlProperty.ErrorInfoList)
                        {
                            List<string> list = new List<string>();
                            // The number is written back into the shared item, so later readers of
                            // the list see this numbering.
                            errorInfo.No = i.ToString();
                            list.Add(errorInfo.No);
                            list.Add(errorInfo.Media);
                            // Wrapping in double quotes keeps commas inside the value within one
                            // CSV column.
                            list.Add("\"" + errorInfo.Basho + "\"");
                            list.Add(errorInfo.HanteiLevel);
                            list.Add("\"" + errorInfo.ErrorCode + "\"");
                            list.Add(errorInfo.Shurui);
                            // Embedded double quotes are doubled per CSV quoting, so a message a"b
                            // is written as "a""b".
                            list.Add("\"" + errorInfo.Shosai.Replace("\"", "\"\"") + "\"");
                            list.Add("\"" + errorInfo.ShosaiHelp + "\"");

                            String row = String.Join(",", list);
                            csvData.Add(row);

                            i++;
                        }
                        i = 1;

                        foreach (ErrorInfoProperty errorInfo in BaseProperty.errorXmlProperty.WarrningInfoList)
                        {
                            List<string> list = new List<string>();
                            errorInfo.No = i.ToString();
                            list.Add(errorInfo.No);
                            list.Add(errorInfo.Media);
                            list.Add("\"" + errorInfo.Basho + "\"");
                            list.Add(errorInfo.HanteiLevel);
                            list.Add("\"" + errorInfo.ErrorCode + "\"");
                            list.Add(errorInfo.Shurui);
                            list.Add("\"" + errorInfo.Shosai.Replace("\"", "\"\"") + "\"");
                            list.Add("\"" + errorInfo.ShosaiHelp + "\"");

                            String row = String.Join(",", list);
                            csvData.Add(row);

                            i++;
                        }
                    }


                    for (int j = 0; j < csvData.Count; j++)
                    {
                        writer.WriteLine(csvData[j]);
                    }
                    // Every row already ends with a line break, so this adds one more empty line
                    // at the end of the file.
                    writer.Write("\r\n");
                }

            }
            catch (Exception e)
            {
                logger.Error("CSV出力処理でエラーが発生しました。", e);
                logger.Error("CSV出力ファイルパス：" + csvPath);

                // A bare throw keeps the original stack trace for the caller, which must handle
                // the failure.
                throw;
            }

            logger.Info("END");
        }
    }
}
