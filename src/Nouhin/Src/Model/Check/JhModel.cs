/*
 * Validates the JH area of a deliverable folder and the JHREF subfolder under it, with
 * TOUROKU.XML's contents checked field by field. CheckJh is the entry point: it checks files, then
 * calls JHFolderCheck. JHFolderCheck finds the JHREF folder and hands it to JHREFCheck. JHREFCheck
 * runs TourokuCheck only for media number 1, then JHREFFileCheck and a folder check. Every method
 * takes the media number and passes it to each error it reports. Each method logs, then rethrows,
 * any exception, so a failure deep in the chain is logged at every level it passes through.
 */
using System;
using System.Globalization;
using System.IO;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;

namespace Nouhin.Src.Model.Check
{
    /// <summary>
    /// JHフォルダ内チェッククラス
    /// </summary>
    /// <design.note>file.conf.js/define/fileDef.php[phpCheckJH()]，treat.php[treatJHFolderCheck()]参照</design.note>
    public class JhModel : BaseModel
    {
        /// <summary>成果物フォルダパス</summary>
        private string checkFolderPath = "";

        /// <summary>
        /// インスタンス化
        /// </summary>
        public JhModel()
        {
        }

        /// <summary>
        /// インスタンス化
        /// </summary>
        /// <param name="argFolderPath">成果物フォルダパス</param>
        public JhModel(string argFolderPath)
        {
            // Root folder under which every check looks, and from which the JHREF path is built;
            // only this constructor sets it.
            checkFolderPath = argFolderPath;
        }

