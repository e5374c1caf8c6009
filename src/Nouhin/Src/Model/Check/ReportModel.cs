/*
 * Checks one medium's REPORT folder and its ORG subfolder, reporting problems through
 * ComUtil.ErrOutPut and ComUtil.OutPut instead of throwing. CheckReport first runs ReportFileCheck
 * on the folder's direct files and then ReportFolderCheck on its subfolders. ReportFileCheck
 * records every file name and looks for REPORT.XML and REP03.DTD. It calls ReportXmlCheck, which
 * runs ReportElementCheck, and then ReportTinvaridCheck, which counts PDF names by their 7th
 * character. The checks share static state: XmlUtil holds the loaded document and its messages,
 * and BaseProperty holds template settings and receives the REPORT.XML file lists. Each method
 * logs its context on an exception and rethrows.
 */
using log4net;
using Nouhin.Src.Prop;
using System;
using System.Globalization;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Common.Definitions;
using System.Linq;
using System.Text;
using System.IO;

namespace Nouhin.Src.Model.Check
{
    /// <summary>
    /// Each instance checks one REPORT folder; the path is fixed at construction and read by
    /// CheckReport, while the other public methods take their paths as arguments.
    /// </summary>
    public class ReportModel : BaseModel
    {
        #region フィールド

        /// <summary>
        /// Read only by CheckReport; the parameterless constructor leaves it empty.
        /// </summary>
        private string checkFolderPath = "";

        #endregion

        #region コンストラクタ

        public ReportModel()
        {
        }


        /// <summary>
        /// Stores the REPORT folder path that CheckReport passes to both folder-level checks.
        /// </summary>
        public ReportModel(string argFolderPath)
        {
            checkFolderPath = argFolderPath;
        }

        #endregion

        #region 成果物Reportチェック

