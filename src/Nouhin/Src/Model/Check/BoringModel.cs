/*
 * Validates the BORING folder of one delivery volume. CheckBoring walks the tree from the top:
 * BORING itself, then DATA, LOG, DRA, PIC, TEST and OTHRS. For each index XML it checks that the
 * DTD sits beside the file, validates the file through XmlUtil, checks its elements through
 * CheckUtil, and reports findings through ComUtil under the media number. Earlier steps pass
 * results to later ones through shared state, so file checks must run before folder checks.
 * BORING.XML fills the data-file name list that the DATA check reads. GRNDTST.XML fills
 * ListBoringTestFileName and the TSnnnmmmFolder field, which the TEST subfolder checks read.
 * XmlUtil.vntDoc holds whichever document was loaded last.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Check;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Nouhin.Src.Model.Check
{
    /// <summary>
    ///     ボーリング関連クラス
    /// </summary>
    public class BoringModel : BaseModel
    {
        /// <summary>
        ///     点検対象のフォルダパスを取得
        /// </summary>
        private string checkFolderPath = "";

        /// <summary>
        ///     ﾃﾞｰﾀｼｰﾄ交換用ﾃﾞｰﾀﾌｧｲﾙ配下のﾌｫﾙﾀﾞ情報を格納するList
        /// </summary>
        private List<TSnnnmmmInfoProperty> TSnnnmmmFolder = new List<TSnnnmmmInfoProperty>();

        /// <summary>コンストラクタ</summary>
        public BoringModel()
        {
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        /// <param name="argFolderPath">チェック対象 Volumeフォルダパス</param>
        public BoringModel(string argFolderPath)
        {
            // Stores the volume's BORING folder path. CheckBoring uses it as the root for both the
            // file pass and the folder pass. BoringFileCheck also looks for BRG0150.DTD directly
            // under this path. With the parameterless constructor the field keeps its empty
            // initial value.
            checkFolderPath = argFolderPath;
        }

        /// <summary>
        ///     ボーリングフォルダチェック処理
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        public void CheckBoring(Int32 intMedNo) {
            // Every method in this class logs START on entry and END when it reaches its last
            // line. Early returns and exceptions therefore leave no END line, which shows in the
            // log where a check stopped.
            logger.Info("START");

            // Files are checked before folders because the order matters. BoringFileCheck, through
            // BoringXmlCheck, stores the data file names read from BORING.XML in
            // BaseProperty.xmlFileProperty. BoringDataFileCheck, reached from BoringFolderCheck,
            // then matches the DATA folder's files against that stored list. Swapping the two
            // calls would make the DATA check read the list before this volume's BORING.XML had
            // filled it.
            try {
                // Boringﾌｧｲﾙﾁｪｯｸ(BORING.XML, BORING.DTD)
                BoringFileCheck(checkFolderPath, intMedNo);
                
                // Boringﾌｫﾙﾀﾞ-ﾁｪｯｸ
                BoringFolderCheck(checkFolderPath, intMedNo);
            }
            catch (Exception ex) {
                // Here the exception is appended to the message text with string concatenation
                // rather than passed as a separate argument. The media number goes on its own line
                // so the failing volume can be found in the log. throw; rethrows the same
                // exception object with its original stack.
                logger.Error("Boringフォルダチェックでエラーが発生しました。" + ex);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            // Reached only when both the file pass and the folder pass return without throwing.
            logger.Info("END");
        }

        /// <summary>
        ///     Boringﾌｧｲﾙﾁｪｯｸ(BORING.XML, BORING.DTD)
        /// </summary>
        /// <param name="strBoringPath">Boringﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringFileCheck(string strBoringPath, Int32 intMedNo) {
            // Scans the BORING folder's own files. The method handles BORING.XML, passes over
            // BRG0150.DTD, and hands every name, expected or not, to CheckUtil.RecordFileName
            // under the report folder "BORING".
            logger.Info("START");

            try {
                // The entries are compared below with bare upper-case names, so they are used as
                // file names without a path. For example, "boring.xml" becomes "BORING.XML" after
                // ToUpper with the ja-JP culture.
                string[] sFile = ComUtil.GetFile(strBoringPath);

                //無ければ、処理終了
                if (sFile.Length == 0 || string.IsNullOrEmpty(sFile[0].Trim())) {
                    // An empty array, or an array whose first entry is blank after trimming, is
                    // treated as an empty folder. The method then returns without recording any
                    // name and without logging END. The same guard opens every file check in this
                    // class.
                    return;
                }

                // 取得したファイルの中からボーリングチェック対象ファイルはあるかどうか
                for (int intFCount = 0; intFCount < sFile.Length; intFCount++) {
                    // BORING.XML
                    if (string.Equals("BORING.XML", sFile[intFCount].ToUpper(new CultureInfo("ja-JP", false)))) {
                        // The full path is registered with FileFolderExistsCheckUtil before
                        // GetFirstMediaNum is queried for the same name further down. The
                        // COREPIC.XML, GRNDTST.XML, STLIST.XML and OTHRFLS.XML checks keep the
                        // same register-then-query order.
                        FileFolderExistsCheckUtil.Add(strBoringPath + "\\BORING.XML", intMedNo, false);
                        // The DTD is looked for under checkFolderPath, the constructor's path, not
                        // under the strBoringPath parameter. When the call comes from CheckBoring,
                        // the two paths are the same folder.
                        bool blnFlg = File.Exists(checkFolderPath + "\\BRG0150.DTD");
                        if (!blnFlg) {
                            //DTDファイルが存在しない
                            string strOutPutPath = ComUtil.SetPathEcd14(1, @"BORING/", "0");
                            // Code 3033 is appended to the prefix returned by SetPathEcd14, and
                            // the missing DTD's name is passed as the message argument. Every
                            // missing-DTD report in this class is built the same way, each with
                            // its own report folder.
                            ComUtil.ErrOutPut(intMedNo, @"BORING/", strOutPutPath + "3033", "BRG0150.DTD");
                        }
                        // BORING.XML is validated only when two conditions hold: GetFirstMediaNum
                        // returns this media number for the name, and the DTD exists. The
                        // non-short-circuit & evaluates both sides, so the lookup runs even when
                        // the DTD is missing. With the DTD missing, only the 3033 report above is
                        // produced and no XML check follows. The file name is still recorded
                        // below.
                        if (FileFolderExistsCheckUtil.GetFirstMediaNum("BORING.XML") == intMedNo & blnFlg) {
                            BoringXmlCheck(strBoringPath, intMedNo);
                        }
                        
                    }
                    else if (string.Equals("BRG0150.DTD", sFile[intFCount].ToUpper(new CultureInfo("ja-JP", false)))) {
                        // ファイルチェック対象、ここ処理しない
                    }

                    // 規定外のﾌｧｲﾙ名ﾘｽﾄへの記録
                    CheckUtil.RecordFileName(intMedNo, "BORING", sFile[intFCount]);
                }
            }
            catch (Exception ex) {
                // The log lines give the path and media number, then the exception is rethrown.
                // CheckBoring's catch then logs its own line as well, so one failure appears at
                // both levels.
                logger.Error("Boringﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring.XMLのﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringPath">Boringﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringXmlCheck(string strBoringPath, Int32 intMedNo) {
            // Validates BORING.XML in three stages: DTD validation, then load, then element
            // checks. After the element checks it copies three file-name lists from the document
            // into BaseProperty.xmlFileProperty, where later folder checks find them.
            logger.Info("START");

            try {
                // XMLﾌﾟﾛｾｯｻｺﾝﾎﾟｰﾈﾝﾄ
                bool blnXmlFlg = XmlUtil.IsDtd(strBoringPath + "\\", "BORING.XML", "BRG0150.DTD");
                // IsDtd takes the folder, with a trailing backslash added here, separately from
                // the XML and DTD file names. The failure branches below read XmlUtil.strMsg,
                // strECD5_8 and arystrParam as left by this call.
                if (!blnXmlFlg) {
                    //DTD不一致
                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, @"BORING/BORING.XML", "0");
                    // A non-empty strMsg selects the XML-syntax report through ComUtil.OutPut. An
                    // empty strMsg selects ErrOutPut, whose code is the SetPathEcd14 prefix
                    // followed by strECD5_8 and whose arguments are the entries of arystrParam.
                    // Both paths return before anything is loaded, so a file that fails its DTD
                    // gets no element checks and stores no names.
                    if (!string.IsNullOrEmpty(XmlUtil.strMsg)) {
                        //致命的なエラーが発生した
                        ComUtil.OutPut(intMedNo, @"BORING/BORING.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    } else {
                        //致命的なエラー以外の場合
                        ComUtil.ErrOutPut(intMedNo, @"BORING/BORING.XML", strOutPutPath + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                    }
                    return;
                }

                // XMLﾛｰﾄﾞ
                bool blnLoadFlg = XmlUtil.DocLoad(strBoringPath + "\\BORING.XML");
                // DocLoad fills XmlUtil.vntDoc. A false result is reported as an XML-syntax
                // finding and ends the method. In that case no element check runs and the stored
                // name lists are left as they were.
                if (!blnLoadFlg) {
                    //DTD不一致
                    ComUtil.OutPut(intMedNo, @"BORING/BORING.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    return;
                }

                // XML項目ﾁｪｯｸ
                BoringElementCheck(strBoringPath + "\\BORING.XML", intMedNo);
                // BoringElementCheck loads the same file into vntDoc again, so the three
                // GetElement reads below still take their values from BORING.XML. The return
                // values of the element checks are not consulted, so the name lists are stored
                // even after item errors were reported. BoringXmlMedNo records this media number
                // next to them.
                BaseProperty.xmlFileProperty.BoringXmlMedNo = intMedNo;
                // ﾃﾞｰﾀﾌｧｲﾙ名称
                BaseProperty.xmlFileProperty.AryBoringDataFileName = XmlUtil.GetElement(XmlUtil.vntDoc, "ボーリング交換用データファイル名");
                // 柱状図画像ﾌｧｲﾙ名称
                BaseProperty.xmlFileProperty.AryBoringLogFileName = XmlUtil.GetElement(XmlUtil.vntDoc, "電子柱状図ファイル名");
                // 柱状図ﾌｧｲﾙ名称
                BaseProperty.xmlFileProperty.AryBoringDraFileName = XmlUtil.GetElement(XmlUtil.vntDoc, "電子簡略柱状図ファイル名");

            }
            catch (Exception ex) {
                logger.Error("Boring.XMLのﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring.XMLの項目ﾁｪｯｸ
        /// </summary>
        /// <param name="strFileName">Boring.XMLのﾌﾙﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringElementCheck(string strFileName, Int32 intMedNo) {
            // Checks BORING.XML item by item. Each CheckUtil.ItemCheck call passes the document,
            // the media number, the report path, the tag, a blank flag, a check kind, minimum and
            // maximum lengths, and a pattern or expected value. The blank flag is false for the
            // required items and true for the two comment fields and the maker tag at the end.
            logger.Info("START");

            try {
                // XML構文ﾁｪｯｸ
                bool blnDocFlg = XmlUtil.DocLoad(strFileName);
                // Loading here makes vntDoc hold this file whatever was loaded before, so the
                // checks do not depend on the caller's load. A load failure produces one syntax
                // report, and none of the item checks run.
                if (!blnDocFlg) {
                    ComUtil.OutPut(intMedNo, "BORING\\BORING.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    return;
                }

                // 適用要領基準
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "適用要領基準",
                    false, CheckUtil.CheckKind.ckExact.ToString(), 0, 60, "NEXCO土質地質調査編201507");

                // ボーリング名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "ボーリング名",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // ボーリング連番
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "ボーリング連番",
                    false, CheckUtil.CheckKind.ckDigit.ToString(), 0, 4, "");

                // 経度_度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "経度_度",
                    false, CheckUtil.CheckKind.ckSNum.ToString(), 0, 4, "");

                // 経度_分
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "経度_分",
                    false, CheckUtil.CheckKind.ckDigit.ToString(), 0, 2, "");

                // 経度_秒
                CheckDecimalCount(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "経度_秒",
                    false, CheckUtil.CheckKind.ckReal.ToString(), 0, 8, "", "8桁以内、小数点以下第4位まで記入", 4);

                // 緯度_度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "緯度_度",
                    false, CheckUtil.CheckKind.ckSNum.ToString(), 0, 4, "");

                // 緯度_分
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "緯度_分",
                    false, CheckUtil.CheckKind.ckDigit.ToString(), 0, 2, "");

                // 緯度_秒
                CheckDecimalCount(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "緯度_秒",
                    false, CheckUtil.CheckKind.ckReal.ToString(), 0, 8, "", "8桁以内、小数点以下第4位まで記入", 4);

                // 測地系
                CheckMatchString(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "ボーリング情報/測地系",
                                 false, CheckUtil.CheckKind.ckDigit.ToString(), 0, 2, new string[] { "0", "1" });

                // 孔口標高
                CheckDecimalCount(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "孔口標高",
                    false, CheckUtil.CheckKind.ckReal.ToString(), 0, 8, "", "8桁以内(「-」含む)、小数点以下第2位まで記入", 2);

                // 掘進長
                CheckDecimalCount(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "掘進長",
                    false, CheckUtil.CheckKind.ckReal.ToString(), 0, 8, "", "8桁以内、小数点以下第2位まで記入", 2);

                // 柱状図区分
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "柱状図区分",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 4, "");

                // ﾎﾞｰﾘﾝｸﾞ交換用ﾃﾞｰﾀﾌｧｲﾙ名
                bool blnBoringDataFile = false;
                // The pattern string has eleven comma-separated entries, one per character,
                // matching the fixed length 11..11. For example, "BED0001.XML" has exactly eleven
                // characters. The last argument names the expected form for the report. The
                // Boolean result is kept because the sequence-number check further down runs only
                // when all three file-name items returned true.
                bool blnBoringDataFileErr = CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "ボーリング交換用データファイル名",
                    false, CheckUtil.CheckKind.ckLHan.ToString(), 11, 11, "sBb,sEe,sDd,xNum,xNum,xNum,xNum,s.,sXx,sMm,sLl", "「BEDnnnn.XML」形式");
                // A true result from ItemCheck sets blnBoringDataFile. That flag, together with
                // the two set below, gates CheckFileName.
                if (blnBoringDataFileErr) {
                    blnBoringDataFile = true;
                }

                // ﾎﾞｰﾘﾝｸﾞ交換用ﾃﾞｰﾀ作成ｿﾌﾄｳｪｱ名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "ボーリング交換用データ作成ソフトウェア名",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // 電子柱状図ﾌｧｲﾙ名
                bool blnCoreImgFile = false;
                // The column image name uses the same scheme: eleven pattern entries for a fixed
                // eleven-character name such as "BRG0001.PDF". Its true result sets the second of
                // the three gating flags.
                bool blnCoreImgFileErr = CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "電子柱状図ファイル名",
                    false, CheckUtil.CheckKind.ckLHan.ToString(), 11, 11, "sBb,sRr,sGg,xNum,xNum,xNum,xNum,s.,sPp,sDd,sFf", "「BRGnnnn.PDF」形式");
                if (blnCoreImgFileErr) {
                    blnCoreImgFile = true;
                }

                // 電子柱状図作成ｿﾌﾄｳｪｱ名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "電子柱状図作成ソフトウェア名",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // 電子簡略柱状図ﾌｧｲﾙ名
                bool blnLogImgFile = false;
                // For the simplified column name, the last three pattern entries are generic, so
                // the pattern does not fix the extension. The loop below limits the extension to
                // .P21, .DWG or .DXF. Unlike the two file-name checks above, no hint string is
                // passed.
                bool blnLogImgFileErr = CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "電子簡略柱状図ファイル名",
                    false, CheckUtil.CheckKind.ckLHan.ToString(), 11, 11, "sBb,sRr,sGg,xNum,xNum,xNum,xNum,s.,xLHan,xLHan,xLHan");
                // The extension loop runs only after a true result from ItemCheck. The same true
                // result sets the third gating flag.
                if (blnLogImgFileErr) {
                    blnLogImgFile = true;
                    string[] strArrLogKanryaku;
                    // Re-reads every 電子簡略柱状図ファイル名 value and tests each one separately, so each bad
                    // value gets its own 3068 report. For example, "BRG0001.DWG" passes and
                    // "BRG0001.PDF" is reported.
                    strArrLogKanryaku = XmlUtil.GetElement(XmlUtil.vntDoc, "電子簡略柱状図ファイル名");
                    for (int i = 0; i < strArrLogKanryaku.Length; i++) {
                        // Path.GetExtension keeps the leading dot, and upper-casing makes the
                        // match case-insensitive: "brg0001.dxf" gives ".DXF" and passes. A name
                        // with no extension gives "", fails all three comparisons and is reported.
                        // GetExtension is called once per comparison on the same value.
                        if (!".P21".Equals(Path.GetExtension(strArrLogKanryaku[i]).ToUpper(new CultureInfo("ja-JP", false))) &&
                            !".DWG".Equals(Path.GetExtension(strArrLogKanryaku[i]).ToUpper(new CultureInfo("ja-JP", false))) &&
                            !".DXF".Equals(Path.GetExtension(strArrLogKanryaku[i]).ToUpper(new CultureInfo("ja-JP", false)))) {
                            //[{0}]の[{1}]の値「{2}」が正しくありません。拡張子が「.P21」「.DWG」「.DXF」以外となっています。
                            string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, @"BORING/BORING.XML", "1");
                            // The offending value is the only message argument, so the report
                            // shows which simplified-log name has the wrong extension.
                            ComUtil.ErrOutPut(intMedNo, @"BORING/BORING.XML", strOutPutPath + "3068", strArrLogKanryaku[i]);
                        }
                    }
                }

                // 電子簡略柱状図作成ｿﾌﾄｳｪｱ
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "電子簡略柱状図作成ソフトウェア名",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // CheckFileName runs only when all three ItemCheck calls returned true. The flags
                // are plain Booleans with no side effects, so & behaves like &&. CheckFileName
                // therefore sees only name lists that ItemCheck accepted.
                if (blnBoringDataFile & blnCoreImgFile & blnLogImgFile) {
                    // 連番ﾁｪｯｸ(ﾎﾞｰﾘﾝｸﾞ交換用ﾃﾞｰﾀﾌｧｲﾙ名、電子柱状図ﾌｧｲﾙ名、電子簡略柱状図ﾌｧｲﾙ名)
                    CheckFileName(XmlUtil.vntDoc, intMedNo);
                }

                // ﾎﾞｰﾘﾝｸﾞコメント
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "ボーリングコメント",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // コメント
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "コメント",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // ｿﾌﾄﾒｰｶﾕｰｻﾞ用TAG
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/BORING.XML", "ソフトメーカ用TAG",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");
            }
            catch (Exception ex) {
                logger.Error(" Boring.XML内容ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("Boring.XMLのフルパス名：" + strFileName);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     連番ﾁｪｯｸ（ﾎﾞｰﾘﾝｸﾞ交換用ﾃﾞｰﾀﾌｧｲﾙ名、電子柱状図ﾌｧｲﾙ名、電子簡略柱状図ﾌｧｲﾙ名）
        /// </summary>
        /// <param name="vntDoc">XML構文XDocument</param>
        /// <param name="intMedNo">メディア番号</param>
        public void CheckFileName(XDocument vntDoc, Int32 intMedNo) {
            // Checks that the data name, the column image name and the simplified column name in
            // each position share the same four-digit sequence number. The number is taken from
            // character positions 3 to 6 of each name.
            logger.Info("START");

            try {
                // 格納する変数
                string[] strArrBDataFiles; // ﾎﾞｰﾘﾝｸﾞ交換用ﾃﾞｰﾀﾌｧｲﾙ名
                string[] strArrColImg; // 電子柱状図ﾌｧｲﾙ名
                string[] strArrLogImg; // 電子簡略柱状図ﾌｧｲﾙ名

                // ﾎﾞｰﾘﾝｸﾞ交換用ﾃﾞｰﾀﾌｧｲﾙ名
                strArrBDataFiles = XmlUtil.GetElement(vntDoc, "ボーリング交換用データファイル名");
                // 電子柱状図ﾌｧｲﾙ名
                strArrColImg = XmlUtil.GetElement(vntDoc, "電子柱状図ファイル名");
                // 電子簡略柱状図ﾌｧｲﾙ名
                strArrLogImg = XmlUtil.GetElement(vntDoc, "電子簡略柱状図ファイル名");

                // The three lists are compared position by position, so their lengths must match.
                // Otherwise one 3067 report is made and no position is compared. For example, two
                // data names, two column names and one simplified name produce a single 3067.
                if (strArrBDataFiles.Length == strArrColImg.Length &&
                    strArrBDataFiles.Length == strArrLogImg.Length) {
                    // 要素の数量は一致となる場合
                    // 要素の数量分ﾙｰﾌﾟする
                    for (int intCount = 0; intCount < strArrBDataFiles.Length; intCount++) {
                        // The Length >= 7 guards keep Substring(3, 4) in range. For "BED0001.XML",
                        // "BRG0001.PDF" and "BRG0001.DWG", each Substring(3, 4) is "0001" and
                        // Convert.ToInt32 gives 1 for all three, so position 0 passes. If the
                        // middle name were "BRG0002.PDF", the numbers 1 and 2 would differ and
                        // 3066 would be reported for that position. A name shorter than seven
                        // characters also falls to 3066.
                        if (strArrBDataFiles[intCount].Length >= 7 &&
                            strArrColImg[intCount].Length >= 7 &&
                            strArrLogImg[intCount].Length >= 7 &&
                            Convert.ToInt32(strArrBDataFiles[intCount].Substring(3, 4)) == Convert.ToInt32(strArrColImg[intCount].Substring(3, 4)) &&
                            Convert.ToInt32(strArrBDataFiles[intCount].Substring(3, 4)) == Convert.ToInt32(strArrLogImg[intCount].Substring(3, 4))) {
                            //下位4桁の連番がすべて同じ場合
                        } else {
                            //[{0}]の値「{1}」が[{2}]の値「{3}」、[{4}]の値「{5}」と連番が一致しません。
                            string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, @"BORING/BORING.XML", "0");
                            // One 3066 report per mismatching position. The names are not passed
                            // as arguments, so the report does not show which position failed.
                            ComUtil.ErrOutPut(intMedNo, @"BORING/BORING.XML", strOutPutPath + "3066");
                        }
                    }
                } else {
                    // 要素の数量が一致しない場合
                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, @"BORING/BORING.XML", "0");
                    ComUtil.ErrOutPut(intMedNo, @"BORING/BORING.XML", strOutPutPath + "3067");
                }
            }
            catch (Exception ex) {
                logger.Error("ﾌｧｲﾙ名称ﾁｪｯｸでエラーが発生しました。", ex);
                // Concatenating the XDocument with a string writes the whole document's XML text
                // into the error log.
                logger.Error("ファイル内容：" + vntDoc);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boringﾌｫﾙﾀﾞチェック
        /// </summary>
        /// <param name="strBoringPath">Boringﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringFolderCheck(string strBoringPath, Int32 intMedNo) {
            // Runs IsFolder against the six expected subfolder names, then sends each subfolder
            // that is present to its own check. Subfolders outside the six are not examined
            // further here.
            logger.Info("START");

            //Boring項配下ﾌｫﾙﾀﾞ存在ﾁｪｯｸ

            try {
                // These six names are the only subfolders the loop below dispatches. The same
                // array is the expected list given to IsFolder.
                var aryPicFolders = new string[] { "DATA", "LOG", "DRA", "PIC", "TEST", "OTHRS"};  
                // IsFolder receives the real path, the report path "BORING/" and the expected
                // names. The same call shape, with a one-entry list, is used for folders that
                // should have no subfolders.
                ComUtil.IsFolder(strBoringPath, @"BORING/", aryPicFolders, intMedNo); 

                //確認が必要のチェック
                string[] aFolder = ComUtil.GetFolder(strBoringPath);

                // Names are compared after upper-casing with the ja-JP culture, so "Data" and
                // "DATA" both reach BoringDataCheck. The child path is always built with the
                // upper-case constant, for example strBoringPath + "\\DATA", whatever case the
                // folder has on disk.
                for (int i = 0; i < aFolder.Length; i++) {
                    //Boringﾌｫﾙﾀﾞのﾌｫﾙﾀﾞ数分ﾙｰﾌﾟします。
                    if ("DATA".Equals(aFolder[i].ToUpper(new CultureInfo("ja-JP", false)))) {
                        //Dataﾌｫﾙﾀﾞの場合
                        //Boring/Dataﾌｫﾙﾀﾞ内ﾁｪｯｸ
                        BoringDataCheck(strBoringPath + "\\DATA", intMedNo);
                    }
                    // The six if statements are independent rather than an else-if chain, so each
                    // folder name is compared with all six constants. At most one can match.
                    if ("LOG".Equals(aFolder[i].ToUpper(new CultureInfo("ja-JP", false)))) {
                        //Logﾌｫﾙﾀﾞの場合
                        //Boring/Logﾌｫﾙﾀﾞ内ﾁｪｯｸ
                        BoringLogCheck(strBoringPath + "\\LOG", intMedNo);
                    }
                    if ("DRA".Equals(aFolder[i].ToUpper(new CultureInfo("ja-JP", false)))) {
                        //Draﾌｫﾙﾀﾞの場合
                        //Boring/Draﾌｫﾙﾀﾞ内ﾁｪｯｸ
                        BoringDraCheck(strBoringPath + "\\DRA", intMedNo);
                    }
                    if ("PIC".Equals(aFolder[i].ToUpper(new CultureInfo("ja-JP", false)))) {
                        //Picﾌｫﾙﾀﾞの場合
                        //Boring/Picﾌｫﾙﾀﾞ内ﾁｪｯｸ
                        BoringPicCheck(strBoringPath + "\\PIC", intMedNo);
                    }
                    if ("TEST".Equals(aFolder[i].ToUpper(new CultureInfo("ja-JP", false)))) {
                        //TESTﾌｫﾙﾀﾞの場合
                        //Boring/TESTﾌｫﾙﾀﾞ内ﾁｪｯｸ
                        BoringTestCheck(strBoringPath + "\\TEST", intMedNo);
                    }
                    // OTHRS is the last name compared. A folder named OTHERS, for example, matches
                    // none of the six and is not dispatched.
                    if ("OTHRS".Equals(aFolder[i].ToUpper(new CultureInfo("ja-JP", false)))) {
                        //Othrsﾌｫﾙﾀﾞの場合
                        //Boring/Othrsﾌｫﾙﾀﾞ内ﾁｪｯｸ
                        BoringOthrsCheck(strBoringPath + "\\OTHRS", intMedNo);
                    }
                }
            }
            catch (Exception ex) {
                logger.Error("BORINGフォルダ内フォルダチェックでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Dataﾌｫﾙﾀﾞ内ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringDataPath">Boring/Dataﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringDataCheck(string strBoringDataPath, Int32 intMedNo) {
            logger.Info("START");

            // File check first, then the folder check, the same order as every two-step method in
            // this class. Here the folder check reads nothing that the file check sets.
            try {
                // Boring/Dataﾌｧｲﾙ -ﾁｪｯｸ
                BoringDataFileCheck(strBoringDataPath, intMedNo);

                // Boring/Dataﾌｫﾙﾀﾞ -ﾁｪｯｸ
                BoringDataFolderCheck(strBoringDataPath, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("Boring/Dataﾌｫﾙﾀﾞ内ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringDataPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Dataﾌｧｲﾙ -ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringDataPath">Boring/Dataﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringDataFileCheck(string strBoringDataPath, Int32 intMedNo) {
            // Picks out the DATA files that BORING.XML names and validates each against
            // BED0210.DTD. Every file in the folder is also recorded under BORING\DATA.
            logger.Info("START");

            try {
                // Boringﾌｫﾙﾀﾞ内ファイルリストを取得する
                string[] sFile = ComUtil.GetFile(strBoringDataPath);
                //無ければ、処理終了
                if (sFile.Length == 0 || string.IsNullOrEmpty(sFile[0].Trim())) {
                    // ﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸ処理終了
                    return;
                }

                // The outer loop visits every file on disk. The inner loop compares it with every
                // name stored from BORING.XML, so a file listed twice in BORING.XML is validated
                // twice.
                for (int intFCount = 0; intFCount < sFile.Length; intFCount++) {
                    // 取得したファイルの中からボーリングチェック対象ファイルはあるかどうか
                    for (int intCnt = 0; intCnt < BaseProperty.xmlFileProperty.AryBoringDataFileName.Length; intCnt++) {
                        // ﾀｸﾞから出力したﾌｧｲﾙ名を比較してﾌﾟﾛﾊﾟﾃｨに上がる
                        if (string.Equals(sFile[intFCount].ToUpper(new CultureInfo("ja-JP", false)), Path.GetFileName(BaseProperty.xmlFileProperty.AryBoringDataFileName[intCnt]).ToUpper(new CultureInfo("ja-JP", false))) &&
                            ".XML".Equals(Path.GetExtension(sFile[intFCount]).ToUpper(new CultureInfo("ja-JP", false)))) {
                            // A match needs equal file names, compared case-insensitively on the
                            // file part of the stored name, and a .XML extension on the disk name.
                            // BED0210.DTD is then looked for inside DATA once for each match, so
                            // each matching file with the DTD missing produces its own 3033
                            // report.
                            bool blnFlg = File.Exists(strBoringDataPath + "\\BED0210.DTD");
                            if (!blnFlg) {
                                //DTDファイルが存在しない
                                string strOutPutPath = ComUtil.SetPathEcd14(1, @"BORING/DATA", "0");
                                ComUtil.ErrOutPut(intMedNo, @"BORING/DATA", strOutPutPath + "3033", "BED0210.DTD");
                            }
                            if (blnFlg) {
                                // The stored name from BORING.XML, not the disk name, is passed
                                // on. Its letter case therefore goes into the file path and report
                                // paths built by BoringDataXmlCheck.
                                BoringDataXmlCheck(strBoringDataPath, intMedNo, BaseProperty.xmlFileProperty.AryBoringDataFileName[intCnt]);
                            }
                        }
                    }
                    // 規定外のﾌｧｲﾙ名ﾘｽﾄへの記録
                    CheckUtil.RecordFileName(intMedNo, "BORING\\DATA", sFile[intFCount]);
                }
            }
            catch (Exception ex) {
                logger.Error("Boring/Dataﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringDataPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Dataﾌｫﾙﾀﾞ -ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringDataPath">Boring/Dataﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringDataFolderCheck(string strBoringDataPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boring Dataﾌｫﾙﾀﾞの下に、ﾌｫﾙﾀﾞがありません
                string[] aryDataFolders = new string[1];
                aryDataFolders[0] = string.Empty;
                // The expected-name list holds a single empty string, so IsFolder is given no real
                // subfolder name for DATA. LOG, DRA, PIC and OTHRS use the same one-entry form.
                ComUtil.IsFolder(strBoringDataPath, @"BORING/DATA/", aryDataFolders, intMedNo);

            }
            catch (Exception ex) {
                logger.Error("Boring/Dataﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringDataPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Dataﾌｫﾙﾀﾞ内ﾌｧｲﾙ（BEDnnnn.XML）のﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringDataPath">Boring/Dataﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        /// <param name="strXmlFileName">XmlﾌｧｲﾙにあるのﾊﾟｽとXmlﾌｧﾌｲﾙ名</param>
        public void BoringDataXmlCheck(string strBoringDataPath, Int32 intMedNo, string strXmlFileName) {
            // Applies the same DTD-then-load-then-items sequence to one data file. The report path
            // is BORING/DATA/ plus the file name, so each data file is reported under its own
            // name.
            logger.Info("START");

            try {
                // XMLﾌﾟﾛｾｯｻｺﾝﾎﾟｰﾈﾝﾄ
                if (!XmlUtil.IsDtd(strBoringDataPath + "\\", strXmlFileName, "BED0210.DTD")) {
                    //DTD不一致
                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, @"BORING/DATA/" + strXmlFileName, "0");
                    // The same two-way report as for BORING.XML: a non-empty strMsg gives an
                    // XML-syntax report, otherwise a coded report built from strECD5_8 and
                    // arystrParam. The method then returns without loading.
                    if (!string.IsNullOrEmpty(XmlUtil.strMsg)) {
                        //致命的なエラーが発生した
                        ComUtil.OutPut(intMedNo, @"BORING/DATA/" + strXmlFileName, "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    } else {
                        //致命的なエラー以外の場合
                        ComUtil.ErrOutPut(intMedNo, @"BORING/DATA/" + strXmlFileName, strOutPutPath + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                    }
                    return;
                }

                // XMLﾛｰﾄﾞ
                if (!XmlUtil.DocLoad(strBoringDataPath + "\\" + strXmlFileName)) {
                    //DTD不一致
                    ComUtil.OutPut(intMedNo, @"BORING/DATA/" + strXmlFileName, "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    // A load failure stops here, so BoringDataElementCheck runs only on a document
                    // that passed both the DTD check and the load.
                    return;
                }

                // XML項目ﾁｪｯｸ
                BoringDataElementCheck(strBoringDataPath + "\\" + strXmlFileName, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("BEDnnnn.XMLのﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringDataPath);
                logger.Error("メディア番号：" + intMedNo);
                logger.Error("XMLファイル名：" + strXmlFileName);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Dataﾌｫﾙﾀﾞ内ﾌｧｲﾙ（BEDnnnn.XML）の項目ﾁｪｯｸ
        /// </summary>
        /// <param name="strFileName">BEDﾌｧｲﾙのﾌﾙﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringDataElementCheck(string strFileName, Int32 intMedNo) {
            logger.Info("START");

            try {
                // ﾌｧｲﾙ名
                string strOutFileName;
                // Only the file name goes into report paths. For example, a full path ending in
                // BORING\DATA\BED0001.XML gives "BED0001.XML", and reports go to
                // "BORING/DATA/BED0001.XML".
                strOutFileName = Path.GetFileName(strFileName);

                // XML構文ﾁｪｯｸ
                if (!XmlUtil.DocLoad(strFileName)) {
                    // BoringDataXmlCheck has just loaded this file. Loading it again keeps vntDoc
                    // on this document and makes the method usable with a path alone.
                    ComUtil.OutPut(intMedNo, "BORING/DATA/" + strOutFileName, "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    return;
                }

                // 調査名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査名", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 調査目的
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査目的", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 調査対象
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査対象", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // ボーリング名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "ボーリング名", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // ボーリング総数
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "ボーリング総数", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // ボーリング連番
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "ボーリング連番", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 経度_度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "経度_度", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 経度_分
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "経度_分", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 経度_秒
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "経度_秒", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 緯度_度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "緯度_度", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 緯度_分
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "緯度_分", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 緯度_秒
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "緯度_秒", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 取得方法コード
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "取得方法コード", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 読取精度コード
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "読取精度コード", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 測地系
                // 参照先のﾁｪｯｸ
                bool blnSokuchi = CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "測地系", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");
                // Every item in this method is passed with kind ckNoCheck and lengths 0..0. 測地系 is
                // the one item whose result is used. When it returns true, CheckMatchString checks
                // the value found at the full path 標題情報/経度緯度情報/測地系 with the digit kind, lengths 0
                // to 2, and the allowed values "0" and "1".
                if (blnSokuchi){
                    CheckMatchString(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "標題情報/経度緯度情報/測地系", false, CheckUtil.CheckKind.ckDigit.ToString(), 0, 2, new string[] { "0", "1" });
                }

                // 調査位置住所
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査位置住所", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // コード1次
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "コード1次", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // コード2次
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "コード2次", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // コード3次
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "コード3次", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 発注機関名称
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "発注機関名称", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // テクリスコード
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "テクリスコード", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 調査期間_開始年月日
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査期間_開始年月日", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 調査期間_終了年月日
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査期間_終了年月日", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 調査会社_名称
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査会社_名称", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 調査会社_TEL
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査会社_TEL", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 調査会社_主任技師
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査会社_主任技師", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 調査会社_現場代理人
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査会社_現場代理人", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 調査会社_コア鑑定者
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査会社_コア鑑定者", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 調査会社_ボーリング責任者
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "調査会社_ボーリング責任者", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 孔口標高
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "孔口標高", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 総掘進長
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "総掘進長", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 柱状図様式
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "柱状図様式", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 試錐機_名称
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "試錐機_名称", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // エンジン_名称
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "エンジン_名称", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // ポンプ_名称
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "ポンプ_名称", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 土質岩種区分_下端深度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "土質岩種区分_下端深度", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 土質岩種区分_土質岩種区分1
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "土質岩種区分_土質岩種区分1", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");

                // 土質岩種区分_分類コード1
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/DATA/" + strOutFileName, "土質岩種区分_分類コード1", false, CheckUtil.CheckKind.ckNoCheck.ToString(), 0, 0, "");
            }
            catch (Exception ex) {
                logger.Error("BEDnnnn.XML内容ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象ファイル：" + strFileName);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     値が指定された選択肢中にあるかﾁｪｯｸ
        /// </summary>
        /// <param name="vntDoc">XML構文XDocument</param>
        /// <param name="intMedNo">メディア番号</param>
        /// <param name="strOutputPath">出力パス</param>
        /// <param name="strTagName">ﾉｰﾄﾞ項目名</param>
        /// <param name="blnBlank">ブランクフラグ</param>
        /// <param name="ckCheckKind">チェック種類</param>
        /// <param name="intMinLength">最小長さ</param>
        /// <param name="intMaxLength">最大長さ</param>
        /// <param name="aryMatchStrings">比べて対象文字列</param>
        public void CheckMatchString(XDocument vntDoc, Int32 intMedNo, string strOutputPath, string strTagName, bool blnBlank, string ckCheckKind, int intMinLength, int intMaxLength, string[] aryMatchStrings) {
            // Checks that each value of a tag passes ElementCheck and then belongs to a fixed set.
            // This is used for the 測地系 fields in BORING.XML, the DATA files and GRNDTST.XML.
            logger.Info("START");

            try {

                // Builds the list of allowed values once, before the loop, for use in the report.
                // For example, { "0", "1" } becomes 「0」、「1」, with the separator added before every
                // entry after the first.
                string strErrMsg = string.Empty;
                //エラーﾒｯｾｼﾞ作成
                if (aryMatchStrings != null) {
                    for (int intMatchString = 0; intMatchString < aryMatchStrings.Length; intMatchString++) {
                        if (intMatchString == 0) {
                            strErrMsg = strErrMsg + "「" + aryMatchStrings[intMatchString] + "」";
                        } else {
                            strErrMsg = strErrMsg + "、「" + aryMatchStrings[intMatchString] + "」";
                        }
                    }
                }

                // 値を取り出す
                string[] strArrRanks = XmlUtil.GetElement(vntDoc, strTagName);
                // ElementCheck takes an array, so a one-element array is reused for each value.
                // Each value gets its own ElementCheck call and, if needed, its own report.
                string[] strArrRank = new string[1];
                // 要素の数量分ﾙｰﾌﾟ
                for (int intCount = 0; intCount < strArrRanks.Length; intCount++) {
                    //要素の数量だけループして、チェックする
                    strArrRank[0] = strArrRanks[intCount];
                    // The membership test runs only when ElementCheck returns true, and it is an
                    // exact, case-sensitive comparison. For example, "2" can pass a digit check of
                    // length 0..2 but is not in { "0", "1" }, so 3064 is reported with the tag,
                    // the value and the allowed list.
                    bool blnFlg = CheckUtil.ElementCheck(intMedNo, strOutputPath, strTagName, strArrRank, blnBlank,
                        ckCheckKind, intMinLength, intMaxLength, "");
                    if (blnFlg) {
                        //文字列の長さ及び型OKの場合
                        if (!aryMatchStrings.Contains(strArrRank[0])) {
                            //比べて対象文字列が含まない
                            string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, strOutputPath, "1");
                            // The value shown in the report comes from strArrRanks[intCount], the
                            // same string that was copied into strArrRank[0] before ElementCheck.
                            ComUtil.ErrOutPut(intMedNo, strOutputPath, strOutPutPath + "3064", strTagName, strArrRanks[intCount], strErrMsg);
                        }
                    }

                }
            }
            catch (Exception ex) {
                logger.Error("値が指定された選択肢中にあるかﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("ドキュメントの内容：" + vntDoc);
                logger.Error("メディア番号：" + intMedNo);
                logger.Error("出力パス：" + strOutputPath);
                logger.Error("ノード項目名：" + strTagName);
                logger.Error("ブランクフラグ：" + blnBlank);
                logger.Error("チェック種類：" + ckCheckKind);
                logger.Error("最小長さ：" + intMinLength);
                logger.Error("最大長さ：" + intMaxLength);
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // When logging an exception, the allowed values are rebuilt for the log. A null or
                // empty array is written as [null], and each null entry is written as [null]. The
                // null test comes first, so Any() is never called on null.
                if (aryMatchStrings == null || !aryMatchStrings.Any()) {
                    sb.Append("比べて対象文字列=[null] ");
                } else {
                    foreach (string matchString in aryMatchStrings) {
                        if (matchString != null) {
                            sb.Append("比べて対象文字列[i]=[" + matchString + "], ");
                        } else {
                            sb.Append("比べて対象文字列[i]=[null], ");
                        }
                    }
                }
                logger.Error(sb.ToString());

                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Logﾌｫﾙﾀﾞ内ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringLogPath">Boring/Logﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringLogCheck(string strBoringLogPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boring/フォルダ内ファイル -ﾁｪｯｸ
                BoringLogFileCheck(strBoringLogPath, intMedNo);

                // Boring/Logフォルダ内フォルダ -ﾁｪｯｸ
                BoringLogFolderCheck(strBoringLogPath, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("Boring/Logﾌｫﾙﾀﾞ内ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringLogPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Logフォルダ内ファイルﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringLogPath">Boring/Logﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringLogFileCheck(string strBoringLogPath, Int32 intMedNo) {
            logger.Info("START");

            // The LOG folder holds no index XML that this class validates. Each file found is only
            // passed to RecordFileName with the report folder BORING\LOG.
            try {
                // Boringﾌｫﾙﾀﾞﾘｽﾄ
                string[] sFile = ComUtil.GetFile(strBoringLogPath);

                //無ければ、処理終了
                if (sFile.Length == 0 || string.IsNullOrEmpty(sFile[0].Trim())) {
                    return;
                }

                // 取得したファイルの中からボーリングログチェック対象ファイルはあるかどうか
                for (int intFCount = 0; intFCount < sFile.Length; intFCount++) {
                    // 規定外のﾌｧｲﾙ名ﾘｽﾄへの記録  
                    CheckUtil.RecordFileName(intMedNo, "BORING\\LOG", sFile[intFCount]);
                }
            }
            catch (Exception ex) {
                logger.Error("Boring/Logﾌｫﾙﾀﾞ内ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringLogPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Logフォルダ内フォルダ(-)ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringLogPath">Boring/Logﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringLogFolderCheck(string strBoringLogPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boring Logﾌｫﾙﾀﾞの下に、ﾌｫﾙﾀﾞがありません
                string[] aryLogFolders = new string[1];
                aryLogFolders[0] = string.Empty;
                // A single empty string as the expected list, as for DATA, with the report path
                // BORING/LOG/.
                ComUtil.IsFolder(strBoringLogPath, @"BORING/LOG/", aryLogFolders, intMedNo);

            }
            catch (Exception ex) {
                logger.Error("Boring/Logﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringLogPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Draﾌｫﾙﾀﾞ内ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringDraPath">Boring/Draﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringDraCheck(string strBoringDraPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boring/フォルダ内ファイル -ﾁｪｯｸ
                BoringDraFileCheck(strBoringDraPath, intMedNo);

                // Boring/Draフォルダ内フォルダ -ﾁｪｯｸ
                BoringDraFolderCheck(strBoringDraPath, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("Boring/Draﾌｫﾙﾀﾞ内ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringDraPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Draフォルダ内ファイルﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringDraPath">Boring/Draﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringDraFileCheck(string strBoringDraPath, Int32 intMedNo) {
            logger.Info("START");

            // DRA is handled like LOG: no XML validation, and every file name is passed to
            // RecordFileName under BORING\DRA.
            try {
                // Boringﾌｫﾙﾀﾞﾘｽﾄ
                string[] sFile = ComUtil.GetFile(strBoringDraPath);

                //無ければ、処理終了
                if (sFile.Length == 0 || string.IsNullOrEmpty(sFile[0].Trim())) {
                    return;
                }

                // 取得したファイルの中からボーリングドラチェック対象ファイルはあるかどうか
                for (int intFCount = 0; intFCount < sFile.Length; intFCount++) {
                    // 規定外のﾌｧｲﾙ名ﾘｽﾄへの記録  
                    CheckUtil.RecordFileName(intMedNo, "BORING\\DRA", sFile[intFCount]);
                }
            }
            catch (Exception ex) {
                logger.Error("Boring/Draﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringDraPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Draﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞ(-)ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringDraPath">Boring/Draﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringDraFolderCheck(string strBoringDraPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boring Draﾌｫﾙﾀﾞの下に、ﾌｫﾙﾀﾞがありません
                string[] aryLogFolders = new string[1];
                aryLogFolders[0] = string.Empty;
                // The same one-empty-entry expected list, reported under BORING/DRA/.
                ComUtil.IsFolder(strBoringDraPath, @"BORING/DRA/", aryLogFolders, intMedNo);

            }
            catch (Exception ex) {
                logger.Error("Boring/Draﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringDraPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Picﾌｫﾙﾀﾞ内ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringPicPath">Boring/Picﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringPicCheck(string strBoringPicPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // BoringPic/フォルダ内ファイル -ﾁｪｯｸ
                BoringPicFileCheck(strBoringPicPath, intMedNo);

                // BoringPic/フォルダ内フォルダ -ﾁｪｯｸ
                BoringPicFolderCheck(strBoringPicPath, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("Boring/Draﾌｫﾙﾀﾞ内ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringPicPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Picﾌｫﾙﾀﾞ内ﾌｧｲﾙ(COREPIC.XML)ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringPicPath">Boring/Picﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringPicFileCheck(string strBoringPicPath, Int32 intMedNo) {
            // COREPIC.XML is the only file given XML handling in PIC. All files, including it and
            // its DTD, are passed to RecordFileName under BORING\PIC.
            logger.Info("START");

            try {
                // Boringﾌｫﾙﾀﾞﾘｽﾄ
                string[] sFile = ComUtil.GetFile(strBoringPicPath);

                //無ければ、処理終了
                if (sFile.Length == 0 || string.IsNullOrEmpty(sFile[0].Trim())) {
                    return;
                }

                for (int intFCount = 0; intFCount < sFile.Length; intFCount++) {
                    // The comparison is case-insensitive through the ja-JP upper-casing.
                    // CPIC0110.DTD must sit beside COREPIC.XML in the PIC folder for the
                    // validation to run.
                    if ("COREPIC.XML".Equals(sFile[intFCount].ToUpper(new CultureInfo("ja-JP", false)))) {
                        FileFolderExistsCheckUtil.Add(strBoringPicPath + "\\COREPIC.XML", intMedNo, false);
                        bool blnFlg = File.Exists(strBoringPicPath + "\\CPIC0110.DTD");
                        if (!blnFlg) {
                            //DTDファイルが存在しない
                            string strOutPutPath = ComUtil.SetPathEcd14(1, @"BORING/PIC/", "0");
                            ComUtil.ErrOutPut(intMedNo, @"BORING/PIC/", strOutPutPath + "3033", "CPIC0110.DTD");
                        }
                        // As for BORING.XML, validation needs both the media-number match from
                        // GetFirstMediaNum and the DTD. A missing DTD leaves only the 3033 report.
                        if (FileFolderExistsCheckUtil.GetFirstMediaNum("COREPIC.XML") == intMedNo & blnFlg) {
                            BoringPicXmlCheck(strBoringPicPath, intMedNo);
                        }

                    }

                    // 規定外のﾌｧｲﾙ名ﾘｽﾄへの記録
                    CheckUtil.RecordFileName(intMedNo, "BORING\\PIC", sFile[intFCount]);

                }
            }
            catch (Exception ex) {
                logger.Error("BoringPic/ﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringPicPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Picフォルダ内フォルダ-ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringPicPath">Boring/Picﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringPicFolderCheck(string strBoringPicPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boring Picﾌｫﾙﾀﾞの下に、ﾌｫﾙﾀﾞがありません
                string[] aryPicFolders = new string[1];
                aryPicFolders[0] = string.Empty;
                ComUtil.IsFolder(strBoringPicPath, @"BORING/PIC/", aryPicFolders, intMedNo);

            }
            catch (Exception ex) {
                logger.Error("Boring/Picﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringPicPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Picﾌｫﾙﾀﾞ内ﾌｧｲﾙ（COREPIC.XML）のﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringPicPath">Boring/Picﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringPicXmlCheck(string strBoringPicPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // IsDtd validates COREPIC.XML against CPIC0110.DTD before any load. A failure
                // takes one of the two report branches and returns.
                bool blnFlg = XmlUtil.IsDtd(strBoringPicPath + "\\", "COREPIC.XML", "CPIC0110.DTD");
                if (!blnFlg) {
                    //DTD不一致
                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, @"BORING/PIC/COREPIC.XML", "0");
                    if (!string.IsNullOrEmpty(XmlUtil.strMsg)) {
                        //致命的なエラーが発生した
                        ComUtil.OutPut(intMedNo, @"BORING/PIC/COREPIC.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    } else {
                        //致命的なエラー以外の場合
                        ComUtil.ErrOutPut(intMedNo, @"BORING/PIC/COREPIC.XML", strOutPutPath + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                    }
                    return;
                }

                // XMLﾛｰﾄﾞ
                bool blnLoadFlg = XmlUtil.DocLoad(strBoringPicPath + "\\COREPIC.XML");
                // A load failure is reported as an XML-syntax finding. The photo names below are
                // then not stored.
                if (!blnLoadFlg) {
                    //DTD不一致
                    ComUtil.OutPut(intMedNo, @"BORING/PIC/COREPIC.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    return;
                }

                // XML項目ﾁｪｯｸ
                BoringPicElementCheck(strBoringPicPath + "\\COREPIC.XML", intMedNo);
                // BoringXmlMedNo is written here with this media number, the same property
                // BoringXmlCheck sets for BORING.XML. The photo names are read from vntDoc, which
                // BoringPicElementCheck has just reloaded with COREPIC.XML.
                BaseProperty.xmlFileProperty.BoringXmlMedNo = intMedNo;
                // 写真ﾌｧｲﾙ名称
                BaseProperty.xmlFileProperty.AryBoringPicFileName = XmlUtil.GetElement(XmlUtil.vntDoc, "写真ファイル名");

            }
            catch (Exception ex) {
                logger.Error("Corepic.XMLのﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringPicPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Picﾌｫﾙﾀﾞ内ﾌｧｲﾙ（COREPIC.XML）の項目ﾁｪｯｸ
        /// </summary>
        /// <param name="strFileName">COREPIC.XMLのﾌﾙﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringPicElementCheck(string strFileName, Int32 intMedNo) {
            logger.Info("START");

            // The checks below are a fixed list. 適用要領基準 is looked up by the path 共通情報/適用要領基準 here,
            // while BORING.XML uses the bare tag. 写真ファイル名 uses twelve pattern entries for a fixed
            // twelve-character name such as "C0001001.JPG". 撮影年月日 uses ten entries for the
            // ccyy-mm-dd form and 撮影時間 five for hh:mm. Both of those are passed with the blank
            // flag set.
            try {
                // XML構文ﾁｪｯｸ
                bool blnDocFlg = XmlUtil.DocLoad(strFileName);
                // Reloads COREPIC.XML so that vntDoc holds it. On failure, one syntax report is
                // made and none of the item checks run.
                if (!blnDocFlg) {
                    ComUtil.OutPut(intMedNo, @"BORING/PIC/COREPIC.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    return;
                }

                // 適用要領基準
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "共通情報/適用要領基準",
                    false, CheckUtil.CheckKind.ckExact.ToString(), 0, 60, "NEXCO土質地質調査編201507");

                // 写真ファイル名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "写真ファイル名",
                    false, CheckUtil.CheckKind.ckLHan.ToString(), 12, 12, "sCcRr,xNum,xNum,xNum,xNum,xNum,xNum,xNum,s.,sJj,sPp,sGg", "「Cnnnnmmm.JPG」or「RKKKKLLL.JPG」形式");

                // ボーリング名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "ボーリング名",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // ボーリング連番
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "ボーリング連番",
                    false, CheckUtil.CheckKind.ckDigit.ToString(), 0, 4, "");

                // コア上端深度
                CheckDecimalCount(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "コア上端深度",
                    false, CheckUtil.CheckKind.ckReal.ToString(), 0, 8, "", "8桁以内、小数点以下第2位まで記入", 2);

                // コア下端深度
                CheckDecimalCount(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "コア下端深度",
                    false, CheckUtil.CheckKind.ckReal.ToString(), 0, 8, "", "8桁以内、小数点以下第2位まで記入", 2);

                // 撮影年月日
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "撮影年月日",
                    true, CheckUtil.CheckKind.ckHan.ToString(), 10, 10, "xNum,xNum,xNum,xNum,s-,xNum,xNum,s-,xNum,xNum", " 「 ccyy-mm-dd 」形式 ");

                // 撮影時間
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "撮影時間",
                    true, CheckUtil.CheckKind.ckHan.ToString(), 5, 5, "xNum,xNum,s:,xNum,xNum", "「 hh:mm 」形式 ");

                // 撮影日天候
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "撮影日天候",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // 撮影箇所
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "撮影箇所",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // コア写真ｺﾒﾝﾄ
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "コア写真コメント",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // コメント
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "コメント",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // ｿﾌﾄﾒｰｶﾕｰｻﾞ用TAG
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/PIC/COREPIC.XML", "ソフトメーカ用TAG",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

            }
            catch (Exception ex) {
                logger.Error("Corepic.XML内容ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("Corepic.XMLのフルパス名：" + strFileName);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TESTﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestPath">Boring/TESTﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestCheck(string strBoringTestPath, Int32 intMedNo) {
            logger.Info("START");

            // File check first, on purpose. Handling GRNDTST.XML fills ListBoringTestFileName and
            // the TSnnnmmmFolder field, and BoringTestFolderCheck builds its expected subfolder
            // list from them. Reversing the calls would make the folder check read lists not yet
            // filled from this GRNDTST.XML.
            try {
                // Boring/Testファイル -ﾁｪｯｸ
                BoringTestFileCheck(strBoringTestPath, intMedNo);

                // Boring/Testフォルダ -ﾁｪｯｸ
                BoringTestFolderCheck(strBoringTestPath, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("Boring/Testﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringTestPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TESTﾌｫﾙﾀﾞ内ﾌｧｲﾙ-ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestPath">Boring/TESTﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestFileCheck(string strBoringTestPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boringﾌｫﾙﾀﾞﾘｽﾄ
                string[] sFile = ComUtil.GetFile(strBoringTestPath);

                //無ければ、処理終了
                if (sFile.Length == 0 || string.IsNullOrEmpty(sFile[0].Trim())) {
                    return;
                }

                // Two index files are handled here, each with its own DTD beside it: GRNDTST.XML
                // with GTST0120.DTD and STLIST.XML with ST0210.DTD. Both are separate if
                // statements, so one file name can match at most one of them. Every name is
                // recorded under BORING\TEST afterwards.
                for (int intFCount = 0; intFCount < sFile.Length; intFCount++) {
                    // 取得したファイルの中からボーリングチェック対象ファイルはあるかどうか
                    // GRNDTST.XML
                    if ("GRNDTST.XML".Equals(sFile[intFCount].ToUpper(new CultureInfo("ja-JP", false)))) {
                        // GRNDTST.XML is registered, then queried with GetFirstMediaNum, in the
                        // same order as the other index files.
                        FileFolderExistsCheckUtil.Add(strBoringTestPath + "\\GRNDTST.XML", intMedNo, false);
                        bool blnFlg = File.Exists(strBoringTestPath + "\\GTST0120.DTD");
                        if (!blnFlg) {
                            //DTDファイルが存在しない
                            string strOutPutPath = ComUtil.SetPathEcd14(1, @"BORING/TEST/", "0");
                            ComUtil.ErrOutPut(intMedNo, @"BORING/TEST/", strOutPutPath + "3033", "GTST0120.DTD");
                        }
                        // Only the media that GetFirstMediaNum returns for GRNDTST.XML, and only
                        // with the DTD present, runs the content check. That check is also what
                        // fills the TEST file lists.
                        if (FileFolderExistsCheckUtil.GetFirstMediaNum("GRNDTST.XML") == intMedNo & blnFlg) {
                            BoringTestGrndtstXmlCheck(strBoringTestPath, intMedNo);
                        }

                    }
                    // STLIST.XML
                    if ("STLIST.XML".Equals(sFile[intFCount].ToUpper(new CultureInfo("ja-JP", false)))) {
                        // STLIST.XML follows the same register, DTD-exists and media-number gate,
                        // with ST0210.DTD.
                        FileFolderExistsCheckUtil.Add(strBoringTestPath + "\\STLIST.XML", intMedNo, false);
                        bool blnFlg = File.Exists(strBoringTestPath + "\\ST0210.DTD");
                        if (!blnFlg) {
                            //DTDファイルが存在しない
                            string strOutPutPath = ComUtil.SetPathEcd14(1, @"BORING/TEST/", "0");
                            ComUtil.ErrOutPut(intMedNo, @"BORING/TEST/", strOutPutPath + "3033", "ST0210.DTD");
                        }
                        if (FileFolderExistsCheckUtil.GetFirstMediaNum("STLIST.XML") == intMedNo & blnFlg) {
                            BoringTestStlistXmlCheck(strBoringTestPath, intMedNo);
                        }
                    }
                    // 規定外のﾌｧｲﾙ名ﾘｽﾄへの記録
                    CheckUtil.RecordFileName(intMedNo, "BORING\\TEST", sFile[intFCount]);
                }
            }
            catch (Exception ex) {
                logger.Error("BoringTest/ﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringTestPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TESTﾌｫﾙﾀﾞ内ファイル（GRNDTST.XML）のﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestPath">Boring/TESTﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestGrndtstXmlCheck(string strBoringTestPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Unlike BORING.XML or COREPIC.XML, there is no separate DocLoad after the DTD
                // check. The element check's own DocLoad is the only load of GRNDTST.XML.
                bool blnFlg = XmlUtil.IsDtd(strBoringTestPath + "\\", "GRNDTST.XML", "GTST0120.DTD");
                if (!blnFlg) {
                    //DTD不一致
                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, @"BORING/TEST/GRNDTST.XML", "0");
                    if (!string.IsNullOrEmpty(XmlUtil.strMsg)) {
                        //致命的なエラーが発生した
                        ComUtil.OutPut(intMedNo, @"BORING/TEST/GRNDTST.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    } else {
                        //致命的なエラー以外の場合
                        ComUtil.ErrOutPut(intMedNo, @"BORING/TEST/GRNDTST.XML", strOutPutPath + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                    }
                    return;
                }

                // ﾃｽﾄｺｰﾄﾞ項目ﾁｪｯｸ
                BoringTestGrndtstElementCheck(strBoringTestPath + "\\GRNDTST.XML", intMedNo);
            }
            catch (Exception ex) {
                logger.Error("GRNDTST.XMLのﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringTestPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TESTﾌｫﾙﾀﾞ内ファイル（GRNDTST.XML）の項目ﾁｪｯｸとﾌｧｲﾙ名設定処理
        /// </summary>
        /// <param name="strFileName">GRNDTST.XMLのﾌﾙﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestGrndtstElementCheck(string strFileName, Int32 intMedNo) {
            // Checks GRNDTST.XML in three parts: the standard item checks, hand-written format
            // rules for 規格番号, 基準番号 and フォルダ名, and cross checks of names. It finishes with
            // SetXmlFiles, which fills the shared lists that the TEST folder checks read.
            logger.Info("START");

            try {
                string[] arystrRanks = new string[1];
                // XML構文ﾁｪｯｸ
                bool blnDocFlg = XmlUtil.DocLoad(strFileName);
                // Loads GRNDTST.XML into vntDoc. A load failure gives one syntax report and skips
                // everything below, including SetXmlFiles, so the TEST file lists get no entries
                // from this file.
                if (!blnDocFlg) {
                    ComUtil.OutPut(intMedNo, @"BORING/TEST/GRNDTST.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    return;
                }

                // 適用要領基準
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "適用要領基準",
                    false, CheckUtil.CheckKind.ckExact.ToString(), 0, 60, "NEXCO土質地質調査編201507");

                // 地点名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "地点名",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // ﾎﾞｰﾘﾝｸﾞ交換用ﾃﾞｰﾀﾌｧｲﾙ名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "ボーリング交換用データファイル名",
                    true, CheckUtil.CheckKind.ckHan.ToString(), 0, 12, "sBb,sEe,sDd,xNum,xNum,xNum,xNum,s.,sXx,sMm,sLl", "「BEDnnnn.XML」形式");

                // 経度_度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "経度_度",
                    false, CheckUtil.CheckKind.ckDigit.ToString(), 0, 4, "");

                // 経度_分
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "経度_分",
                    false, CheckUtil.CheckKind.ckDigit.ToString(), 0, 2, "");

                // 経度_秒
                CheckDecimalCount(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "経度_秒",
                    false, CheckUtil.CheckKind.ckReal.ToString(), 0, 8, "", "8桁以内、小数点以下第4位まで記入", 4);

                // 緯度_度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "緯度_度",
                    false, CheckUtil.CheckKind.ckDigit.ToString(), 0, 4, "");

                // 緯度_分
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "緯度_分",
                    false, CheckUtil.CheckKind.ckDigit.ToString(), 0, 2, "");

                // 緯度_秒
                CheckDecimalCount(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "緯度_秒",
                    false, CheckUtil.CheckKind.ckReal.ToString(), 0, 8, "", "8桁以内、小数点以下第4位まで記入", 4);

                // 測地系
                CheckMatchString(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "測地系", false, CheckUtil.CheckKind.ckDigit.ToString(), 0, 2, new string[] { "0", "1" });

                // 標高
                CheckDecimalCount(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "標高",
                    false, CheckUtil.CheckKind.ckReal.ToString(), 0, 8, "", "8桁以内、小数点以下第2位まで記入", 2);

                // 位置情報ｺﾒﾝﾄ
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "位置情報コメント",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 256, "");

                // 電子ﾃﾞｰﾀｼｰﾄﾌｧｲﾙ名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "電子データシートファイル名",
                    false, CheckUtil.CheckKind.ckLHan.ToString(), 12, 12, "sTt,sSs,xNum,xNum,xNum,xNum,xNum,xNum,s.,sPp,sDd,sFf", "「TSnnnmmm.PDF」形式");

                // 電子ﾃﾞｰﾀｼｰﾄ作成ｿﾌﾄｳｪｱ名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "電子データシート作成ソフトウェア名",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // ﾃﾞｰﾀｼｰﾄ交換用ﾃﾞｰﾀﾌｧｲﾙ名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "データシート交換用データファイル名",
                    true, CheckUtil.CheckKind.ckLHan.ToString(), 12, 12, "sTt,sSs,xNum,xNum,xNum,xNum,xNum,xNum,s.,sXx,sMm,sLl", "「TSnnnmmm.XML」形式");

                // ﾃﾞｰﾀｼｰﾄ交換用ﾃﾞｰﾀ作成ｿﾌﾄｳｪｱ名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "データシート交換用データ作成ソフトウェア名",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // 試験ｺｰﾄﾞ
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "試験コード",
                    false, CheckUtil.CheckKind.ckLHan.ToString(), 5, 5, "");

                // 規格番号
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "規格番号",
                    true, CheckUtil.CheckKind.ckLHan.ToString(), 0, 16, "");

                // 基準番号
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "基準番号",
                    true, CheckUtil.CheckKind.ckLHan.ToString(), 0, 16, "");

                // 試験名称
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "試験名称",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // 試料番号
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "試料番号",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // 試料採取情報
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "試料採取情報",
                    true, CheckUtil.CheckKind.ckDigit.ToString(), 0, 2, "");

                // 試験上端深度
                CheckDecimalCount(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "試験上端深度",
                    true, CheckUtil.CheckKind.ckReal.ToString(), 0, 8, "", "8桁以内、小数点以下第2位までで", 2);

                // 試験下端深度
                CheckDecimalCount(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "試験下端深度",
                    true, CheckUtil.CheckKind.ckReal.ToString(), 0, 8, "", "8桁以内、小数点以下第2位まで記入", 2);

                // 試験開始年月日
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "試験開始年月日",
                    false, CheckUtil.CheckKind.ckHan.ToString(), 0, 10, "xNum,xNum,xNum,xNum,s-,xNum,xNum,s-,xNum,xNum", "「 ccyy-mm-dd 」形式 ");

                // 試験終了年月日
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "試験終了年月日",
                    false, CheckUtil.CheckKind.ckHan.ToString(), 0, 10, "xNum,xNum,xNum,xNum,s-,xNum,xNum,s-,xNum,xNum", "「 ccyy-mm-dd 」形式 ");

                // 試験者
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "試験者",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // ﾃﾞｼﾞﾀﾙ試料供試体写真ﾌｧｲﾙ名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "デジタル試料供試体写真ファイル名",
                    true, CheckUtil.CheckKind.ckHan.ToString(), 12, 12, "sSs,xNum,xNum,xNum,xNum,xNum,xNum,xHan,s.,sJj,sPp,sGg");

                // 写真内容
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "写真内容",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // 各種試験ｺﾒﾝﾄ
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "各種試験コメント",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // ｺﾒﾝﾄ
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "コメント",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // ｿﾌﾄﾒｰｶﾕｰｻﾞ用TAG
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/TEST/GRNDTST.XML", "ソフトメーカ用TAG",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                //規格番号の値の一致チェック
                //規格番号の値は「JIS　A１２００-１２９５」形式で８桁＋「-」＋８桁と１０桁を確認する 
                arystrRanks = XmlUtil.GetElement(XmlUtil.vntDoc, "規格番号");
                // Each 規格番号 value is tested separately. Blank values are skipped, which matches
                // the blank flag set for this item in its ItemCheck above.
                for (int i = 0; i < arystrRanks.Length; i++) {
                    if (!string.IsNullOrEmpty(arystrRanks[i].Trim())) {   
                        // The prefix test uses the first eight characters before trimming. For
                        // "JIS A 1234-5678", Substring(0, 8) is "JIS A 12" and the detail test
                        // follows. With a leading space, " JIS A 1234-5678" gives " JIS A 1",
                        // which trims to "JIS A 1", so the value goes to the 3073 report in the
                        // else branch.
                        if (arystrRanks[i].Length >= 8 && "JIS A 12".Equals(arystrRanks[i].Substring(0, 8).Trim().ToUpper(new CultureInfo("ja-JP", false)))) {
                            // The detail test works on the trimmed value. For "JIS A 1234-5678":
                            // the length is 15 (at least 11), Substring(8, 2) is "34", the last
                            // four characters are "5678", and the character at index 10 is "-", so
                            // the value passes. When the length test fails, the || short-circuits
                            // and Substring(10, 1) is never evaluated.
                            if (!(arystrRanks[i].Trim().Length >= 11 &&
                                arystrRanks[i].Trim().Substring(8, 2).IsSNum() &&
                                arystrRanks[i].Trim().Substring(arystrRanks[i].Trim().Length - 4, 4).IsSNum()) ||
                                !string.Equals("-", arystrRanks[i].Trim().Substring(10, 1))) {
                                //[規格番号] [{0}]に、適切でない書式は使われています。
                                string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                                ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3073", arystrRanks[i]);
                            }
                        } else {
                            //[規格番号] [{0}]に、適切でない書式は使われています。 
                            string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                            // Any non-blank value not starting with "JIS A 12" gets the same 3073
                            // report as a badly formed JIS value.
                            ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3073", arystrRanks[i]);
                        }
                    }
                }
      
                //基準番号の値(「ＪＧＳ　１２３４－５６７８」か「ＪＨＳ　１２３－４５６７」)の一致チェック             
                arystrRanks = XmlUtil.GetElement(XmlUtil.vntDoc, "基準番号");
                // 基準番号 accepts two prefixes with different layouts, JGS and JHS. Each has its own
                // report code, and a third code covers any other prefix. Blank values are skipped.
                for (int i = 0; i < arystrRanks.Length; i++) {
                    if (!string.IsNullOrEmpty(arystrRanks[i].Trim())) {
                        // The JGS layout is a space, four digits, "-" and four digits. For "JGS
                        // 1234-5678": the length is 13, Substring(4, 4) is "1234", the last four
                        // are "5678" and index 8 is "-", so it passes. "JGS1234-5678" has "5" at
                        // index 8 and gets 3074.
                        if (arystrRanks[i].Length >= 3 && "JGS".Equals(arystrRanks[i].Substring(0, 3).Trim().ToUpper(new CultureInfo("ja-JP", false)))) {
                            //「ＪＧＳ　－」 書式を決まるかどうか
                            if (!(arystrRanks[i].Trim().Length >= 9 &&
                                arystrRanks[i].Trim().Substring(4, 4).IsSNum() &&
                                arystrRanks[i].Trim().Substring(arystrRanks[i].Trim().Length - 4, 4).IsSNum()) ||
                                !string.Equals("-", arystrRanks[i].Trim().Substring(8, 1))) {
                                //[基準番号] [{0}]に、適切でない書式が使われています。
                                string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                                ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3074", arystrRanks[i]);
                            }
                        } else if (arystrRanks[i].Length >= 3 && "JHS".Equals(arystrRanks[i].Substring(0, 3).Trim().ToUpper(new CultureInfo("ja-JP", false)))) {
                            //「ＪＨＳ　－」 書式を決まるかどうか
                            if (!(arystrRanks[i].Trim().Length >= 8 &&
                                arystrRanks[i].Trim().Substring(4, 3).IsSNum() &&
                                arystrRanks[i].Trim().Substring(arystrRanks[i].Trim().Length - 4, 4).IsSNum()) ||
                                !string.Equals("-", arystrRanks[i].Trim().Substring(7, 1))) {
                                //[基準番号] [{0}]に、適切でない書式が使われています。
                                string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                                // The JHS layout has three digits before the "-". For "JHS
                                // 123-4567": the length is 12 (at least 8), Substring(4, 3) is
                                // "123", the last four are "4567" and index 7 is "-", so it
                                // passes. Failures get 3075.
                                ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3075", arystrRanks[i]);
                            }
                        } else {
                            //[基準番号] [{0}]に、適切でない書式が使われています。
                            string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                            // A value starting with neither JGS nor JHS, compared
                            // case-insensitively on the first three characters, gets 3076.
                            ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3076", arystrRanks[i]);
                        }
                    }
                }

                //フォルダ名の値のチェック
                //値は「BRGnnnn」,「BRGnnnnA」,「SITnnnn」の形式
                arystrRanks = XmlUtil.GetElement(XmlUtil.vntDoc, "フォルダ名");
                // フォルダ名 must be BRGnnnn, BRGnnnnA or SITnnnn. The prefix is first matched
                // case-insensitively. Within the error branches, a case-sensitive Compare then
                // chooses between 3077 (the prefix is not exactly upper case) and 3078 (any other
                // layout fault).
                for (int i = 0; i < arystrRanks.Length; i++) {
                    if (!string.IsNullOrEmpty(arystrRanks[i].Trim())) {
                        // Length >= 3 is tested on the untrimmed value, and the prefix comes from
                        // its first three characters. A leading space therefore sends the name to
                        // the final else and 3078.
                        if (arystrRanks[i].Length >= 3 && "BRG".Equals(arystrRanks[i].Substring(0, 3).Trim().ToUpper(new CultureInfo("ja-JP", false)))) {
                            //「BRGnnnn | BRGnnnnA」書式を決まるかどうか
                            //フォルダ名が「BRGnnnn」
                            if (arystrRanks[i].Trim().Length == 7) {
                                // For a seven-character name such as "BRG0001", only the four
                                // characters after the prefix are tested with IsSNum. If that test
                                // passes, there is no report, even for a lower-case "brg0001".
                                if (!arystrRanks[i].Trim().Substring(3, 4).IsSNum()) {
                                    // Reached only when the tail fails IsSNum. string.Compare with
                                    // no options is case-sensitive, so a name starting "brg" gets
                                    // 3077 and one starting "BRG" gets 3078.
                                    if (string.Compare(arystrRanks[i].Trim().Substring(0, 3), "BRG") != 0) {
                                        //[フォルダ名]の値「{0}」が「BRG」で始まっていません
                                        string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                                        ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3077", arystrRanks[i]);
                                    } else {
                                        //[フォルダ名]の値「{0}」が「BRGnnnn」または「BRGnnnnA」以外の形式で記されています。
                                        string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                                        ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3078", arystrRanks[i]);
                                    };
                                }
                            //BRGnnnnA 
                            } else if (arystrRanks[i].Trim().Length == 8) {
                                // For eight characters, the tail must pass IsSNum and the last
                                // character must be exactly "A". For example, "BRG0001B" gets
                                // 3078, "brg0001B" gets 3077, and "BRG0001a" gets 3078 because the
                                // "A" comparison is case-sensitive.
                                if (!arystrRanks[i].Trim().Substring(3, 4).IsSNum() || 
                                    !"A".Equals(arystrRanks[i].Trim().Substring(7, 1))) {
                                    if (string.Compare(arystrRanks[i].Trim().Substring(0, 3), "BRG") != 0) {
                                        //[フォルダ名]の値「{0}」が「BRG」で始まっていません
                                        string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                                        ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3077", arystrRanks[i]);
                                    } else {
                                        //[フォルダ名]の値「{0}」が「BRGnnnn」または「BRGnnnnA」以外の形式で記されています。
                                        string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                                        ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3078", arystrRanks[i]);
                                    };
                                }
                            } else {
                                //[フォルダ名]の値「{0}」が「BRGnnnn」または「BRGnnnnA」以外の形式で記されています。
                                string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                                // A BRG-prefixed name of any length other than 7 or 8, such as
                                // "BRG01", gets 3078 without any further test.
                                ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3078", arystrRanks[i]);
                            }
                        } else if (arystrRanks[i].Length >= 3 && "SIT".Equals(arystrRanks[i].Substring(0, 3).Trim().ToUpper(new CultureInfo("ja-JP", false)))) {
                            //「SITnnnn」 書式を決まるかどうか
                            if (arystrRanks[i].Trim().Length != 7 || !arystrRanks[i].Trim().Substring(3, 4).IsSNum()) {
                                // SIT names must be exactly seven characters with a tail that
                                // passes IsSNum. A failure splits on the exact prefix: for example
                                // "sit01" gets 3077 and "SIT01" gets 3078.
                                if (string.Compare(arystrRanks[i].Trim().Substring(0, 3), "SIT") != 0) {
                                    //[フォルダ名]の値「{0}」が「SIT」で始まっていません
                                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                                    ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3077", arystrRanks[i]);
                                } else {
                                    //[フォルダ名]の値「{0}」が「BRGnnnn」または「BRGnnnnA」以外の形式で記されています。
                                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                                    ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3078", arystrRanks[i]);
                                };
                            }
                        } else {
                            //[フォルダ名]の値「{0}」が「BRGnnnn」または「BRGnnnnA」以外の形式で記されています。
                            string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                            // Names with any other prefix, such as "ABC0001", get 3078.
                            ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3078", arystrRanks[i]);
                        }
                    }
                }
                
                //各群（SP,LR,ST,TX・・・・）のフォルダ名チェック
                RepeatCheckBoringTestSBFolder(XmlUtil.vntDoc, intMedNo);

                //試験情報/各種試験情報/電子データシートファイル名、データシート交換用データファイル名の連番チェック
                BoringTestGrndtstElementFileNameCheck(XmlUtil.vntDoc, intMedNo);

                // 試験情報ﾉｰﾄﾞがあるかどうか
                List<XElement> lstShiken = XmlUtil.GetElementsByTagName(XmlUtil.vntDoc, "試験情報");
                // GRNDTST.XML without any 試験情報 element gets a 3079 report. Processing continues to
                // SetXmlFiles all the same, which then adds nothing to the shared lists because
                // its loops have no elements.
                if (lstShiken.Count == 0) {
                    //「試験情報」がないもの場合
                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                    ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3079");
                }

                // SetXmlFiles runs last, after every report from this method. It fills
                // ListBoringTestFileName and the TSnnnmmmFolder field from the 試験情報 elements, for
                // BoringTestFolderCheck to read later.
                SetXmlFiles(XmlUtil.vntDoc, intMedNo);

            }
            catch (Exception ex) {
                logger.Error("GRNDTST.XML内容ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("GRNDTST.XMLのフルパス名：" + strFileName);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// 少数点の桁数ﾁｪｯｸ
        /// </summary>
        /// <param name="vntDoc">XML構文XDocument</param>
        /// <param name="intMedNo">メディア番号</param>
        /// <param name="strOutputPath">出力パス</param>
        /// <param name="strTagName">ノード項目名</param>
        /// <param name="blnBlank">ブランクフラグ</param>
        /// <param name="ckCheckKind">チェック種類</param>
        /// <param name="intMinLength">最小長さ</param>
        /// <param name="intMaxLength">最大長さ</param>
        /// <param name="strFormat">文字列のフォーマット</param>
        /// <param name="strErrorMsg">エラーメッセージ</param>
        /// <param name="intDecimalCount">数量</param>
        public void CheckDecimalCount(XDocument vntDoc, Int32 intMedNo, string strOutputPath, string strTagName, bool blnBlank, string ckCheckKind, int intMinLength, int intMaxLength, string strFormat, string strErrorMsg, int intDecimalCount) {
            // Checks real-number items: each value must pass ElementCheck, pass CheckStrToFloat,
            // and have exactly intDecimalCount digits after its last dot. It is used for seconds
            // of longitude and latitude (4 places) and for elevations, lengths and depths (2
            // places).
            logger.Info("START");
            
            try {
                // 小数点位置
                int intPointIndex;
                // 長さ
                int intLen = 0;
                // A tag can occur several times. Each occurrence is checked separately through the
                // one-element array below, the same technique as CheckMatchString.
                string[] arystrRanks = XmlUtil.GetElement(vntDoc, strTagName);
                string[] arystrRank = new string[1];
                // 要素の数量分ﾙｰﾌﾟ
                for (int i = 0; i < arystrRanks.Length; i++) {
                    arystrRank[0] = arystrRanks[i];
                    // Unlike CheckMatchString, this call passes strFormat and strErrorMsg to
                    // ElementCheck. The same strErrorMsg also becomes the third argument of the
                    // 3063 reports here.
                    bool blnFlg = CheckUtil.ElementCheck(intMedNo, strOutputPath, strTagName, arystrRank, blnBlank, ckCheckKind, intMinLength, intMaxLength, strFormat, strErrorMsg);
                    if (blnFlg) {
                        // 文字列の長さ及び型OKの場合
                        if (arystrRank[0].Length != 0) {
                            // 要素の値空ではない場合
                            if (!arystrRanks[i].CheckStrToFloat()) {
                                //[{0}]の値「{1}」が、浮動小数点数の正規表現に一致しません。{2}
                                string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, strOutputPath, "1");
                                // A value that fails CheckStrToFloat is reported once with 3063,
                                // and the digit count is not examined.
                                ComUtil.ErrOutPut(intMedNo, strOutputPath, strOutPutPath + "3063", strTagName, arystrRanks[i], strErrorMsg);
                            } else {
                                // 位置。
                                intLen = 0;
                                // LastIndexOf finds the last dot. For "12.3456", the index is 2
                                // and the remainder "3456" has length 4. Without a dot, intLen
                                // stays 0.
                                intPointIndex = arystrRanks[i].LastIndexOf(".");
                                if (intPointIndex >= 0) {
                                    // 小数点を付けてから、小数点以降の長さ
                                    intLen = arystrRanks[i].Substring(intPointIndex + 1).Length;
                                }
                                // The number of decimals must match exactly, not merely stay below
                                // the limit. With a count of 4, "12.3456" passes, while "12.345"
                                // (3 places) and "12" (0 places) both get 3063. With 2, "-123.45"
                                // passes.
                                if (intLen != intDecimalCount) {
                                    // 桁数が一致しない場合
                                    //[{0}]の値「{1}」が、浮動小数点数の正規表現に一致しません。{2}
                                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, strOutputPath, "1");
                                    // The same code 3063 as for a value that is not a real number,
                                    // so the report reads alike for both failures.
                                    ComUtil.ErrOutPut(intMedNo, strOutputPath, strOutPutPath + "3063", strTagName, arystrRanks[i], strErrorMsg);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex) {
                logger.Error("少数点の桁数ﾁｪｯｸでエラーが発生しました。", ex);

                logger.Error("ドキュメントの内容：" + vntDoc);
                logger.Error("メディア番号：" + intMedNo);
                logger.Error("出力パス：" + strOutputPath);
                logger.Error("ノード項目名：" + strTagName);
                logger.Error("ブランクフラグ：" + blnBlank);
                logger.Error("チェック種類：" + ckCheckKind);
                logger.Error("最小長さ：" + intMinLength);
                logger.Error("最大長さ：" + intMaxLength);
                logger.Error("文字列のフォーマット：" + strFormat);
                logger.Error("エラーメッセージ：" + strErrorMsg);
                logger.Error("数量：" + intDecimalCount);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>BORING/TESTﾌｫﾙﾀﾞから、下の階層のﾌｫﾙﾀﾞ数が２つ以上が存在するかどうかを判定する。</summary>
        /// <param name="vntDoc">XML構文XDocument</param>
        /// <param name="intMedNo">メディア番号</param>
        public void RepeatCheckBoringTestSBFolder(XDocument vntDoc, Int32 intMedNo) {
            // Reports each フォルダ名 value in GRNDTST.XML that occurs more than once, ignoring letter
            // case.
            logger.Info("START");

            try {
                // カウント
                int intCount = 0;

                // 値を取り出す
                string[] arystrRanks = XmlUtil.GetElement(vntDoc, "フォルダ名");
                // 要素の数量分ﾙｰﾌﾟ
                for (int i = 0; i < arystrRanks.Length; i++) {
                    //要素の数量だけループして、２つ以上が存在するかどうかを判定する。
                    //カウントを初期化します。
                    intCount = 0;
                    // Each value is counted against the whole list, itself included, so a count
                    // above 1 means a duplicate. For ["BRG0001", "brg0001", "SIT0001"], the first
                    // two each count 2 and produce two 3071 reports, and "SIT0001" counts 1. Blank
                    // values count as equal to each other as well.
                    for (int j = 0; j < arystrRanks.Length; j++) {
                        if (arystrRanks[i].ToUpper(new CultureInfo("ja-JP", false)).Equals(arystrRanks[j].ToUpper(new CultureInfo("ja-JP", false)))) {
                            intCount = intCount + 1;
                        }
                    }

                    //2つ以上あれば 
                    if (intCount > 1) {
                        // [フォルダ名]に、名前重複があります。
                        string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                        // Every occurrence of a duplicate is reported with its own value, so a
                        // name that appears three times gives three reports.
                        ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3071", arystrRanks[i]);
                    }
                }

            }
            catch (Exception ex) {
                logger.Error("ﾌｫﾙﾀﾞ名重複ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("フォルダ名の内容：" + vntDoc);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>試験情報\各種試験情報\電子ﾃﾞｰﾀｼｰﾄﾌｧｲﾙ名とﾃﾞｰﾀｼｰﾄ交換用ﾃﾞｰﾀﾌｧｲﾙ名の連番ﾁｪｯｸ</summary>
        /// <param name="vntDoc">XML構文XDocument</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestGrndtstElementFileNameCheck(XDocument vntDoc, Int32 intMedNo) {
            // Within each 各種試験情報 element, compares the six-digit number of the data sheet XML name
            // with that of the electronic data sheet name.
            logger.Info("START");

            try {
                // ﾉｰﾄﾞX要素取出て、Listに格納する
                List<XElement> lstShikenInfo = XmlUtil.GetElementsByTagName(vntDoc, "各種試験情報");
                // ﾙｰﾌﾟ
                for (int j = 0; j < lstShikenInfo.Count; j++) {
                    // ﾃﾞｰﾀｼｰﾄ交換用ﾃﾞｰﾀﾌｧｲﾙ名取出
                    string[] arystrDataFileName = XmlUtil.SelectNodesValue(lstShikenInfo[j], "データシート交換用データファイル名");
                    // A 各種試験情報 without a データシート交換用データファイル名, or with an empty one, is skipped. That
                    // item's ItemCheck above passes the blank flag as true.
                    if (arystrDataFileName.Length != 0) {
                        // 長さを判る
                        int intNameLen = arystrDataFileName[0].Length;
                        if (intNameLen > 0) {
                            // 電子ﾃﾞｰﾀｼｰﾄﾌｧｲﾙ名取出
                            string sElectronicFileName = XmlUtil.SelectNodesValue(lstShikenInfo[j], "電子データシートファイル名")[0];
                            // ﾃﾞｰﾀｼｰﾄ交換用ﾃﾞｰﾀﾌｧｲﾙ名取出
                            String sDataFileName = arystrDataFileName[0];
                            // Characters 2 to 7 of both trimmed names are compared. For
                            // "TS001002.PDF" and "TS001002.XML", both give "001002" and pass.
                            // "TS001003.XML" would give 3072 with both names. Names of seven
                            // characters or fewer are not compared.
                            if (sElectronicFileName.Length > 7 && sDataFileName.Length > 7 &&
                                !sElectronicFileName.Trim().Substring(2, 6).Equals(sDataFileName.Trim().Substring(2, 6))) {
                                //[{0}]と[{1}]の連番が一致しません。
                                string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/GRNDTST.XML", "1");
                                ComUtil.ErrOutPut(intMedNo, "BORING/TEST/GRNDTST.XML", strOutPutPath + "3072", sDataFileName, sElectronicFileName);
                            }
                        }
                    }

                }

            }
            catch (Exception ex) {
                logger.Error("GRNDTST.XMLのﾃﾞｰﾀｼｰﾄ交換用ﾃﾞｰﾀﾌｧｲﾙｾｯﾄ処理でエラーが発生しました。", ex);
                logger.Error("フォルダ名の内容：" + vntDoc);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>XML記録を設定します。 電子ﾃﾞｰﾀｼｰﾄﾌｧｲﾙ名 + ﾃﾞｰﾀｼｰﾄ交換用ﾃﾞｰﾀﾌｧｲﾙ名 + ﾃﾞｼﾞﾀﾙ試料供試体写真ﾌｧｲﾙ名</summary>
        /// <param name="vntDoc">XML構文XDocument</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SetXmlFiles(XDocument vntDoc, Int32 intMedNo){
            // Fills ListBoringTestFileName in three passes over the 試験情報 elements: first the
            // electronic data sheet names, then the data sheet XML names, then the specimen photo
            // names, each prefixed with its フォルダ名. During the first pass it also records, in the
            // TSnnnmmmFolder field, the subfolder each PDF implies.
            logger.Info("START");
            
            try {
                // フォルダ名
                string strFolderName;
                int intNowRowNo = 0;
                // ﾉｰﾄﾞX要素取出て、Listに格納する
                int intCountShikenInfo = XmlUtil.GetElementsByTagName(vntDoc, "各種試験情報").Count;
                // Each 試験情報 element is expected to carry a フォルダ名 and 各種試験情報 children. [0] below
                // takes the first フォルダ名 of each element.
                List<XElement> lstShikenInfo = XmlUtil.GetElementsByTagName(vntDoc, "試験情報");
                // The field is replaced with a new list, which drops entries from any earlier
                // GRNDTST.XML on this instance. ListBoringTestFileName is only appended to here
                // and is not cleared.
                TSnnnmmmFolder = new List<TSnnnmmmInfoProperty>(1);
                //「TSnnnmmm.pdf」を収納する
                intCountShikenInfo = 0;
                // First pass: one entry per 各種試験情報, always taken from its first 電子データシートファイル名.
                for (; intCountShikenInfo < lstShikenInfo.Count; intCountShikenInfo++) {
                    strFolderName = XmlUtil.SelectNodesValue(lstShikenInfo[intCountShikenInfo], "フォルダ名")[0];
                    //要素数を取出たことに、ループする
                    for (int j = 0; j < XmlUtil.SelectNodesValue(lstShikenInfo[intCountShikenInfo], "各種試験情報").Length; j++) {
                        //TESTフォルダの下のフォルダ名も確認する必要がありますので
                        if (!string.IsNullOrEmpty(strFolderName.Trim())) {
                            //ﾘｽﾄ
                            BaseProperty.xmlFileProperty.ListBoringTestFileName.Add(strFolderName + "\\" + XmlUtil.SelectNodesValue(XmlUtil.SelectNodesXElement(lstShikenInfo[intCountShikenInfo], "各種試験情報")[j], "電子データシートファイル名")[0]);
                            // A folder name of "BRG0001" with "TS001002.PDF" gives the list entry
                            // "BRG0001\TS001002.PDF" and a field entry with ParentFolder "BRG0001"
                            // and TSnnnmmmFolder "TS001002". Path.ChangeExtension with null
                            // removes the extension.
                            TSnnnmmmInfoProperty tSnnnmmmInfo = new TSnnnmmmInfoProperty();
                            tSnnnmmmInfo.ParentFolder = strFolderName;
                            tSnnnmmmInfo.TSnnnmmmFolder = Path.ChangeExtension(XmlUtil.SelectNodesValue(XmlUtil.SelectNodesXElement(lstShikenInfo[intCountShikenInfo], "各種試験情報")[j], "電子データシートファイル名")[0], null);
                            TSnnnmmmFolder.Add(tSnnnmmmInfo);
                            intNowRowNo = intNowRowNo + 1;
                        } else {
                            //ﾘｽﾄ
                            BaseProperty.xmlFileProperty.ListBoringTestFileName.Add(XmlUtil.SelectNodesValue(XmlUtil.SelectNodesXElement(lstShikenInfo[intCountShikenInfo], "各種試験情報")[j], "電子データシートファイル名")[0]);
                            // With a blank フォルダ名, only the bare file name is listed and no field
                            // entry is made. BoringTestSubDirFolderCheck later adds such names
                            // with an empty parent.
                            intNowRowNo = intNowRowNo + 1;
                        }
                    }
                }
                //データシート交換用データファイル名を引き続き収納する
                intCountShikenInfo = 0;
                // Second pass: only non-empty データシート交換用データファイル名 values are added, for example
                // "BRG0001\TS001002.XML". A missing or empty value adds nothing, unlike the first
                // pass, which adds an entry for every element.
                for (; intCountShikenInfo < lstShikenInfo.Count; intCountShikenInfo++) {
                    strFolderName = XmlUtil.SelectNodesValue(lstShikenInfo[intCountShikenInfo], "フォルダ名")[0];
                    //要素数をとります
                    List<XElement> lstShikenInfoList = XmlUtil.SelectNodesXElement(lstShikenInfo[intCountShikenInfo], "各種試験情報");
                    for (int intShikenInfoListCount = 0; intShikenInfoListCount < lstShikenInfoList.Count; intShikenInfoListCount++) {
                        //データシート交換用データファイル名を取出て、判断します
                        string[] arystrDataFileName = XmlUtil.SelectNodesValue(lstShikenInfoList[intShikenInfoListCount], "データシート交換用データファイル名");
                        if (!string.IsNullOrEmpty(strFolderName.Trim())) {
                            if (arystrDataFileName.Length != 0) {
                                int intDataNameLen = arystrDataFileName[0].Length;
                                if (intDataNameLen > 0) {
                                    //ﾘｽﾄ
                                    BaseProperty.xmlFileProperty.ListBoringTestFileName.Add(strFolderName + "\\" + arystrDataFileName[0]);
                                }
                            }
                        } else {
                            // With a blank フォルダ名, the XML name is added bare. It is read again
                            // through SelectNodesXElement, which gives the same value as
                            // arystrDataFileName[0].
                            if (arystrDataFileName.Length != 0) {
                                int intDataNameLen = arystrDataFileName[0].Length;
                                if (intDataNameLen > 0) {
                                    //ﾘｽﾄ
                                    BaseProperty.xmlFileProperty.ListBoringTestFileName.Add(XmlUtil.SelectNodesValue(XmlUtil.SelectNodesXElement(lstShikenInfo[intCountShikenInfo], "各種試験情報")[intShikenInfoListCount], "データシート交換用データファイル名")[0]);
                                }
                            }
                        }
                    }
                }
                //デジタル試料供試体写真ファイル名を収納する
                intCountShikenInfo = 0;
                // Third pass: each 試料供試体写真情報 that has a デジタル試料供試体写真ファイル名 adds an entry such as
                // "BRG0001\TESTPIC\S0010021.JPG". With a blank フォルダ名, the entry starts with
                // "\TESTPIC\".
                for (; intCountShikenInfo < lstShikenInfo.Count; intCountShikenInfo++) {//試験情報数量分ﾙｰﾌﾟ
                    strFolderName = XmlUtil.SelectNodesValue(lstShikenInfo[intCountShikenInfo], "フォルダ名")[0];
                    //要素数を取出たことに、ループする
                    List<XElement> lstShikenInfoList = XmlUtil.SelectNodesXElement(lstShikenInfo[intCountShikenInfo], "各種試験情報");
                    for (int intShikenInfoListCount = 0; intShikenInfoListCount < lstShikenInfoList.Count; intShikenInfoListCount++) {
                        //要素を取出て、ループする
                        List<XElement> lstShikenPhotoInfoList = XmlUtil.SelectNodesXElement(lstShikenInfoList[intShikenInfoListCount], "試料供試体写真情報");
                        for (int intShikenPhotoInfoListCount = 0; intShikenPhotoInfoListCount < lstShikenPhotoInfoList.Count; intShikenPhotoInfoListCount++) {
                            //要素取出て、Listに格納する
                            if (XmlUtil.SelectNodesValue(lstShikenPhotoInfoList[intShikenPhotoInfoListCount], "デジタル試料供試体写真ファイル名").Length != 0) {
                                //ﾘｽﾄ
                                BaseProperty.xmlFileProperty.ListBoringTestFileName.Add(strFolderName + "\\TESTPIC\\" + XmlUtil.SelectNodesValue(lstShikenPhotoInfoList[intShikenPhotoInfoListCount], "デジタル試料供試体写真ファイル名")[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                logger.Error("GRNDTST.XMLの【電子ﾃﾞｰﾀｼｰﾄﾌｧｲﾙ名】、【ﾃﾞｰﾀｼｰﾄ交換用ﾃﾞｰﾀﾌｧｲﾙ名】、【ﾃﾞｼﾞﾀﾙ試料供試体写真ﾌｧｲﾙ名】記録処理でエラーが発生しました。", ex);
                logger.Error("フォルダ名の内容：" + vntDoc);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     STLIST.XMLのﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestPath">Boring/TESTﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestStlistXmlCheck(string strBoringTestPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Like GRNDTST.XML, STLIST.XML has no separate load after the DTD check. The
                // element check's DocLoad is its only load.
                bool blnFlg = XmlUtil.IsDtd(strBoringTestPath + "\\", "STLIST.XML", "ST0210.DTD");
                if (!blnFlg) {
                    //DTD不一致
                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, @"BORING/TEST/STLIST.XML", "0");
                    if (!string.IsNullOrEmpty(XmlUtil.strMsg)) {
                        //致命的なエラーが発生した
                        ComUtil.OutPut(intMedNo, @"BORING/TEST/STLIST.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    } else {
                        //致命的なエラー以外の場合
                        ComUtil.ErrOutPut(intMedNo, @"BORING/TEST/STLIST.XML", strOutPutPath + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                    }
                    return;
                }

                // 試料ﾘｽﾄ項目ﾁｪｯｸ
                BoringTestStlistElementCheck(strBoringTestPath + "\\STLIST.XML", intMedNo);
            }
            catch (Exception ex) {
                logger.Error("STLIST.XMLのﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringTestPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TESTﾌｫﾙﾀﾞ内ファイル（STLIST.XML）の項目ﾁｪｯｸ
        /// </summary>
        /// <param name="strFileName">STLIST.XMLのﾌﾙﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestStlistElementCheck(string strFileName, Int32 intMedNo) {
            logger.Info("START");

            try {
                // XML構文ﾁｪｯｸ
                bool blnDocFlg = XmlUtil.DocLoad(strFileName);
                if (!blnDocFlg) {
                    ComUtil.OutPut(intMedNo, @"BORING/TEST/STLIST.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    return;
                }

                //試験情報の存在確認
                List<XElement> lstShikenInfo = XmlUtil.GetElementsByTagName(XmlUtil.vntDoc, "試験情報");
                // The only content rule for STLIST.XML is that at least one 試験情報 element exists.
                // Without one, it gets 3079, the same code GRNDTST.XML uses.
                if (lstShikenInfo.Count == 0) {
                    //「試験情報」がないもの場合
                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/TEST/STLIST.XML", "1");
                    ComUtil.ErrOutPut(intMedNo, "BORING/TEST/STLIST.XML", strOutPutPath + "3079");
                }
            }
            catch (Exception ex) {
                logger.Error("STLIST.XML内容ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("STLIST.XMLのフルパス名：" + strFileName);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TESTﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞ-ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestPath">Boring/TESTﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestFolderCheck(string strBoringTestPath, Int32 intMedNo) {
            // Derives the expected TEST subfolder names from the directory parts of
            // ListBoringTestFileName, checks them with IsFolder, and runs BoringTestSubDirCheck on
            // each real subfolder whose name is in that list.
            logger.Info("START");

            try {
                string[] aryBoringtestFolders = new string[] { };
                //TESTﾌｫﾙﾀﾞ下ﾌｫﾙﾀﾞﾘｽﾄ作成
                string[] sTestFolder = new string[BaseProperty.xmlFileProperty.ListBoringTestFileName.Count];
                // For entries "BRG0001\TS001002.PDF", "BRG0001\TS001002.XML",
                // "BRG0001\TESTPIC\S0010021.JPG" and "TS002001.PDF", the directory parts are
                // "BRG0001", "BRG0001", "BRG0001\TESTPIC" and "". Null or empty entries leave
                // their slot null.
                for (int intListFileName = 0; intListFileName < BaseProperty.xmlFileProperty.ListBoringTestFileName.Count; intListFileName++) {
                    if (!string.IsNullOrEmpty(BaseProperty.xmlFileProperty.ListBoringTestFileName[intListFileName])) {
                        sTestFolder[intListFileName] = Path.GetDirectoryName(BaseProperty.xmlFileProperty.ListBoringTestFileName[intListFileName]);
                    }
                }
                //重複を除く
                List<string> getFolderList = new List<string>();
                // Duplicates are removed with IndexOf, which compares exact, case-sensitive
                // strings. The example above becomes "BRG0001", "BRG0001\TESTPIC" and "".
                for (int intTTestFolder = 0; intTTestFolder < sTestFolder.Length; intTTestFolder++) {
                    if (getFolderList.IndexOf(sTestFolder[intTTestFolder]) == -1) {
                        getFolderList.Add(sTestFolder[intTTestFolder]);
                    }
                }
                sTestFolder = null;
                sTestFolder = new string[getFolderList.Count];
                for (int intListNum = 0; intListNum < getFolderList.Count; intListNum++) {
                    sTestFolder[intListNum] = getFolderList[intListNum];
                }
                // The de-duplicated directory parts are the expected names given to IsFolder for
                // BORING/TEST/.
                ComUtil.IsFolder(strBoringTestPath, @"BORING/TEST/", sTestFolder, intMedNo);
                aryBoringtestFolders = ComUtil.GetFolder(strBoringTestPath);
                // Only a real folder whose name equals an expected entry, ignoring case, is
                // checked further. For example, "brg0001" matches "BRG0001", but "BRG0001\TESTPIC"
                // never equals a single folder name. The child path is built with the upper-cased
                // expected name.
                for (int i = 0; i < aryBoringtestFolders.Length; i++) {
                    //Boring/TESTﾌｫﾙﾀﾞの下、ﾌｫﾙﾀﾞはループする
                    for (int j = 0; j < sTestFolder.Length; j++) {
                        if (string.Equals(aryBoringtestFolders[i].ToUpper(new CultureInfo("ja-JP", false)), sTestFolder[j].ToUpper(new CultureInfo("ja-JP", false)))) {
                            BoringTestSubDirCheck(strBoringTestPath + "\\" + sTestFolder[j].ToUpper(new CultureInfo("ja-JP", false)), intMedNo);
                        }
                    }
                }
                getFolderList = null;
            }
            catch (Exception ex) {
                logger.Error("BoringTestﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringTestPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞ内ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestSubDirPath">Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestSubDirCheck(string strBoringTestSubDirPath, Int32 intMedNo) {
            logger.Info("START");

            // File check before folder check again. Inside the file check,
            // BoringTestSubDirXmlCheck appends DTD entries to ListBoringTestFileName, which the
            // later TESTPIC file check compares against.
            try {
                // Boring/Testﾌｧｲﾙ -ﾁｪｯｸ
                BoringTestSubDirFileCheck(strBoringTestSubDirPath, intMedNo);

                // Boring/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀのﾌｫﾙﾀﾞ -ﾁｪｯｸ
                BoringTestSubDirFolderCheck(strBoringTestSubDirPath, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞ内ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringTestSubDirPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞ内ﾌｧｲﾙ(TSnnnmmm.XML)ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestSubDirPath">Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestSubDirFileCheck(string strBoringTestSubDirPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boringﾌｫﾙﾀﾞﾘｽﾄ
                string[] sFile = ComUtil.GetFile(strBoringTestSubDirPath);
                //無ければ、処理終了
                if (sFile.Length == 0 || string.IsNullOrEmpty(sFile[0].Trim())) {
                    return;
                }
                // Each file in the subfolder is compared with the file part of every list entry,
                // ignoring case, and only .XML files qualify. For example, "TS001002.XML" in
                // BRG0001 matches "BRG0001\TS001002.XML". The folder part is not compared. The
                // loop reads Count on each pass, so entries appended by BoringTestSubDirXmlCheck
                // during the loop are compared too.
                for (int intFCount = 0; intFCount < sFile.Length; intFCount++) {
                    // 取得したファイルの中からボーリングチェック対象ファイルはあるかどうか
                    for (int intCnt = 0; intCnt < BaseProperty.xmlFileProperty.ListBoringTestFileName.Count; intCnt++) {
                        // ﾀｸﾞから出力したﾌｧｲﾙ名を比較してﾌﾟﾛﾊﾟﾃｨに上がる
                        if (string.Equals(sFile[intFCount].ToUpper(new CultureInfo("ja-JP", false)), Path.GetFileName(BaseProperty.xmlFileProperty.ListBoringTestFileName[intCnt]).ToUpper(new CultureInfo("ja-JP", false))) &&
                            ".XML".Equals(Path.GetExtension(sFile[intFCount]).ToUpper(new CultureInfo("ja-JP", false)))) {
                            // The list's form of the name is passed on. The file is recorded below
                            // as, for example, "BRG0001\TS001002.XML" under BORING\TEST.
                            BoringTestSubDirXmlCheck(strBoringTestSubDirPath, intMedNo, Path.GetFileName(BaseProperty.xmlFileProperty.ListBoringTestFileName[intCnt]));
                        }
                    }
                    // 規定外のﾌｧｲﾙ名ﾘｽﾄへの記録                    
                    CheckUtil.RecordFileName(intMedNo, "BORING\\TEST", GetLastFolder(strBoringTestSubDirPath) + "\\" + sFile[intFCount]);
                }
            }
            catch (Exception ex) {
                logger.Error("Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringTestSubDirPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞ内TSnnnnmmm.XMLﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestSubDirPath">Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        /// <param name="strXmlFileName">TSnnnnmmm.XMLのﾌｧｲﾙ名</param>
        public void BoringTestSubDirXmlCheck(string strBoringTestSubDirPath, Int32 intMedNo, string strXmlFileName) {
            logger.Info("START");

            try {
                // XMLﾛｰﾄﾞ
                bool blnLoadFlg = XmlUtil.DocLoadNoDtdCheck(strBoringTestSubDirPath + "\\" + strXmlFileName);
                if (!blnLoadFlg) {
                    //XML構文 規定に違反
                    ComUtil.OutPut(intMedNo, @"BORING/TEST/" + strXmlFileName, "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    return;
                }


                //DTD名に一致 と　対象フォルダ下に同名のファイルが存在するかどうかをﾁｪｯｸする
                //DTD取出
                string sXmlDtd = XmlUtil.vntDoc.DocumentType?.SystemId ?? "";
                //拡張機能ﾌｧｲﾙ記録
                BaseProperty.xmlFileProperty.ListBoringTestFileName.Add(GetLastFolder(strBoringTestSubDirPath) + "\\" + sXmlDtd);

                // sXmlDtd is the DOCTYPE system id, or "" when the file has no DOCTYPE. The entry
                // appended to the shared list just above is then only the folder name and a
                // backslash, and no DTD check is made.
                if (!string.IsNullOrEmpty(sXmlDtd.Trim())) {

                    //DTDﾌｧｲﾙ名を元に、ﾌｧｲﾙが存在するかどうかをﾁｪｯｸする
                    bool blnDtdPath = File.Exists(strBoringTestSubDirPath + "\\" + sXmlDtd);
                    // When the named DTD exists in the same subfolder, the file is validated
                    // against it with the usual two-way report on failure.
                    if (blnDtdPath) {
                        //DTD文のﾌｧｲﾙが存在したら、ﾌｧｲﾙ内容をﾁｪｯｸする
                        bool blnFlg = XmlUtil.IsDtd(strBoringTestSubDirPath + "\\", strXmlFileName, sXmlDtd);
                        if (!blnFlg) {
                            //DTD不一致
                            string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, @"BORING/TEST/" + strXmlFileName, "0");
                            if (!string.IsNullOrEmpty(XmlUtil.strMsg)) {
                                //致命的なエラーが発生した
                                ComUtil.OutPut(intMedNo, @"BORING/TEST/" + strXmlFileName, "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                            } else {
                                //致命的なエラー以外の場合
                                ComUtil.ErrOutPut(intMedNo, @"BORING/TEST/" + strXmlFileName, strOutPutPath + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                            }
                            return;
                        }
                    } else {
                        // Both branches make the same 3033 report under BORING/TEST/ with the DTD
                        // name as the argument.
                        if (string.IsNullOrEmpty(GetLastFolder(strBoringTestSubDirPath).Trim())) {
                            string strOutPutPath = ComUtil.SetPathEcd14(1, "BORING/TEST/", "0");
                            ComUtil.ErrOutPut(intMedNo, "BORING/TEST/", strOutPutPath + "3033", sXmlDtd);
                        } else {
                            //DTDﾌｧｲﾙが存在しない
                            string strOutPutPath = ComUtil.SetPathEcd14(1, "BORING/TEST/", "0");
                            ComUtil.ErrOutPut(intMedNo, "BORING/TEST/", strOutPutPath + "3033", sXmlDtd);
                        }
                    }
                }
            }
            catch (Exception ex) {
                logger.Error("Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞ内TSnnnnmmm.XMLﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringTestSubDirPath);
                logger.Error("メディア番号：" + intMedNo);
                logger.Error("XMLファイル名：" + strXmlFileName);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞー内ﾌｫﾙﾀﾞ(TSnnnmmm, TESTPIC)チェック
        /// </summary>
        /// <param name="strBoringTestSubDirPath">Boring/Testﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestSubDirFolderCheck(string strBoringTestSubDirPath, Int32 intMedNo) {
            // Works out which child folders are allowed under one TEST subfolder: TSnnnmmm folders
            // named by PDF entries with this parent, and TESTPIC. It reports any other child with
            // 3043, then checks each allowed child's contents.
            logger.Info("START");

            try {

                string[] aryBoringTestSubDirFolder = new string[] { };
                //ﾌｫﾙﾀﾞー内ﾌｫﾙﾀﾞTSnnnmmm 作成
                //取得Listの中で、拡張子の「pdf」を取出て、「TSnnnmmm」の値を分ける
                for (int intListFileName = 0; intListFileName < BaseProperty.xmlFileProperty.ListBoringTestFileName.Count; intListFileName++) {
                    //Listから拡張子「.pdf」使う
                    if (".PDF".Equals(Path.GetExtension(BaseProperty.xmlFileProperty.ListBoringTestFileName[intListFileName]).ToUpper(new CultureInfo("ja-JP", false)))) {
                        //TSnnnmmm　ﾌｧｲﾙ取出
                        TSnnnmmmInfoProperty tSnnnmmmInfo = new TSnnnmmmInfoProperty();
                        // Taken from every .PDF entry in the shared list. "BRG0001\TS001002.PDF"
                        // gives ParentFolder "BRG0001" and TSnnnmmmFolder "TS001002", and a bare
                        // "TS002001.PDF" gives an empty parent.
                        tSnnnmmmInfo.ParentFolder = Path.GetDirectoryName(BaseProperty.xmlFileProperty.ListBoringTestFileName[intListFileName]);
                        tSnnnmmmInfo.TSnnnmmmFolder = Path.GetFileNameWithoutExtension(BaseProperty.xmlFileProperty.ListBoringTestFileName[intListFileName]);
                        //既に記録したﾌｫﾙﾀﾞは重ねて記録しない
                        if (!TSnnnmmmFolder.Exists(t => string.Equals(t.ParentFolder, tSnnnmmmInfo.ParentFolder) && string.Equals(t.TSnnnmmmFolder, tSnnnmmmInfo.TSnnnmmmFolder))) {
                            // Exists compares with case-sensitive string.Equals, so entries
                            // already made by SetXmlFiles with the same spelling are not added
                            // again. Entries with an empty parent, which SetXmlFiles skips, are
                            // added here.
                            TSnnnmmmFolder.Add(tSnnnmmmInfo);
                        }
                    }
                }
                //strBoringTestSubDirPathのﾌｫﾙﾀﾞ取得
                aryBoringTestSubDirFolder = ComUtil.GetFolder(strBoringTestSubDirPath);
                //ﾌｫﾙﾀﾞー（BRGnnn|BRGnnnnA|SITnnnn）抜出
                string getStrTestSubFolderID = GetLastFolder(strBoringTestSubDirPath).ToUpper(new CultureInfo("ja-JP", false));
                // For example, in BRG0001 with children "TS001002", "TESTPIC" and "WORK", and an
                // entry BRG0001/TS001002, the first two are allowed and "WORK" gets 3043. TESTPIC
                // is allowed only when at least one entry has this folder as its parent.
                for (int intSBBSCount = 0; intSBBSCount < aryBoringTestSubDirFolder.Length; intSBBSCount++) {
                    bool isChecked = false;
                    for (int intTSCount = 0; intTSCount < TSnnnmmmFolder.Count; intTSCount++) {
                        // The parent comparison ignores case, so the upper-cased path from
                        // BoringTestFolderCheck still matches a ParentFolder written in another
                        // case in GRNDTST.XML.
                        if (string.Equals(getStrTestSubFolderID, TSnnnmmmFolder[intTSCount].ParentFolder.ToUpper(new CultureInfo("ja-JP", false)))) {
                            if (
                                string.Equals(aryBoringTestSubDirFolder[intSBBSCount].ToUpper(new CultureInfo("ja-JP", false)), TSnnnmmmFolder[intTSCount].TSnnnmmmFolder.ToUpper(new CultureInfo("ja-JP", false)))
                                || "TESTPIC".Equals(aryBoringTestSubDirFolder[intSBBSCount].ToUpper(new CultureInfo("ja-JP", false)))
                            ) {
                                isChecked = true;
                                break;
                            }
                        }
                    }
                    if (!isChecked) {
                        //ディレクトリ序列、名称の少なくとも一方に規定が守れていない（対象が「BORING/TEST/」）
                        string strOutPutPath = ComUtil.SetPathEcd14(1, "BORING/TEST/" + GetLastFolder(strBoringTestSubDirPath) + "\\", "0");
                        // The report path is "BORING/TEST/" plus this subfolder's name and a
                        // backslash, and the unexpected child's name is the argument.
                        ComUtil.ErrOutPut(intMedNo, "BORING/TEST/" + GetLastFolder(strBoringTestSubDirPath) + "\\", strOutPutPath + "3043", aryBoringTestSubDirFolder[intSBBSCount]);
                    }

                }
                //TSnnnmmmﾌｫﾙﾀﾞ、TESTPICﾌｫﾙﾀﾞが存在する場合
                List<string> getFolderList = new List<string>(1);
                // The second pass runs the content checks. A TSnnnmmm child is checked once for
                // every field entry that matches it.
                for (int intSBBSCount = 0; intSBBSCount < aryBoringTestSubDirFolder.Length; intSBBSCount++) {
                    for (int intTSCount = 0; intTSCount < TSnnnmmmFolder.Count; intTSCount++) {
                        if (string.Equals(GetLastFolder(strBoringTestSubDirPath).ToUpper(new CultureInfo("ja-JP", false)), TSnnnmmmFolder[intTSCount].ParentFolder.ToUpper(new CultureInfo("ja-JP", false)))
                            && string.Equals(aryBoringTestSubDirFolder[intSBBSCount].ToUpper(new CultureInfo("ja-JP", false)), TSnnnmmmFolder[intTSCount].TSnnnmmmFolder.ToUpper(new CultureInfo("ja-JP", false)))) {
                            BoringTestSubDirTSnnnmmmCheck(strBoringTestSubDirPath + "\\" + aryBoringTestSubDirFolder[intSBBSCount].ToUpper(new CultureInfo("ja-JP", false)), intMedNo);
                        } else if (string.Equals(GetLastFolder(strBoringTestSubDirPath).ToUpper(new CultureInfo("ja-JP", false)), TSnnnmmmFolder[intTSCount].ParentFolder.ToUpper(new CultureInfo("ja-JP", false)))
                            && "TESTPIC".Equals(aryBoringTestSubDirFolder[intSBBSCount].ToUpper(new CultureInfo("ja-JP", false)))) {
                            //同じ親ﾌｫﾙﾀﾞのTESTPICは一回だけﾁｪｯｸする
                            int intRepeatCount = 0;
                            for (int intGDCount = 0; intGDCount < getFolderList.Count; intGDCount++) {
                                if (string.Equals(TSnnnmmmFolder[intTSCount].ParentFolder.ToUpper(new CultureInfo("ja-JP", false)), getFolderList[intGDCount].ToUpper(new CultureInfo("ja-JP", false)))) {
                                    intRepeatCount = intRepeatCount + 1;
                                }
                            }
                            // getFolderList holds the parents whose TESTPIC has already been
                            // checked, so each TESTPIC is checked once even when many entries
                            // share its parent.
                            if (intRepeatCount == 0) {
                                getFolderList.Add(TSnnnmmmFolder[intTSCount].ParentFolder);
                                // The path is built with the upper-cased child name, as everywhere
                                // else in this class.
                                BoringTestSubDirTestpicCheck(strBoringTestSubDirPath + "\\" + aryBoringTestSubDirFolder[intSBBSCount].ToUpper(new CultureInfo("ja-JP", false)), intMedNo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                logger.Error("Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringTestSubDirPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     末端のﾌｫﾙﾀﾞ名
        /// </summary>
        /// <param name="strPath">Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞのﾊﾟｽ or Boring/TEST/BRGnnn|BRGnnnnA|SITnnnnﾌｫﾙﾀﾞ/TSnnnmmmのﾊﾟｽ</param>
        public string GetLastFolder(string strPath) {
            // Returns the text after the last backslash. For example, "C:\vol\BORING\TEST\BRG0001"
            // gives "BRG0001". A path without a backslash gives the whole string, because
            // LastIndexOf returns -1 and Substring(0) follows. Null or empty input gives "".
            logger.Info("START");

            try {
                //結果変数
                string reStFolderName = string.Empty;
                if (!string.IsNullOrEmpty(strPath)) {
                    reStFolderName = strPath.Substring(strPath.LastIndexOf("\\") + 1);
                }

                logger.Info("END");
                // END is logged inside the try, just before the return, since the method has no
                // later line to reach.
                return reStFolderName;
            }
            catch (Exception ex) {
                logger.Error("指定ﾊﾟｽの末端のﾌｫﾙﾀﾞ名orﾌｧｲﾙ名を取り出す処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strPath);
                throw;
            }
        }

        /// <summary>
        ///     Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TSnnnmmmﾌｫﾙﾀﾞﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestSubDirTSnnnmmmPath">Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TSnnnmmmﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestSubDirTSnnnmmmCheck(string strBoringTestSubDirTSnnnmmmPath, Int32 intMedNo) {
            // Runs the TSnnnmmm folder's file-name check, then its subfolder check.
            logger.Info("START");

            try {
                //ﾌｫﾙﾀﾞ-内部(TS[0-9]{3}[0-9]{3})ﾌｧｲﾙ
                BoringTestSubDirTSnnnmmmFileCheck(strBoringTestSubDirTSnnnmmmPath, intMedNo);
                //ﾌｫﾙﾀﾞ-内部(TS[0-9]{3}[0-9]{3})ﾌｫﾙﾀﾞ-
                BoringTestSubDirTSnnnmmmFolderCheck(strBoringTestSubDirTSnnnmmmPath, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TSnnnmmmﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。" + ex);
                logger.Error("TSnnnmmmﾌｫﾙﾀパス：" + strBoringTestSubDirTSnnnmmmPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TSnnnmmmﾌｫﾙﾀﾞ内ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestSubDirTSnnnmmmPath">Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TSnnnmmmﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestSubDirTSnnnmmmFileCheck(string strBoringTestSubDirTSnnnmmmPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boringﾌｫﾙﾀﾞﾘｽﾄ
                string[] arysFile = ComUtil.GetFile(strBoringTestSubDirTSnnnmmmPath);
                //無ければ、処理終了
                if (arysFile.Length == 0 || string.IsNullOrEmpty(arysFile[0].Trim())) {
                    return;
                }

                // For a path ending in TEST\BRG0001\TS001002, sTsFolder is "TS001002", sBrgFolder
                // is "BRG0001", and the report path becomes "BORING/TEST/BRG0001/TS001002".
                string sTsFolder = GetLastFolder(strBoringTestSubDirTSnnnmmmPath);
                string sBrgFolder = Directory.GetParent(strBoringTestSubDirTSnnnmmmPath).Name;
                string strErrOutPutPath = "BORING/TEST/" + sBrgFolder + "/" + sTsFolder;
                //フ゜ﾛﾊ゜ﾃｨ「nnnn」設定
                string nnnn = string.Empty;
                //取得した対象ﾌｫﾙﾀﾞの配下のﾌｧｲﾙをﾁｪｯｸする
                for (int intFCount = 0; intFCount < arysFile.Length; intFCount++) {
                    // Length counts characters. Only names of 10 or 8 characters can pass, and
                    // these files are not passed to RecordFileName.
                    int intByte = arysFile[intFCount].Length;
                    //半角文字必須
                    if (arysFile[intFCount].IsHalfString()) {

                        // For example, "GR0171.PDF" has 10 characters: Substring(2, 4) is "0171",
                        // and the first two characters, upper-cased, must be "GR".
                        if (intByte == 10) {
                            //例：GR0171001.PDF,GR0231001.CSV,GR0172001.JPG
                            nnnn = arysFile[intFCount].Substring(2, 4);

                            // Either a tail that fails IsNumber or a prefix other than GR,
                            // case-insensitive, gives 3045.
                            if (!nnnn.IsNumber() || !"GR".Equals(arysFile[intFCount].Substring(0, 2).ToUpper(new CultureInfo("ja-JP", false)))) {
                                //写真ﾌｫﾙﾀﾞ配下のﾌｧｲﾙ名[{0}]は、命名規則に従っていません。
                                string strOutPutPath = ComUtil.SetPathEcd14(1, strErrOutPutPath, "0");
                                ComUtil.ErrOutPut(intMedNo, strErrOutPutPath, strOutPutPath + "3045", arysFile[intFCount]);
                            }

                        } else if (intByte == 8) {
                            //例：GR0171.PDF,GR0231.CSV,GR0172.JPG
                            nnnn = arysFile[intFCount].Substring(2, 2);

                            // For 8 characters, such as "GR01.PDF", only Substring(2, 2) = "01" is
                            // tested with IsNumber. The GR prefix is not compared in this branch.
                            if (!nnnn.IsNumber()) {
                                //写真ﾌｫﾙﾀﾞ配下のﾌｧｲﾙ名[{0}]は、命名規則に従っていません。
                                string strOutPutPath = ComUtil.SetPathEcd14(1, strErrOutPutPath, "0");
                                ComUtil.ErrOutPut(intMedNo, strErrOutPutPath, strOutPutPath + "3045", arysFile[intFCount]);
                            }
                        } else {
                            //写真ﾌｫﾙﾀﾞ配下のﾌｧｲﾙ名[{0}]は、命名規則に従っていません。
                            string strOutPutPath = ComUtil.SetPathEcd14(1, strErrOutPutPath, "0");
                            // Any other length gets 3045 without further tests.
                            ComUtil.ErrOutPut(intMedNo, strErrOutPutPath, strOutPutPath + "3045", arysFile[intFCount]);
                        }
                    } else {
                        //写真ﾌｫﾙﾀﾞ配下のﾌｧｲﾙ名[{0}]は、命名規則に従っていません。
                        string strOutPutPath = ComUtil.SetPathEcd14(1, strErrOutPutPath, "0");
                        // Names that fail IsHalfString get 3045 before their length is examined.
                        ComUtil.ErrOutPut(intMedNo, strErrOutPutPath, strOutPutPath + "3045", arysFile[intFCount]);
                    }
                }

            }
            catch (Exception ex) {
                logger.Error("Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TSnnnmmmﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸでエラーが発生しました。" + ex);
                logger.Error("TSnnnmmmﾌｫﾙﾀパス：" + strBoringTestSubDirTSnnnmmmPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TSnnnmmmﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞ-ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestSubDirTSnnnmmmPath">Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TSnnnmmmﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestSubDirTSnnnmmmFolderCheck(string strBoringTestSubDirTSnnnmmmPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // The one-element array is left with its default null entry. The other
                // no-subfolder checks put an empty string there instead.
                string[] aryFolders = new string[1];
                //ﾌｫﾙﾀﾞー名
                string sTsFolder = GetLastFolder(strBoringTestSubDirTSnnnmmmPath);
                string sBrgFolder = Directory.GetParent(strBoringTestSubDirTSnnnmmmPath).Name;
                // The report path is "BORING/TEST/" plus the parent and TSnnnmmm names, joined
                // with "/".
                ComUtil.IsFolder(strBoringTestSubDirTSnnnmmmPath, "BORING/TEST/" + sBrgFolder + "/" + sTsFolder, aryFolders, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TSnnnmmmﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。" + ex);
                logger.Error("TSnnnmmmﾌｫﾙﾀパス：" + strBoringTestSubDirTSnnnmmmPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TESTPICﾌｫﾙﾀﾞﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestSubDirTSnnnmmmPath">Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TESTPICﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestSubDirTestpicCheck(string strBoringTestSubDirTSnnnmmmPath, Int32 intMedNo) {
            // Runs the TESTPIC file check, then its subfolder check.
            logger.Info("START");

            try {
                //「TESTPIC」ﾌｫﾙﾀﾞ下のﾌｧｲﾙﾁｪｯｸ
                BoringTestSubDirTestpicFileCheck(strBoringTestSubDirTSnnnmmmPath, intMedNo);

                //TESTPICﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞ-ﾁｪｯｸ
                BoringTestSubDirTestpicFolderCheck(strBoringTestSubDirTSnnnmmmPath, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TESTPICﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。" + ex);
                logger.Error("TSnnnmmmﾌｫﾙﾀパス：" + strBoringTestSubDirTSnnnmmmPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TESTPICﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringTestSubDirTSnnnmmmPath">Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TESTPICﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestSubDirTestpicFileCheck(string strBoringTestSubDirTSnnnmmmPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boringﾌｫﾙﾀﾞﾘｽﾄ
                string[] sFile = ComUtil.GetFile(strBoringTestSubDirTSnnnmmmPath);
                //無ければ、処理終了
                if (sFile.Length == 0 || string.IsNullOrEmpty(sFile[0].Trim())) {
                    return;
                }

                // For a path ending in TEST\BRG0001\TESTPIC, the report path is
                // "BORING/TEST/BRG0001/TESTPIC".
                string sTestPicFolder = GetLastFolder(strBoringTestSubDirTSnnnmmmPath);
                string sBrgFolder = Directory.GetParent(strBoringTestSubDirTSnnnmmmPath).Name;
                string strErrOutPutPath = "BORING/TEST/" + sBrgFolder + "/" + sTestPicFolder;
                for (int intFCount = 0; intFCount < sFile.Length; intFCount++) {
                    // Only files whose names equal the file part of some list entry are
                    // shape-checked, for example photo names added by SetXmlFiles. Other files are
                    // only recorded. A file that matches several entries is checked, and possibly
                    // reported, once per match.
                    for (int intCnt = 0; intCnt < BaseProperty.xmlFileProperty.ListBoringTestFileName.Count; intCnt++) {
                        // ﾀｸﾞから出力したﾌｧｲﾙ名を比較してﾌﾟﾛﾊﾟﾃｨに上がる
                        if (string.Equals(sFile[intFCount].ToUpper(new CultureInfo("ja-JP", false)), Path.GetFileName(BaseProperty.xmlFileProperty.ListBoringTestFileName[intCnt]).ToUpper(new CultureInfo("ja-JP", false)))) {
                            //3045 TESTPICﾌｫﾙﾀﾞ下にﾌｧｲﾙ名「{0}」は、規格に従っていません。
                            int intFileNameLength = sFile[intFCount].Length;
                            
                            
                            //半角文字必須
                            if (sFile[intFCount].IsHalfString()) {
                                // Only twelve-character names can pass.
                                if (intFileNameLength == 12) {
                                    // "S0010021.JPG" passes: Substring(1, 6) is "001002", the
                                    // first character is exactly "S", and the eighth character "1"
                                    // passes IsHalfAlphaLSNum. "S0010020.JPG" gets 3045 because
                                    // the eighth character is "0", and "s0010021.JPG" gets 3045
                                    // because the "S" comparison is case-sensitive.
                                    if (!(sFile[intFCount].Substring(1, 6).IsNumber() && "S".Equals(sFile[intFCount].Substring(0, 1)) &&
                                        (sFile[intFCount].Substring(7, 1).IsHalfAlphaLSNum())) ||
                                        "0".Equals(sFile[intFCount].Substring(7, 1))) {
                                        //TESTPICﾌｫﾙﾀﾞ下にﾌｧｲﾙ名「{0}」は、規格に従っていません。
                                        string strOutPutPath = ComUtil.SetPathEcd14(1, strErrOutPutPath, "0");
                                        ComUtil.ErrOutPut(intMedNo, strErrOutPutPath, strOutPutPath + "3045", sFile[intFCount]);
                                    }
                                } else {
                                    //TESTPICﾌｫﾙﾀﾞ下にﾌｧｲﾙ名「{0}」は、規格に従っていません。
                                    string strOutPutPath = ComUtil.SetPathEcd14(1, strErrOutPutPath, "0");
                                    // Half-width names of any other length get 3045.
                                    ComUtil.ErrOutPut(intMedNo, strErrOutPutPath, strOutPutPath + "3045", sFile[intFCount]);
                                }
                            } else {
                                //TESTPICﾌｫﾙﾀﾞ下にﾌｧｲﾙ名「{0}」は、規格に従っていません。
                                string strOutPutPath = ComUtil.SetPathEcd14(1, strErrOutPutPath, "0");
                                ComUtil.ErrOutPut(intMedNo, strErrOutPutPath, strOutPutPath + "3045", sFile[intFCount]);
                            }
                        }
                    }
                    // 規定外のﾌｧｲﾙ名ﾘｽﾄへの記録                    
                    CheckUtil.RecordFileName(intMedNo, "BORING\\TEST", sBrgFolder + "\\" + sTestPicFolder + "\\" + sFile[intFCount]);
                }
            }
            catch (Exception ex) {
                logger.Error("Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TESTPICﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸでエラーが発生しました。" + ex);
                logger.Error("TSnnnmmmﾌｫﾙﾀパス：" + strBoringTestSubDirTSnnnmmmPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TESTPICﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞ-ﾁｪｯｸ(なし)
        /// </summary>
        /// <param name="strBoringTestSubDirTSnnnmmmPath">Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TESTPICﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringTestSubDirTestpicFolderCheck(string strBoringTestSubDirTSnnnmmmPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // The same null-entry expected list as the TSnnnmmm folder check, reported under
                // the TESTPIC path.
                string[] aryFolders = new string[1];
                //ﾌｫﾙﾀﾞー名
                string sTestPicFolder = GetLastFolder(strBoringTestSubDirTSnnnmmmPath);
                string sBrgFolder = Directory.GetParent(strBoringTestSubDirTSnnnmmmPath).Name;
                ComUtil.IsFolder(strBoringTestSubDirTSnnnmmmPath, "BORING/TEST/" + sBrgFolder + "/" + sTestPicFolder, aryFolders, intMedNo);

            }
            catch (Exception ex) {
                logger.Error("Boring/TEST/BRGnnn|BRGnnnnA|SITnnnn/TESTPICﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。" + ex);
                logger.Error("TSnnnmmmﾌｫﾙﾀパス：" + strBoringTestSubDirTSnnnmmmPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/OTHRSﾌｫﾙﾀﾞ内ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringOthrsPath">Boring/OTHRSﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringOthrsCheck(string strBoringOthrsPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boring/Othrsﾌｧｲﾙ -ﾁｪｯｸ
                BoringOthrsFileCheck(strBoringOthrsPath, intMedNo);

                //Boring/Othrsフォルダ下のフォルダがないもの、規定外のフォルダのチェック
                BoringOthrsFolderCheck(strBoringOthrsPath, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("Boring/Othrsﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringOthrsPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Othrsﾌｫﾙﾀﾞ内ﾌｧｲﾙ-ﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringOthrsPath">Boring/Othrsﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringOthrsFileCheck(string strBoringOthrsPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // Boringﾌｫﾙﾀﾞﾘｽﾄ
                string[] sFile = ComUtil.GetFile(strBoringOthrsPath);

                //無ければ、処理終了
                if (sFile.Length == 0 || string.IsNullOrEmpty(sFile[0].Trim())) {
                    return;
                }

                // OTHRFLS.XML, checked case-insensitively, is the only file given XML handling in
                // OTHRS. Its DTD OTHR0110.DTD must sit beside it. Every file is recorded under
                // BORING\OTHRS.
                for (int intFCount = 0; intFCount < sFile.Length; intFCount++) {
                    // 取得したファイルの中からボーリングチェック対象ファイルはあるかどうか
                    // OTHRFLS.XML
                    if ("OTHRFLS.XML".Equals(sFile[intFCount].ToUpper(new CultureInfo("ja-JP", false)))) {
                        FileFolderExistsCheckUtil.Add(strBoringOthrsPath + "\\OTHRFLS.XML", intMedNo, false);
                        bool blnFlg = File.Exists(strBoringOthrsPath + "\\OTHR0110.DTD");
                        if (!blnFlg) {
                            //DTDファイルが存在しない
                            string strOutPutPath = ComUtil.SetPathEcd14(1, @"BORING/OTHRS/", "0");
                            ComUtil.ErrOutPut(intMedNo, @"BORING/OTHRS/", strOutPutPath + "3033", "OTHR0110.DTD");
                        }
                        // The same media-number and DTD gate as the other index files decides
                        // whether the XML check runs on this media.
                        if (FileFolderExistsCheckUtil.GetFirstMediaNum("OTHRFLS.XML") == intMedNo & blnFlg) {
                            BoringOthrsXmlCheck(strBoringOthrsPath, intMedNo);
                        }

                    }                    
                    // 規定外のﾌｧｲﾙ名ﾘｽﾄへの記録                    
                    CheckUtil.RecordFileName(intMedNo, "BORING\\OTHRS", sFile[intFCount]);
                }
            }
            catch (Exception ex) {
                logger.Error("BoringOthrs/ﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringOthrsPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     OTHRFLS.XMLのﾁｪｯｸ
        /// </summary>
        /// <param name="strBoringOthrsPath">Boring/Othrsﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringOthrsXmlCheck(string strBoringOthrsPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                // XMLﾌﾟﾛｾｯｻｺﾝﾎﾟｰﾈﾝﾄ
                bool blnXmlFlg = XmlUtil.IsDtd(strBoringOthrsPath + "\\", "OTHRFLS.XML", "OTHR0110.DTD");
                if (!blnXmlFlg) {
                    //DTD不一致
                    string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, @"BORING/OTHRS/OTHRFLS.XML", "0");
                    if (!string.IsNullOrEmpty(XmlUtil.strMsg)) {
                        //致命的なエラーが発生した
                        ComUtil.OutPut(intMedNo, @"BORING/OTHRS/OTHRFLS.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    } else {
                        //致命的なエラー以外の場合
                        ComUtil.ErrOutPut(intMedNo, @"BORING/OTHRS/OTHRFLS.XML", strOutPutPath + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                    }
                    return;
                }

                // XMLﾛｰﾄﾞ
                bool blnLoadFlg = XmlUtil.DocLoad(strBoringOthrsPath + "\\OTHRFLS.XML");
                if (!blnLoadFlg) {
                    //DTD不一致
                    ComUtil.OutPut(intMedNo, @"BORING/OTHRS/OTHRFLS.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    return;
                }

                // XML項目ﾁｪｯｸ
                BoringOthrsElementCheck(strBoringOthrsPath + "\\OTHRFLS.XML", intMedNo);
                // BoringXmlMedNo is set again, now to the media that supplied OTHRFLS.XML. The
                // electronic data file names are read from vntDoc after BoringOthrsElementCheck
                // has reloaded it.
                BaseProperty.xmlFileProperty.BoringXmlMedNo = intMedNo;
                // 電子ﾃﾞｰﾀﾌｧｲﾙ名
                BaseProperty.xmlFileProperty.AryBoringOthrsFileName = XmlUtil.GetElement(XmlUtil.vntDoc, "電子データファイル名");

            }
            catch (Exception ex) {
                logger.Error("BoringOthrs/ﾌｫﾙﾀﾞ内ﾌｧｲﾙﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringOthrsPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     ﾎﾞﾘﾝｸﾞ_其ﾉ他の項目ﾁｪｯｸ
        /// </summary>
        /// <param name="strFileName">OTHRFLS.XMLのﾌﾙﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringOthrsElementCheck(string strFileName,Int32 intMedNo) {
            logger.Info("START");

            try {
                // XML構文ﾁｪｯｸ
                bool blnDocFlg = XmlUtil.DocLoad(strFileName);
                if (!blnDocFlg) {
                    // A load failure gives one syntax report, and none of the item checks or the
                    // extension test run.
                    ComUtil.OutPut(intMedNo, @"BORING/OTHRS/OTHRFLS.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS);
                    return;
                }

                // 適用要領基準
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/OTHRS/OTHRFLS.XML", "適用要領基準",
                    false, CheckUtil.CheckKind.ckExact.ToString(), 0, 60, "NEXCO土質地質調査編201507");

                // 電子ﾃﾞｰﾀﾌｧｲﾙ名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/OTHRS/OTHRFLS.XML", "電子データファイル名",
                    false, CheckUtil.CheckKind.ckHan.ToString(), 0, 12, "");

                //ﾌｧｲﾙ名を取出て、拡張子をチェックする
                string[] arystrRanks = XmlUtil.GetElement(XmlUtil.vntDoc, "電子データファイル名");

                // Here the GetElement result is tested for null before the loop, unlike the other
                // GetElement callers in this class.
                if (arystrRanks != null) {
                    for (int i = 0; i < arystrRanks.Length; i++) {
                        // Path.GetExtension includes the dot, so lengths 3 and 4 mean two- or
                        // three-letter extensions. "DATA.CSV" gives ".CSV" (4) and passes.
                        // "DATA.XLSX" gives 5 and a name without a dot gives 0, and both get 3065.
                        if (Path.GetExtension(arystrRanks[i]).Length != 3 && Path.GetExtension(arystrRanks[i]).Length != 4) {
                            // [{0}]　の　[{1}]　の値が正しくありません。
                            string strOutPutPath = ComUtil.SetPathEcd14(Constant.SearchKindFile, "BORING/OTHRS/OTHRFLS.XML", "1");
                            // The item name and the offending value are the two message arguments.
                            ComUtil.ErrOutPut(intMedNo, "BORING/OTHRS/OTHRFLS.XML", strOutPutPath + "3065", "電子データファイル名", arystrRanks[i]);
                        }
                    }
                }

                // 電子ﾃﾞｰﾀ用ｿﾌﾄｳｪｱ名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/OTHRS/OTHRFLS.XML", "電子データ用ソフトウェア名",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

                // 電子ﾃﾞｰﾀﾌｧｲﾙ内容
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/OTHRS/OTHRFLS.XML", "電子データファイル内容",
                    false, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // その他ｺﾒﾝﾄ
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/OTHRS/OTHRFLS.XML", "その他コメント",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // ｺﾒﾝﾄ
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/OTHRS/OTHRFLS.XML", "コメント",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 254, "");

                // ｿﾌﾄﾒｰｶﾕｰｻﾞ用TAG
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, @"BORING/OTHRS/OTHRFLS.XML", "ソフトメーカ用TAG",
                    true, CheckUtil.CheckKind.ckReg.ToString(), 0, 128, "");

            }
            catch (Exception ex) {
                logger.Error("OTHRS.XML内容ﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("OTHRS.XMLのフルパス名：" + strFileName);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        ///     Boring/Othrsフォルダ下のフォルダがないもの、規定外のフォルダのチェック
        /// </summary>
        /// <param name="strBoringOthrsPath">Boring/Othrsﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        public void BoringOthrsFolderCheck(string strBoringOthrsPath, Int32 intMedNo) {
            logger.Info("START");

            try {
                //Boring/Othrsフォルダ下のフォルダがないもの、規定外のフォルダのチェック
                //規定外のフォルダをアラート
                string[] aryFolders = new string[1];
                aryFolders[0] = string.Empty;
                // The same one-empty-entry expected list as DATA, LOG, DRA and PIC, reported under
                // BORING/OTHRS/.
                ComUtil.IsFolder(strBoringOthrsPath, @"BORING/OTHRS/", aryFolders, intMedNo);
            }
            catch (Exception ex) {
                logger.Error("Boring/Othrsﾌｫﾙﾀﾞ内ﾌｫﾙﾀﾞﾁｪｯｸでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strBoringOthrsPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }
    }
}