        /// <summary>
        /// JHフォルダチェッククラス
        /// </summary>
        /// <param name="intMedNo">電子メディア番号（定数）</param>
        /// <design.note>file.conf.js/define/fileDef.php[phpCheckJH()]，treat.php[treatJHFolderCheck()]参照</design.note>
        public void CheckJh(int intMedNo)
        {
            logger.Info("START");

            try
            {
                // JHフォルダをチェックする(ファイルチェック)
                string[] jhFarray = { "" };

                // Passes a one-entry name list holding an empty string, with mode 1; the file
                // checks run before the folder checks below.
                ComUtil.IsFile(checkFolderPath, "JH\\", jhFarray, intMedNo, 1);
                // Runs after the file check, so folder-level errors follow file-level ones in the
                // output.
                JHFolderCheck(intMedNo);
            }
            catch (Exception e)
            {
                logger.Error("JHフォルダチェックでエラーが発生しました。", e);
                logger.Error("メディア番号：" + intMedNo);
                // Bare throw keeps the original stack trace for the caller's own handler.
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// JH/JHREFフォルダ内フォルダチェッククラス
        /// </summary>
        /// <param name="intMedNo">電子メディア番号（定数）</param>
        /// <design.note>file.conf.js/define/fileDef.php[phpCheckJu()]，treat.php[treatJHFolderCheck()],[treatJHREFFolderCheck()]参照</design.note>
        public void JHFolderCheck(int intMedNo)
        {
            logger.Info("START");

            try
            {
                string[] jhrefFarray = { "JHREF" };

                // Checks the folder list before scanning, so the scan below only drives the deeper
                // checks.
                ComUtil.IsFolder(checkFolderPath, "JH\\", jhrefFarray, intMedNo, 1);

                // The scan lists the root given to the constructor, not a JH subfolder.
                string[] folderArray = ComUtil.GetFolder(checkFolderPath);
                for (int foldercnt = 0; foldercnt < folderArray.Length; foldercnt++)
                {
                    // Names are upper-cased before comparing, so "jhref" or "JhRef" also match.
                    // Passing false makes the ja-JP casing ignore user overrides of culture
                    // settings.
                    if (string.Equals("JHREF", folderArray[foldercnt].ToUpper(new CultureInfo("ja-JP", false))))
                    {
                        // The path is always built with upper-case "JHREF", whatever case the
                        // folder name was found in, and is registered before its contents are
                        // checked.
                        FileFolderExistsCheckUtil.Add(checkFolderPath + "\\JHREF", intMedNo, true);
                        // Runs once for each listed name that matches, and never if no folder
                        // matches.
                        JHREFCheck(checkFolderPath + "\\JHREF", intMedNo);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("JHフォルダ内フォルダチェックでエラーが発生しました。", e);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// JH/JHREFフォルダ内チェッククラス
        /// </summary>
        /// <param name="strJHREFPath">JHフォルダのフルパス</param>
        /// <param name="intMedNo">電子メディア番号（定数）</param>
        /// <design.note>file.conf.js/define/fileDef.php[phpCheckJU]，[treat.php[treatJHREFFolderCheck()]参照</design.note>
        public void JHREFCheck(string strJHREFPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                //TOUROKU.XMLファイルが存在する場合、以下の処理をする
                if (intMedNo == 1)
                {
                    // Checked only when the media number is 1; for other media numbers TOUROKU.XML
                    // is neither required nor parsed here.
                    if (!File.Exists(strJHREFPath + "\\TOUROKU.XML"))
                    {
                        // The error code is a prefix from SetPathEcd14 plus a four-digit suffix.
                        // Flag "0" is used here for a missing file, where the content errors in
                        // TourokuCheck use "1".
                        string strECD14 = ComUtil.SetPathEcd14(Constant.SearchKindFile, "JH/JHREF/TOUROKU.XML", "0");
                        ComUtil.ErrOutPut(intMedNo, "JH/JHREF/TOUROKU.XML", strECD14 + "3033", new[] { "TOUROKU.XML" });
                    }
                    else
                    {
                        TourokuCheck(strJHREFPath + "\\TOUROKU.XML", intMedNo, "JH/JHREF");
                    }
                }
                // Runs for every media number, after the TOUROKU.XML check.
                JHREFFileCheck(strJHREFPath, intMedNo);
                // Runs last, with mode 0 and an empty-name list, unlike the mode-1 calls used
                // elsewhere.
                ComUtil.IsFolder(strJHREFPath, "JH/JHREF/", new[] { "" }, intMedNo, 0);
            }
            catch (Exception e)
            {
                logger.Error("JH/JHREFフォルダ内チェック関連でエラーが発生しました。", e);
                logger.Error("JH/JHREFのフォルダパス：" + strJHREFPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// TOUROKU.XML内容チェッククラス
        /// </summary>
        /// <param name="strFileName">XMLファイル名</param>
        /// <param name="intMedNo">電子メディア番号（定数）</param>
        /// <param name="strDispPath">出力用パス</param>
        /// <design.note>file.conf.js/define/fileDef.php[phpCheckClaim()][phpTourokuCheck()]，treat.php[treatClaimFolderCheck()]参照</design.note>
        public void TourokuCheck(string strFileName, int intMedNo, string strDispPath)
        {
            try
            {
                // DocLoad stores the parsed document in XmlUtil.vntDoc, and every later GetElement
                // and ItemCheck in this method reads that shared field. The load must therefore
                // come first, and no other load may happen before this method finishes.
                bool flg = XmlUtil.DocLoad(strFileName);
                if (!flg)
                {
                    // On a syntax error, XmlUtil.strMsg carries the parser's message and no field
                    // checks run.
                    ComUtil.OutPut(intMedNo,
                        strDispPath + "/TOUROKU.XML",
                        "XML構文",
                        XmlUtil.strMsg,
                        "　",
                        Constant.MsgErrXmlPS,
                        2);
                    // The early returns skip the END log line; this method logs no START line.
                    return;
                }
                //バージョン情報
                string[] strVersion = XmlUtil.GetElement(XmlUtil.vntDoc, "バージョン情報");
                // Rejects a blank first version value, one that does not parse as a double, or one
                // below the configured TourokuXmlVer. For example, with a minimum of 4.0, "3.5"
                // and "abc" both fail. Any such failure stops the remaining checks.
                if (string.IsNullOrEmpty(strVersion[0].Trim()) || !double.TryParse(strVersion[0], out double dblVer) || dblVer < Convert.ToDouble(BaseProperty.ckDefProperty.TourokuXmlVer))
                {
                    string strECD14 = ComUtil.SetPathEcd14(Constant.SearchKindFile, strDispPath + "/TOUROKU.XML", "1");
                    // Syntax and version errors are reported under strDispPath; every check below
                    // reports against the fixed path "JH/JHREF/TOUROKU.XML".
                    ComUtil.ErrOutPut(intMedNo, strDispPath + "/TOUROKU.XML", strECD14 + "3116");
                    return;
                }

                // Only the first element of the count is used for the loop below.
                string[] strKeitaiNum = XmlUtil.GetElement(XmlUtil.vntDoc, "登録形態数");
                CheckUtil.ElementCheck(intMedNo, "JH/JHREF/TOUROKU.XML", "登録形態数",
                    strKeitaiNum, false, "ckNum", 1, 1, "s1234", "1～4までの半角数字", "");
                // The loop runs whenever the value is non-blank and all digits, even if
                // ElementCheck has just reported it out of range. A digit string too large for int
                // makes Convert.ToInt32 throw into the catch below.
                if (!string.IsNullOrEmpty(strKeitaiNum[0].Trim()) && StringUtil.IsDigit(strKeitaiNum[0]))
                {
                    // Numbered names start at 1. For example, a count of "3" checks 形態1 to 形態3 and
                    // 数量1 to 数量3.
                    for (int cnt = 1; cnt <= Convert.ToInt32(strKeitaiNum[0]); cnt++)
                    {
                        string strcnt = Convert.ToString(cnt);
                        //形態
                        CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "形態" + strcnt,
                            false, "ckDigit", 2, 2);
                        //数量
                        CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "数量" + strcnt,
                            false, "ckDigit", 1, 4);
                    }
                }

                //資料名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "資料名", false,
                    "ckNoCheck", 0, 92);
                // Every 資料名 element is checked, not only the first, and each one that is not fully
                // full-width adds its own 3117 error. If no element exists, nothing is reported
                // here.
                string[] strShiryoumei = XmlUtil.GetElement(XmlUtil.vntDoc, "資料名");
                for (int cnt = 0; cnt < strShiryoumei.Length; cnt++)
                {
                    if (!StringUtil.IsFullString(strShiryoumei[cnt]))
                    {
                        string strECD14 = ComUtil.SetPathEcd14(Constant.SearchKindFile, "JH/JHREF/TOUROKU.XML", "1");
                        ComUtil.ErrOutPut(intMedNo, "JH/JHREF/TOUROKU.XML", strECD14 + "3117");
                    }
                }

                //発生年
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "発生年", false,
                    "ckDigit", 4, 4);

                //発生月
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "発生月", false,
                    "ckDigit", 2, 2);

                //依頼区分
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "依頼区分", false,
                    "ckDigit", 1, 1);

                //発生組織コード_本社支社等
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "発生組織コード_本社支社等", false,
                    "ckLHan", 2, 2);

                //発生組織名_本社支社等
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "発生組織名_本社支社等", false,
                    "ckZen", 0, 40);

                //登録組織コード_本社支社等
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "登録組織コード_本社支社等", false,
                    "ckLHan", 2, 2);

                //登録組織名_本社支社等
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "登録組織名_本社支社等", false,
                    "ckZen", 0, 40);