        /// <summary>
        /// 成果物Reportチェック
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        public void CheckReport(int intMedNo)
        {
            //ログ出力開始 =================================
            logger.Info("START");

            // Direct files are checked before subfolders. An exception from either step is logged
            // here with the media number and rethrown, so the inner method's log and this one both
            // appear.
            try
            {
                // Reportフォルダ直下チェック
                ReportFileCheck(checkFolderPath, intMedNo);
                // Reportフォルダ配下（サブフォルダ部分）のチェック
                ReportFolderCheck(checkFolderPath, intMedNo);

            }
            catch (Exception e)
            {
                logger.Error("Reportフォルダチェックでエラーが発生しました。" + e);
                logger.Error("メディア番号：" + intMedNo);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            //ログ出力終了 =================================
            logger.Info("END");
        }


        #endregion

        #region Reportフォルダ直下ファイルチェック

        /// <summary>
        /// Reportフォルダ直下ファイルチェック
        /// </summary>
        /// <param name="reportPath">Report フォルダパス</param>
        /// <param name="intMedNo">メディア番号</param>
        public void ReportFileCheck(string reportPath, int intMedNo)
        {
            //ログ出力開始 =================================
            logger.Info("START");

            try
            {
                // ファイル名配列
                var fileNames = ComUtil.GetFile(reportPath);

                // A folder is treated as empty when GetFile returns no names or the first name is
                // blank after trimming.
                if (fileNames.Length == 0 || string.IsNullOrEmpty(fileNames[0].Trim()))
                {
                    // Returning here skips RecordFileName and ReportTinvaridCheck. An empty folder
                    // therefore records no names and never raises the required-category errors
                    // ZZ0-3215 to ZZ0-3217.
                    return;
                }

                // ファイル存在チェック
                for (var i = 0; i < fileNames.Length; i++)
                {
                    // REPORTXML存在チェック
                    if ("REPORT.XML".Equals(fileNames[i].ToUpper(new CultureInfo("ja-JP", false))))
                    {
                        // 必須ファイル出力情報のListに格納する
                        FileFolderExistsCheckUtil.Add(reportPath + "\\REPORT.XML", intMedNo, false);

                        // DTD+バージョン存在チェック
                        if (!File.Exists(reportPath + "\\REP03.DTD"))
                        {
                            // Reached when a name upper-cased with ja-JP culture equals REPORT.XML
                            // but REP03.DTD is not in the same folder, so report.xml also counts.
                            // The XML is then not validated. When the DTD exists, the else-if
                            // validates only if GetFirstMediaNum for REPORT.XML equals this media
                            // number. A medium with any other number skips ReportXmlCheck,
                            // although REPORT.XML is still registered and recorded.
                            var EcdCodeDTD = ComUtil.SetPathEcd14(1, "REPORT\\", "0");
                            // "REPORT\"直下に
                            // 「REP03.DTD」がありません。
                            ComUtil.ErrOutPut(intMedNo, "REPORT\\", EcdCodeDTD + "3033",
                                new string[] { "REP03.DTD" });
                        }
                        // 対象ファイルがメディア番号→「REPORT.XML」チェック
                        else if (FileFolderExistsCheckUtil.GetFirstMediaNum("REPORT.XML") == intMedNo)
                        {
                            // チェック対象ファイルREPORT.XMLのXMLファイルの正当性チェックを行う
                            ReportXmlCheck(reportPath, intMedNo);

                        }

                    }

                    // ファイル名の記録
                    CheckUtil.RecordFileName(intMedNo, "REPORT", fileNames[i]);

                }


                // REPORT フォルダ直下 PDFファイル名チェック
                ReportTinvaridCheck(intMedNo, fileNames, reportPath);

            }
            catch (Exception e)
            {
                // This overload passes the exception object to log4net instead of concatenating
                // it; rethrowing lets CheckReport log the failure again.
                logger.Error("REPORTフォルダ内ファイルチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + reportPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }
            //ログ出力終了 =================================
            logger.Info("END");
        }

        #endregion

        #region REPORT.XMLチェック

        /// <summary>
        /// REPORT.XMLチェック
        /// </summary>
        /// <param name="strReportPath">REPORTフォルダの相対パス</param>
        /// <param name="intMedNo">メディア番号</param>
        public void ReportXmlCheck(string strReportPath, int intMedNo)
        {
            //ログ出力開始 =================================
            logger.Info("START");

            // Order matters here. IsDtd validates against REP03.DTD, and ReportElementCheck then
            // loads XmlUtil.vntDoc. Only after that are the 報告書ファイル名 and 報告書オリジナルファイル名 lists read
            // from that shared document into the static BaseProperty.xmlFileProperty, together
            // with this media number.
            try
            {
                // XML構文チェック
                var blnRet = XmlUtil.IsDtd(strReportPath + "\\", "REPORT.XML", "REP03.DTD");

                // On a failed validation, a non-empty XmlUtil.strMsg is reported as an XML syntax
                // message. Otherwise an error code is built from the SetPathEcd14 prefix plus
                // XmlUtil.strECD5_8, with XmlUtil.arystrParam as the message parameters.
                if (!blnRet)
                {
                    string strECD5 = ComUtil.SetPathEcd14(Constant.SearchKindFile, "REPORT/REPORT.XML", "0");
                    if (!string.IsNullOrEmpty(XmlUtil.strMsg))
                    {
                        ComUtil.OutPut(intMedNo, "REPORT/REPORT.XML", "XML構文", XmlUtil.strMsg, "\u3000", Constant.MsgErrXmlPS, 2);
                    }
                    else
                    {
                        ComUtil.ErrOutPut(intMedNo, "REPORT/REPORT.XML", strECD5 + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                    }

                    // Returning skips the element check and leaves BaseProperty.xmlFileProperty
                    // without this medium's REPORT.XML values.
                    return;
                }

                // REPORT.XMLの各要素のチェック
                ReportElementCheck(strReportPath + "\\REPORT.XML", intMedNo);
                // 静的プロパティにある仕様を渡す
                BaseProperty.xmlFileProperty.ReportXmlMedNo = intMedNo;
                // 報告書ファイル名
                BaseProperty.xmlFileProperty.AryRepFileName = XmlUtil.GetElement(XmlUtil.vntDoc, "報告書ファイル名");
                // 報告書オリジナルファイル名
                BaseProperty.xmlFileProperty.AryReportOrgFileName = XmlUtil.GetElement(XmlUtil.vntDoc, "報告書オリジナルファイル名");

            }
            catch (Exception e)
            {
                logger.Error("REPORT.XMLチェックでエラーが発生しました。" + e);
                logger.Error("チェック対象フォルダパス：" + strReportPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }
            //ログ出力終了 =================================
            logger.Info("END");
        }

        #endregion

        #region REPORT.XMLの各要素のチェック

        /// <summary>
        /// REPORT.XMLの各要素のチェック
        /// </summary>
        /// <param name="strFileName">REPORT.XMLのフルパス</param>
        /// <param name="intMedNo">メディア番号</param>
        public void ReportElementCheck(string strFileName, int intMedNo)
        {
            //ログ出力開始 =================================
            logger.Info("START");

            // Runs a fixed sequence of element checks on REPORT.XML. Each one reports its own
            // errors, so one file can produce many messages, and later checks still run after
            // earlier ones fail.
            try
            {
                var checkLetter = string.Empty;
                // XMLDOM生成
                var blnDocLoad = XmlUtil.DocLoad(strFileName);
                if (!blnDocLoad)
                {
                    // A load failure is reported as an XML syntax message, and no element is
                    // checked.
                    ComUtil.OutPut(intMedNo, "REPORT\\REPORT.XML", "XML構文", XmlUtil.strMsg, "\u3000", Constant.MsgErrXmlPS, 2);
                    return;
                }

                // REPORT.XMLチェック =================================
                // CKREG用文字完全一致チェック
                // 報告書名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT\\REPORT.XML", "報告書ファイル情報/報告書名", false, "ckReg", 0, 254, "", "", "");
                // 報告書副題
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT\\REPORT.XML", "報告書ファイル情報/報告書副題", true, "ckReg", 0, 254, "", "", "");

                // 報告書ファイル名チェック
                var blnRet = CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT/REPORT.XML", "報告書ファイル情報/報告書ファイル名",
                                  false, "ckLHan", 12, 12, "sRr,sEe,sPp,sOo,sRr,sTt,xLAD,xLAD,s.,xLHan,xLHan,xLHan",
                                  "「REPORTnn.PDF」形式", "");

                // 該当ファイルの変数退避
                var aryFileName = XmlUtil.GetElement(XmlUtil.vntDoc, "報告書ファイル情報/報告書ファイル名");

                // The extension check runs only when ItemCheck accepted 報告書ファイル名. Entries that are
                // blank after trimming are skipped.
                if (blnRet)
                {
                    for (var i = 0; i < aryFileName.Length; i++)
                    {
                        if (string.IsNullOrEmpty(aryFileName[i].Trim()))
                        {
                            continue;
                        }
                        // Path.GetExtension keeps the name's case, and Equals here is ordinal.
                        // Only an upper-case .PDF passes; for example, REPORT01.pdf falls through
                        // to error 3119.
                        if (!".PDF".Equals(Path.GetExtension(aryFileName[i])))
                        {
                            // LHアーカイブしている場合
                            if (".LZH".Equals(Path.GetExtension(aryFileName[i])) || ".ZIP".Equals(Path.GetExtension(aryFileName[i])))
                            {
                                // An .LZH or .ZIP extension gets its own code, 3118, and every
                                // other non-.PDF extension gets 3119. Both use the SetPathEcd14
                                // prefix built with kind "1".
                                var ecd5_8_LZH_ZIP = ComUtil.SetPathEcd14(Constant.SearchKindFile, "REPORT\\REPORT.XML", "1");
                                ComUtil.ErrOutPut(intMedNo, "REPORT\\REPORT.XML", ecd5_8_LZH_ZIP + "3118", new string[] { aryFileName[i] });
                            }
                            // 上記以外の形式の場合
                            else
                            {
                                var ecd5_8_PdfOnly = ComUtil.SetPathEcd14(Constant.SearchKindFile, "REPORT\\REPORT.XML", "1");
                                ComUtil.ErrOutPut(intMedNo, "REPORT\\REPORT.XML", ecd5_8_PdfOnly + "3119", new string[] { aryFileName[i] });
                            }

                        }
                    }
                }

                // 拡張名を除く8文字目からのアルファベットチェック
                for (var i = 0; i < aryFileName.Length; i++)
                {
                    // This loop runs whether or not ItemCheck passed. Names shorter than 7
                    // characters have no 7th character to test and are skipped.
                    if (string.IsNullOrEmpty(aryFileName[i]) || aryFileName[i].Length < 7)
                    {
                        continue;
                    }
                    // Index 6 is the 7th character; in REPORT01.PDF it is '0', and index 7 is '1'.
                    checkLetter = aryFileName[i].Substring(6, 1);
                    // When IsHalfAlphaS accepts the 7th character, 3120 is reported and the 8th
                    // character is not examined, so each name gets at most one 3120.
                    if (StringUtil.IsHalfAlphaS(checkLetter))
                    {
                        var ecd5_7_PdfAlba = ComUtil.SetPathEcd14(Constant.SearchKindFile, "REPORT/REPORT.XML", "1");
                        ComUtil.ErrOutPut(intMedNo, "REPORT/REPORT.XML", ecd5_7_PdfAlba + "3120", new string[] { aryFileName[i] });
                    }
                    else
                    {
                        // A name exactly 7 characters long has no 8th character, so the
                        // Substring(7, 1) below would throw without this guard.
                        if (aryFileName[i].Length < 8)
                        {
                            continue;
                        }

                        checkLetter = aryFileName[i].Substring(7, 1);
                        if (StringUtil.IsHalfAlphaS(checkLetter))
                        {
                            var ecd5_8_PdfAlba = ComUtil.SetPathEcd14(Constant.SearchKindFile, "REPORT/REPORT.XML", "1");
                            ComUtil.ErrOutPut(intMedNo, "REPORT/REPORT.XML", ecd5_8_PdfAlba + "3120", new string[] { aryFileName[i] });
                        }
                    }
                }

                // CKREG用文字完全一致チェック
                // 報告書ファイル日本語名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT/REPORT.XML", "報告書ファイル情報/報告書ファイル日本語名", true, "ckReg", 0, 254, "", "", "");
                // 報告書ファイル作成ソフトウェア名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT/REPORT.XML", "報告書ファイル情報/報告書ファイル作成ソフトウェア名", false, "ckReg", 0, 128, "", "", "");
                // 設計項目
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT/REPORT.XML", "設計項目", true, "ckReg", 0, 32, "", "", "");
                // 成果品項目
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT/REPORT.XML", "成果品項目", true, "ckReg", 0, 32, "", "", "");

                // 拡張名を除く8文字目からのアルファベットチェック
                var aryOrgFileName = XmlUtil.GetElement(XmlUtil.vntDoc, "報告書ファイル情報/報告書オリジナルファイル情報/報告書オリジナルファイル名");
                // Each 報告書オリジナルファイル名 is matched position by position. Positions 0 to 2 must be
                // REP, positions 3, 4, 6 and 7 must pass IsHalfAlphaLDigits, and position 5 must
                // be an underscore. Two flags collect the results so that at most one error is
                // reported per name.
                for (var i = 0; i < aryOrgFileName.Length; i++)
                {
                    // エラー判定
                    var blnOrgFileErrFlag = false;
                    // アルファベット変更フラグ
                    var blnAddAlphabetFlag = false;
                    // Blank entries are skipped before any length or position test.
                    if (string.IsNullOrEmpty(aryOrgFileName[i].Trim()))
                    {
                        continue;
                    }
                    // Any name under 8 characters is an error outright, because positions 0 to 7
                    // cannot all be read.
                    if (aryOrgFileName[i].Length < 8)
                    {
                        blnOrgFileErrFlag = true;
                    }
                    else
                    {
                        // The prefix test is case-sensitive; for example, rep01_01.doc sets the
                        // error flag here.
                        if (!"REP".Equals(aryOrgFileName[i].Substring(0, 3)))
                        {
                            blnOrgFileErrFlag = true;
                        }

                        // Each of positions 3, 4, 6 and 7 is tested twice. An IsHalfAlphaS hit
                        // sets the alphabet flag, and an IsHalfAlphaLDigits miss sets the error
                        // flag.
                        checkLetter = aryOrgFileName[i].Substring(3, 1);
                        if (StringUtil.IsHalfAlphaS(checkLetter))
                        {
                            blnAddAlphabetFlag = true;
                        }

                        if (!StringUtil.IsHalfAlphaLDigits(checkLetter))
                        {
                            blnOrgFileErrFlag = true;
                        }

                        checkLetter = aryOrgFileName[i].Substring(4, 1);
                        if (StringUtil.IsHalfAlphaS(checkLetter))
                        {
                            blnAddAlphabetFlag = true;
                        }

                        if (!StringUtil.IsHalfAlphaLDigits(checkLetter))
                        {
                            blnOrgFileErrFlag = true;
                        }

                        checkLetter = aryOrgFileName[i].Substring(5, 1);
                        if (!"_".Equals(checkLetter))
                        {
                            blnOrgFileErrFlag = true;
                        }

                        checkLetter = aryOrgFileName[i].Substring(6, 1);
                        if (StringUtil.IsHalfAlphaS(checkLetter))
                        {
                            blnAddAlphabetFlag = true;
                        }

                        if (!StringUtil.IsHalfAlphaLDigits(checkLetter))
                        {
                            blnOrgFileErrFlag = true;
                        }

                        checkLetter = aryOrgFileName[i].Substring(7, 1);
                        if (StringUtil.IsHalfAlphaS(checkLetter))
                        {
                            blnAddAlphabetFlag = true;
                        }
                    }

                    // For names of 8 or more characters, checkLetter is position 7 here. For
                    // shorter names it still holds an earlier character, but the error flag is
                    // already true, so this test cannot change the result.
                    if (!StringUtil.IsHalfAlphaLDigits(checkLetter))
                    {
                        blnOrgFileErrFlag = true;
                    }
                    // GetExtension includes the dot, so lengths 3 to 6 allow 2 to 5 characters
                    // after it. For example, .DOCX has length 5 and passes, while .X has length 2
                    // and fails; no extension gives 0 and fails.
                    if (Path.GetExtension(aryOrgFileName[i]).Length < 3 ||
                        Path.GetExtension(aryOrgFileName[i]).Length > 6)
                    {
                        blnOrgFileErrFlag = true;
                    }

                    // The alphabet flag takes precedence: a name with both flags set gets 3121,
                    // and 3122 is reported only when the alphabet flag is clear.
                    if (blnAddAlphabetFlag)
                    {
                        var ecd5_8_ArryRepOrg = ComUtil.SetPathEcd14(Constant.SearchKindFile, "REPORT/REPORT.XML", "1");
                        ComUtil.ErrOutPut(intMedNo, "REPORT/REPORT.XML", ecd5_8_ArryRepOrg + "3121", new string[] { aryOrgFileName[i] });
                    }
                    else if (blnOrgFileErrFlag)
                    {
                        var ecd5_8_ArryRepOrg = ComUtil.SetPathEcd14(Constant.SearchKindFile, "REPORT/REPORT.XML", "1");
                        ComUtil.ErrOutPut(intMedNo, "REPORT/REPORT.XML", ecd5_8_ArryRepOrg + "3122", new string[] { aryOrgFileName[i] });
                    }
                }

                // CKREG用文字完全一致チェック
                // 報告書オリジナルファイル日本語名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT/REPORT.XML", "報告書オリジナルファイル日本語名", true, "ckReg", 0, 254, "", "", "");
                // 報告書オリジナルファイル作成ソフトウェア名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT/REPORT.XML", "報告書オリジナルファイル作成ソフトウェア名", true, "ckReg", 0, 254, "", "", "");

                // CKREG用文字完全一致チェック
                // 受注者説明文
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT/REPORT.XML", "受注者説明文", true, "ckReg", 0, 254, "", "", "");
                // 予備
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT/REPORT.XML", "予備", true, "ckReg", 0, 254, "", "", "");
                // ソフトメーカ用TAG
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "REPORT/REPORT.XML", "ソフトメーカ用TAG", true, "ckReg", 0, 254, "", "", "");

            }
            catch (Exception e)
            {
                logger.Error("REPORT.XMLの要素内容の文字書式・数のチェックでエラーが発生しました。" + e);
                logger.Error("REPORT.XMLのフルパス名：" + strFileName);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }
            //ログ出力終了 =================================
            logger.Info("END");
        }

        #endregion

        #region REPORTフォルダ直下PDFファイル名チェック

        /// <summary>
        /// REPORTフォルダ直下PDFファイル名チェック
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        /// <param name="aryFileName">REPORTフォルダ内ファイル名称配列</param>
        /// <param name="strReportPath">REPORTフォルダパス</param>
        public void ReportTinvaridCheck(int intMedNo, string[] aryFileName, string strReportPath)
        {
            //ログ出力開始 =================================
            logger.Info("START");

            // Counts REPORT-folder PDFs into three categories by their 7th character. It then
            // reports each category that the template marks as required but that has no file.
            try
            {
                var strFileW = string.Empty;
                var checkLetter = string.Empty;
                // 図面の報告書ファイル数
                var intTFileCnt1 = 0;
                // 測量の報告書ファイル数
                var intTFileCnt2 = 0;
                // ボーリングの報告書ファイル数
                var intTFileCnt3 = 0;
                // ファイルが存在する場合、名称チェック
                if (aryFileName != null && !string.IsNullOrEmpty(aryFileName[0].Trim()))
                {
                    // Only names whose extension, upper-cased with ja-JP culture, is .PDF are
                    // examined here. Unlike the ordinal check in ReportElementCheck, report01.pdf
                    // counts.
                    for (var i = 0; i < aryFileName.Length; i++)
                    {
                        if (Path.GetExtension(aryFileName[i]).ToUpper(new CultureInfo("ja-JP", false)) != ".PDF")
                        {
                            continue;
                        }
                        // PadRight(8) keeps Substring(6, 2) from throwing on short names. For
                        // example, REPORTC1.PDF gives C1, and A.PDF gives two padding spaces.
                        strFileW = aryFileName[i].PadRight(8).Substring(6, 2);

                        // 半角大文字英数字チェック
                        if (!StringUtil.IsHalfAlphaLNum(strFileW))
                        {
                            // This error uses a fixed code rather than a SetPathEcd14 prefix. The
                            // name is still categorised below, so a name failing this test can
                            // satisfy a required category.
                            ComUtil.ErrOutPut(intMedNo, "REPORT\\", "ZZ0-3210", new string[] { aryFileName[i] });
                        }

                        // 7文字目の区分チェック
                        checkLetter = strFileW.Substring(0, 1);
                        // 'C' から 'N' の場合
                        if (string.Compare(checkLetter, "C") >= 0 && string.Compare(checkLetter, "N") <= 0)
                        {
                            // string.Compare here is culture-sensitive. For the upper-case letters
                            // C to N the order is alphabetical; a digit sorts before C, so
                            // REPORT01.PDF with '0' at index 6 lands in no category.
                            intTFileCnt1++;
                        }
                        // 'O' から 'T' の場合
                        if (string.Compare(checkLetter, "O") >= 0 && string.Compare(checkLetter, "T") <= 0)
                        {
                            intTFileCnt2++;
                        }
                        // 'U' から 'Z' の場合
                        if (string.Compare(checkLetter, "U") >= 0 && string.Compare(checkLetter, "Z") <= 0)
                        {
                            intTFileCnt3++;
                        }
                    }
                }

                // 図面が必須で該当ファイルがない場合
                if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinDrawing) && intTFileCnt1 == 0)
                {
                    // Each of the three required-category tests is independent, so a folder can
                    // receive all three errors at once. The tests also run when the name-check
                    // block above was skipped, leaving all counts at zero.
                    ComUtil.ErrOutPut(intMedNo, "REPORT/", "ZZ0-3215", Array.Empty<string>());
                }

                // 測量が必須で該当ファイルがない場合
                if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinSurvey) && intTFileCnt2 == 0)
                {
                    ComUtil.ErrOutPut(intMedNo, "REPORT/", "ZZ0-3216", Array.Empty<string>());
                }

                // ボーリングが必須で該当ファイルがない場合
                if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinBoring) && intTFileCnt3 == 0)
                {
                    ComUtil.ErrOutPut(intMedNo, "REPORT/", "ZZ0-3217", Array.Empty<string>());
                }

            }
            catch (Exception e)
            {
                logger.Error("REPORTフォルダ内チェック関連でエラーが発生しました。" + e);
                logger.Error("メディア番号：" + intMedNo);
                var strFileName = new StringBuilder();
                // Every supplied name, including null entries, goes into one log line to show
                // which input caused the failure.
                if (aryFileName == null || !aryFileName.Any())
                {
                    strFileName.Append("チェック対象ﾌｧｲﾙ名称=[null], ");
                }
                else
                {
                    foreach (var fileName in aryFileName)
                    {
                        if (fileName != null)
                        {
                            strFileName.Append("チェック対象ﾌｧｲﾙ名称[i]=[" + fileName + "], ");
                        }
                        else
                        {
                            strFileName.Append("チェック対象ﾌｧｲﾙ名称[i]=[null], ");
                        }
                    }
                }
                logger.Error(strFileName.ToString());
                logger.Error("REPORTフォルダパス：" + strReportPath);
                throw;
            }
            //ログ出力終了 =================================
            logger.Info("END");
        }

        #endregion

        #region Reportフォルダ配下チェック

        /// <summary>
        /// Reportフォルダ配下チェック
        /// </summary>
        /// <param name="strReportPath">Reportフォルダパス</param>
        /// <param name="intMedNo">メディア番号</param>
        public void ReportFolderCheck(string strReportPath, int intMedNo)
        {
            //ログ出力開始 =================================
            logger.Info("START");

            try
            {
                // 存在の必須サブフォルダチェック
                var strReportFolders = new[] { "ORG" };
                // ComUtil.IsFolder receives ORG as the expected subfolder list for REPORT.
                ComUtil.IsFolder(strReportPath, "REPORT/", strReportFolders, intMedNo, 0);

                // REPORT配下フォルダ名一覧取得
                var strReportSubFolders = ComUtil.GetFolder(strReportPath);
                // The loop descends only into a subfolder named exactly ORG, compared ordinally. A
                // subfolder named org is not checked by ReportOrgCheck.
                for (var i = 0; i < strReportSubFolders.Length; i++)
                {
                    if ("ORG".Equals(strReportSubFolders[i]))
                    {
                        // REPORT/ORGチェック
                        ReportOrgCheck(strReportPath + "\\ORG", intMedNo);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("REPORTフォルダ内フォルダチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strReportPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }
            //ログ出力終了 =================================
            logger.Info("END");
        }

        #endregion


        #region Report/ORGフォルダチェック

        /// <summary>
        /// Report/ORGフォルダチェック
        /// </summary>
        /// <param name="strReportOrgPath">Report/ORGフォルダパス</param>
        /// <param name="intMedNo">メディア番号</param>
        public void ReportOrgCheck(string strReportOrgPath, int intMedNo)
        {
            //ログ出力開始 =================================
            logger.Info("START");

            // Files directly under ORG are recorded first. IsFolder is then given an empty
            // expected-subfolder list for REPORT/ORG.
            try
            {
                // Report/ORG直下ファイルチェック
                ReportOrgFileCheck(strReportOrgPath, intMedNo);

                // サブフォルダチェック
                ComUtil.IsFolder(strReportOrgPath, "REPORT/ORG/", new string[] { }, intMedNo, 0);

            }
            catch (Exception e)
            {
                logger.Error("REPORT/ORGフォルダ内チェック関連でエラーが発生しました。", e);
                logger.Error("REPORT/ORGのフォルダパス：" + strReportOrgPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }
            //ログ出力終了 =================================
            logger.Info("END");
        }

        #endregion

        #region Report/ORG直下ファイルチェック

        /// <summary>
        /// Report/ORG直下ファイルチェック
        /// </summary>
        /// <param name="strReportOrgPath">Report/ORGのフォルダパス</param>
        /// <param name="intMedNo">メディア番号</param>
        public void ReportOrgFileCheck(string strReportOrgPath, int intMedNo)
        {
            //ログ出力開始 =================================
            logger.Info("START");

            try
            {
                // ファイル名配列
                var filename = ComUtil.GetFile(strReportOrgPath);

                // Unlike ReportFileCheck, the first name is not trimmed, so a whitespace-only
                // first entry is still recorded.
                if (filename.Length == 0 || string.IsNullOrEmpty(filename[0]))
                {
                    // END is logged here because the return skips the END log after the try block.
                    logger.Info("END");
                    return;
                }

                // Names are recorded under the REPORT\ORG label; no format check is applied to
                // them here.
                for (var i = 0; i < filename.Length; i++)
                {
                    // ファイル名の記録 ======================
                    CheckUtil.RecordFileName(intMedNo, "REPORT\\ORG", filename[i]);
                }

            }
            catch (Exception e)
            {
                logger.Error("REPORT/ORGフォルダ内ファイルチェックでエラーが発生しました。", e);
                logger.Error("REPORT/ORGのフォルダパス：" + strReportOrgPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }
            //ログ出力終了 =================================
            logger.Info("END");
        }

        #endregion

    }
}