                //作成機関区分
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "作成機関区分", false,
                    "ckDigit", 1, 1);

                //請負業者等名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "請負業者等名", false,
                    "ckZen", 0, 80);

                //対象道路数
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "対象道路数", false,
                    "ckDigit", 0, 2);

                //分野区分
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "分野区分", false,
                    "ckDigit", 1, 1);

                //選別指針区分-1
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "選別指針区分-1", false,
                    "ckNum", 3, 3);

                //作業分類-1
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "作業分類-1", false,
                    "ckNum", 3, 3);

                //対象分類の数
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "対象分類の数", false,
                    "ckDigit", 2, 2);

                //対象分類-01
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "対象分類-01", false,
                    "ckNum", 3, 3);

                //フリータームの数
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "フリータームの数", false,
                    "ckDigit", 2, 2);

                //媒体情報
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "媒体情報", false,
                    "ckNoCheck", 0, 65535);

                //ソフトウェア名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "ソフトウェア名", false,
                    "ckNoCheck", 0, 65535);

                //バージョン情報
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "JH/JHREF/TOUROKU.XML", "バージョン情報", false,
                    "ckNoCheck", 0, 65535);
            }
            catch (Exception e)
            {
                // Logs all three inputs before rethrowing, so the failing file and display path
                // can be identified.
                logger.Error("TOUROKU.XMLをの要素内容の文字書式・数のチェックでエラーが発生しました。", e);
                logger.Error("TOUROKU.XMLのフルパス名：" + strFileName);
                logger.Error("メディア番号：" + intMedNo);
                logger.Error("出力用パス名：" + strDispPath);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// JH/JHREFフォルダ内ファイルチェッククラス
        /// </summary>
        /// <param name="strJHREFPath">JHフォルダのフルパス</param>
        /// <param name="intMedNo">電子メディア番号（定数）</param>
        /// <design.note>file.conf.js/define/fileDef.php[phpCheckJU]，[treat.php[treatJHREFFolderCheck()]参照</design.note>
        public void JHREFFileCheck(string strJHREFPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // Both TOUROKU.XML and TOUROKU.XLS are passed in one call with mode 1; this runs
                // for every media number, unlike the media-1-only content check.
                string[] tourokuFarray = { "TOUROKU.XML", "TOUROKU.XLS" };

                ComUtil.IsFile(strJHREFPath, "JH/JHREF/", tourokuFarray, intMedNo, 1);
            }
            catch (Exception e)
            {
                logger.Error("JH/JHREFフォルダ内ファイルチェックでエラーが発生しました。", e);
                logger.Error("JHのファイルパス：" + strJHREFPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }
    }
}
