/*
 * Checks the SURVEY\SUIJUN and SURVEY\CHIKEI folder trees of one delivery medium, plus the files
 * directly under SURVEY\ROSEN. It reports missing or unexpected items and records every file it
 * finds against the medium number. Each top-level Check method runs a file check and then a folder
 * check, and each folder check dispatches to WORK, DATA and OTHRS handlers that repeat the same
 * pattern one level down. Findings leave through ComUtil.ErrOutPut, CheckUtil.RecordFileName and
 * FileFolderExistsCheckUtil, all keyed by the medium number, and subfolder reporting consults the
 * shared BaseProperty.subSubFolderDuplicateCheckList. Every method logs START and END, and on an
 * exception it logs the path and medium number before rethrowing.
 */
using log4net;
using Nouhin.Src.Common;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using System;
using System.Globalization;
using System.IO;

namespace Nouhin.Src.Model.Check
{
    public partial class SurveyModel : BaseModel
    {
        /// <summary>
        /// Entry point for one SUIJUN folder on one medium. It runs the file check before the
        /// folder check, so the top-level XML and DTD handling and their errors are emitted before
        /// any WORK, DATA or OTHRS processing starts. An exception from either step is logged here
        /// and rethrown. Because every inner method also logs before rethrowing, a single failure
        /// deep in the tree produces one error block at each level it passes through.
        /// </summary>
        public void SurveySuijunCheck(string strSurveySuijunPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                //SurveySuijunフォルダのファイルチェック
                SurveySuijunFileCheck(strSurveySuijunPath, intMedNo);

                //SurveySuijunフォルダのフォルダチェック
                SurveySuijunFolderCheck(strSurveySuijunPath, intMedNo);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUNフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunPath);
                logger.Error("メディア番号：" + intMedNo);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers still see where it failed. The END log line below is reached only when
                // no exception occurred.
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Checks the files directly under SUIJUN in this order: list the files and return early if
        /// there are none. Otherwise, when SURV_SJN.XML is present, register it, require
        /// SURV_D02.DTD beside it, and validate the XML only when GetFirstMediaNum names this
        /// medium. Last, run the existence check for both expected names.
        /// </summary>
        public void SurveySuijunFileCheck(string strSurveySuijunPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // SURV_SJN.XMLチェック
                // 対象ファイルを取得
                string[] arrSurveySuijunXmlFiles
                    = ComUtil.GetFile(strSurveySuijunPath);
                // Both an empty array and an array whose first entry is blank or whitespace are
                // treated as "no files". The early return also skips the IsFile existence check at
                // the end of this method, so a SUIJUN folder without files gets no file-existence
                // report from here. It also skips the END log line, because that line sits after
                // the try block.
                if (arrSurveySuijunXmlFiles.Length == 0
                    || string.IsNullOrEmpty(arrSurveySuijunXmlFiles[0].Trim()))
                {
                    return;
                }
                else
                {
                    // 帳票XMLチェック
                    if (File.Exists(strSurveySuijunPath + @"\SURV_SJN.XML"))
                    {
                        // The XML path is registered with this medium number before
                        // GetFirstMediaNum is queried below by the same file name, so the lookup
                        // can already include this medium. For example, if that lookup returns 1,
                        // a copy of SURV_SJN.XML on medium 2 is still registered and DTD-checked
                        // but is not passed to SurveySubXmlCheck.
                        FileFolderExistsCheckUtil.Add(
                            strSurveySuijunPath + @"\SURV_SJN.XML", intMedNo, false);

                        // The DTD's presence is read once and used twice. It decides whether the
                        // missing-DTD error below is emitted, and it gates the XML validation, so
                        // SurveySubXmlCheck is never called for a folder whose SURV_D02.DTD is
                        // absent, even on the first medium.
                        bool isExistsDtdFile
                            = File.Exists(strSurveySuijunPath + @"\SURV_D02.DTD");

                        if (!isExistsDtdFile)
                        {
                            string error = ComUtil.SetPathEcd14(
                                1, "SURVEY/SUIJUN/", "0");
                            // The error code is the prefix returned by SetPathEcd14 with "3033"
                            // appended, and the missing DTD name is passed as the message
                            // argument. Processing continues after reporting; no exception is
                            // raised for this case.
                            ComUtil.ErrOutPut(
                                intMedNo,
                                "SURVEY/SUIJUN/",
                                error + "3033",
                                new string[] { "SURV_D02.DTD" });
                        }

                        //第一メディア番号かつDTDファイルが存在する場合
                        if (FileFolderExistsCheckUtil.GetFirstMediaNum(
                            "SURV_SJN.XML") == intMedNo
                            && isExistsDtdFile)
                        {
                            // SURVEY_SJN
                            SurveySubXmlCheck(strSurveySuijunPath, intMedNo);
                        }
                    }
                }

                // ファイル存在チェック
                string[] arrFileName = { "SURV_SJN.XML", "SURV_D02.DTD" };
                // This call is reached whenever at least one file was listed, whether or not
                // SURV_SJN.XML exists. It always receives both expected names, with the folder
                // label SURVEY/SUIJUN/ and flag 1.
                ComUtil.IsFile(
                    strSurveySuijunPath,
                    "SURVEY/SUIJUN/",
                    arrFileName,
                    intMedNo,
                    1);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUNフォルダのファイルチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Checks the subfolders of SUIJUN. First the expected-name check for WORK, DATA and OTHRS
        /// runs over the whole folder. Then each listed subfolder whose name matches one of those
        /// three is handed to its own handler. Any other subfolder name is not handled by this
        /// loop.
        /// </summary>
        public void SurveySuijunFolderCheck(string strSurveySuijunPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // フォルダ存在チェック
                string[] arrFolderName =
                {
                    "WORK",
                    "DATA",
                    "OTHRS"
                };
                // IsFolder receives the three expected names, the label SURVEY/SUIJUN/ and flag 0.
                // The IsFile calls in this class pass 1 in the same position.
                ComUtil.IsFolder(strSurveySuijunPath,
                    "SURVEY/SUIJUN/",
                    arrFolderName,
                    intMedNo,
                    0);

                // 対象フォルダを取得
                string[] checkFolders = ComUtil.GetFolder(strSurveySuijunPath);

                // The name tests use string.Equals, which compares ordinally and is
                // case-sensitive, so only a folder listed exactly as WORK, DATA or OTHRS is
                // dispatched. The three tests are independent, but a name can equal at most one of
                // them. Child paths are built with a literal backslash; for example,
                // X:\SURVEY\SUIJUN becomes X:\SURVEY\SUIJUN\WORK.
                for (int i = 0; i < checkFolders.Length; i++)
                {
                    //WORKフォルダの場合
                    if ("WORK".Equals(
                        checkFolders[i]))
                    {
                        //SurveySuijunフォルダのWORKフォルダのチェック
                        SurveySuijunWorkCheck(strSurveySuijunPath + @"\WORK",
                            intMedNo);
                    }

                    //DATAフォルダの場合
                    if ("DATA".Equals(
                        checkFolders[i]))
                    {
                        //SurveySuijunフォルダのDATAフォルダのチェック
                        SurveySuijunDataCheck(strSurveySuijunPath + @"\DATA",
                            intMedNo);
                    }

                    //OTHRSフォルダの場合
                    if ("OTHRS".Equals(
                        checkFolders[i]))
                    {
                        //SurveySuijunフォルダのOTHRSフォルダのチェック
                        SurveySuijunOthersCheck(strSurveySuijunPath + @"\OTHRS",
                            intMedNo);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUNフォルダのフォルダチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Same two-step order as the parent: first the files lying directly in WORK, then the
        /// subfolders of WORK.
        /// </summary>
        public void SurveySuijunWorkCheck(string strSurveySuijunWorkPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                //SurveySuijunフォルダのWORKフォルダのファイルチェック
                SurveySuijunWorkFileCheck(strSurveySuijunWorkPath, intMedNo);

                //SurveySuijunフォルダのWORKフォルダのフォルダチェック
                SurveySuijunWorkFolderCheck(strSurveySuijunWorkPath, intMedNo);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUN\WORKフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunWorkPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Only the existence check runs for WORK's own files, using the single-entry name array
        /// below, the label SURVEY/SUIJUN/WORK/ and flag 1. Unlike the subfolder handlers, nothing
        /// is recorded through CheckUtil here.
        /// </summary>
        public void SurveySuijunWorkFileCheck(string strSurveySuijunWorkPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 存在ファイルをチェック
                string[] arrFileName = { "" };
                ComUtil.IsFile(
                    strSurveySuijunWorkPath,
                    "SURVEY/SUIJUN/WORK/",
                    arrFileName,
                    intMedNo,
                    1);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUN\WORKフォルダのファイルチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunWorkPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// For each subfolder of WORK, the files are recorded first and the folder is then judged.
        /// A subfolder whose key SURVEY/SUIJUN/WORK/ plus its upper-cased name is found in
        /// BaseProperty.subSubFolderDuplicateCheckList is skipped. Every other subfolder produces
        /// exactly one error: code 3044 when SubSubFolderNameCheck returns true for the SJN_*
        /// pattern, and 3043 when it returns false.
        /// </summary>
        public void SurveySuijunWorkFolderCheck(string strSurveySuijunWorkPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 対象フォルダを取得
                string[] checkFolders = ComUtil.GetFolder(strSurveySuijunWorkPath);

                // Example: for a subfolder listed as sjn_01, the files under ...\WORK\sjn_01 are
                // recorded first. Then the key SURVEY/SUIJUN/WORK/SJN_01 is looked up. If it is
                // found, the loop moves on; otherwise an error is emitted that names sjn_01 in its
                // listed case.
                for (int i = 0; i < checkFolders.Length; i++)
                {
                    // SURVEY\SUIJUN\WORKフォルダのSUBフォルダチェックを実行する
                    SurveySuijunWorkSubCheck(strSurveySuijunWorkPath + @"\" + checkFolders[i],
                        intMedNo);

                    // Only the folder name is upper-cased; the prefix is already upper case. The
                    // ja-JP culture is created with user overrides disabled, so the result does
                    // not depend on local culture settings. An IndexOf result other than -1 counts
                    // as found.
                    if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf(
                        "SURVEY/SUIJUN/WORK/" + checkFolders[i].
                        ToUpper(new CultureInfo("ja-JP", false))) != -1)
                    {
                        // The skip comes after SurveySuijunWorkSubCheck has already run, so a
                        // skipped folder's files are still recorded. Moving the sub-check below
                        // this test would leave those files unrecorded.
                        continue;
                    }

                    // SURVEY\SUIJUN\WORKフォルダのSUBフォルダ階層を超えてフォルダを格納していない事をチェックする
                    if (SubSubFolderNameCheck(checkFolders[i]
                                    .ToUpper(new CultureInfo("ja-JP", false)),
                                    new string[] { "SJN_*" }))
                    {
                        // Both branches build the same prefix from SetPathEcd14 and differ only in
                        // the appended code. The folder name passed as the message argument keeps
                        // its original case, not the upper-cased form used for matching.
                        string conCat = ComUtil.SetPathEcd14(1,
                            "SURVEY/SUIJUN/WORK/", "0");
                        
                        ComUtil.ErrOutPut(intMedNo,
                            "SURVEY/SUIJUN/WORK/",
                            conCat + "3044",
                            new string[] { checkFolders[i] });
                    } 
                    else
                    {
                        string conCat = ComUtil.SetPathEcd14(1, 
                            "SURVEY/SUIJUN/WORK/", "0");

                        //エラー出力
                        ComUtil.ErrOutPut(intMedNo,
                            "SURVEY/SUIJUN/WORK/",
                            conCat + "3043",
                            new string[] { checkFolders[i] });
                    }                    
                }
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUN\WORKフォルダのフォルダチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunWorkPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Records every file listed in one WORK subfolder against the medium under the category
        /// SURVEY. Path.GetFileName returns the subfolder's last segment because the caller builds
        /// the path without a trailing separator. For example, ...\WORK\SJN_01 with entry A.DAT is
        /// recorded as SUIJUN\WORK\SJN_01\A.DAT.
        /// </summary>
        public void SurveySuijunWorkSubCheck(string strSurveySuijunWorkSubPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 対象ファイルを取得する
                string[] arrSurveySujijunSubFiles
                    = ComUtil.GetFile(strSurveySuijunWorkSubPath);
                // Same empty-listing guard as the file checks. A subfolder with no files records
                // nothing and returns without writing the END log line.
                if (arrSurveySujijunSubFiles.Length == 0
                    || string.IsNullOrEmpty((arrSurveySujijunSubFiles[0]).Trim()))
                {
                    return;
                }

                // 1メディア番号に記録されたファイルを記録
                for (int i = 0; i < arrSurveySujijunSubFiles.Length; i++)
                {
                    // ファイル記録
                    CheckUtil.RecordFileName(
                        intMedNo,
                        "SURVEY",
                        @"SUIJUN\WORK\"
                        + Path.GetFileName(strSurveySuijunWorkSubPath) + @"\" + arrSurveySujijunSubFiles[i]);
                }
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUNWORKフォルダのサブフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunWorkSubPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// DATA follows the same file-then-folder order as WORK.
        /// </summary>
        public void SurveySuijunDataCheck(string strSurveySuijunDataPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                //SurveySuijunフォルダのDATAフォルダのファイルチェック
                SurveySuijunDataFileCheck(strSurveySuijunDataPath, intMedNo);

                //SurveySuijunフォルダのDATAフォルダのフォルダチェック
                SurveySuijunDataFolderCheck(strSurveySuijunDataPath, intMedNo);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUN\DATAフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunDataPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Only the existence check runs for the files lying directly in DATA, with the same
        /// argument shape as the WORK file check but the label SURVEY/SUIJUN/DATA/. Nothing is
        /// recorded here.
        /// </summary>
        public void SurveySuijunDataFileCheck(string strSurveySuijunDataPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 存在ファイルをチェック
                string[] arrFileName = { "" };
                ComUtil.IsFile(
                    strSurveySuijunDataPath,
                    "SURVEY/SUIJUN/DATA/",
                    arrFileName,
                    intMedNo,
                    1);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUN\DATAフォルダのファイルチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunDataPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Mirrors the WORK subfolder loop under the DATA prefix. It records files, skips keys
        /// found in the duplicate list, and otherwise emits 3044 or 3043 depending on whether
        /// SubSubFolderNameCheck accepts the name against SJN_*.
        /// </summary>
        public void SurveySuijunDataFolderCheck(string strSurveySuijunDataPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 対象フォルダを取得
                string[] checkFolders = ComUtil.GetFolder(strSurveySuijunDataPath);

                for (int i = 0; i < checkFolders.Length; i++)
                {
                    // SURVEY\SUIJUN\DATAフォルダのSUBフォルダチェックを実行する
                    SurveySuijunDataSubCheck(strSurveySuijunDataPath + @"\" + checkFolders[i],
                            intMedNo);

                    // The key carries the DATA prefix, so a name skipped under WORK is not skipped
                    // here. SURVEY/SUIJUN/DATA/SJN_01 and SURVEY/SUIJUN/WORK/SJN_01 are distinct
                    // keys.
                    if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf(
                       "SURVEY/SUIJUN/DATA/" + checkFolders[i].
                       ToUpper(new CultureInfo("ja-JP", false))) != -1)
                    {
                        continue;
                    }

                    // SURVEY\SUIJUN\DATAフォルダのSUBフォルダ階層を超えてフォルダを格納していない事をチェックする
                    if (SubSubFolderNameCheck(checkFolders[i]
                                    .ToUpper(new CultureInfo("ja-JP", false)),
                                    new string[] { "SJN_*" }))
                    {
                        string conCat = ComUtil.SetPathEcd14(1,
                            "SURVEY/SUIJUN/DATA/", "0");

                        ComUtil.ErrOutPut(intMedNo,
                            "SURVEY/SUIJUN/DATA/",
                            conCat + "3044",
                            new string[] { checkFolders[i] });
                    }
                    else
                    {
                        string conCat = ComUtil.SetPathEcd14(1,
                            "SURVEY/SUIJUN/DATA/", "0");

                        //エラー出力
                        ComUtil.ErrOutPut(intMedNo,
                            "SURVEY/SUIJUN/DATA/",
                            conCat + "3043",
                            new string[] { checkFolders[i] });
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUN\DATAフォルダのフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunDataPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Same recording as the WORK sub-check. For a subfolder ...\DATA\SJN_02 and entry B.CSV,
        /// the recorded name is SUIJUN\DATA\SJN_02\B.CSV.
        /// </summary>
        public void SurveySuijunDataSubCheck(string strSurveySuijunDataSubPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 対象ファイルを取得する
                string[] arrSurveyKitenSubFiles
                    = ComUtil.GetFile(strSurveySuijunDataSubPath);
                if (arrSurveyKitenSubFiles.Length == 0
                    || string.IsNullOrEmpty(arrSurveyKitenSubFiles[0].Trim()))
                {
                    return;
                }

                // 1メディア番号に記録されたファイルを記録
                for (int i = 0; i < arrSurveyKitenSubFiles.Length; i++)
                {
                    // ファイル記録
                    CheckUtil.RecordFileName(
                        intMedNo,
                        "SURVEY",
                        @"SUIJUN\DATA\"
                        + Path.GetFileName(strSurveySuijunDataSubPath) + @"\" + arrSurveyKitenSubFiles[i]);
                }
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUN\DATAフォルダのサブフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunDataSubPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// OTHRS also runs its file handling before its folder check.
        /// </summary>
        public void SurveySuijunOthersCheck(string strSurveySuijunOthersPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                //SurveySuijunフォルダのOTHRSフォルダのファイルチェック
                SurveySuijunOthersFileCheck(strSurveySuijunOthersPath, intMedNo);

                //SurveySuijunフォルダのOTHRSフォルダのフォルダチェック
                SurveySuijunOthersFolderCheck(strSurveySuijunOthersPath, intMedNo);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUN\OTHRSフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunOthersPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Unlike WORK and DATA, OTHRS files are recorded straight under the OTHRS segment with no
        /// subfolder part; for example, entry C.PDF is recorded as SUIJUN\OTHRS\C.PDF. No IsFile
        /// existence check runs for this folder.
        /// </summary>
        public void SurveySuijunOthersFileCheck(string strSurveySuijunOthersPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 対象ファイルを取得する
                string[] arrSurveySujijunSubFiles
                    = ComUtil.GetFile(strSurveySuijunOthersPath);
                if (arrSurveySujijunSubFiles.Length == 0
                    || string.IsNullOrEmpty(arrSurveySujijunSubFiles[0].Trim()))
                {
                    return;
                }

                // 1メディア番号に記録されたファイルを記録
                for (int i = 0; i < arrSurveySujijunSubFiles.Length; i++)
                {
                    // ファイル記録
                    CheckUtil.RecordFileName(
                        intMedNo,
                        "SURVEY",
                        @"SUIJUN\OTHRS\" + 
                        arrSurveySujijunSubFiles[i]);
                }
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUN\OTHRSフォルダのファイルチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunOthersPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// IsFolder receives an empty expected-name list with flag 0. Subfolders of OTHRS are
        /// neither walked nor recorded, unlike the WORK and DATA subfolders.
        /// </summary>
        public void SurveySuijunOthersFolderCheck(
            string strSurveySuijunOthersPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // フォルダ存在チェック
                string[] arrFolderName = { };
                ComUtil.IsFolder(strSurveySuijunOthersPath,
                    "SURVEY/SUIJUN/OTHRS/", 
                    arrFolderName,
                    intMedNo,
                    0);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\SUIJUN\OTHRSフォルダのフォルダチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveySuijunOthersPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// CHIKEI entry point, using the same file-then-folder order and the same log-and-rethrow
        /// handling as the SUIJUN entry point.
        /// </summary>
        public void SurveyChikeiCheck(string strSurveyChikeiPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                //SurveyChikeiフォルダのファイルチェック
                SurveyChikeiFileCheck(strSurveyChikeiPath, intMedNo);

                //SurveyChikeiフォルダのフォルダチェック
                SurveyChikeiFolderCheck(strSurveyChikeiPath, intMedNo);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEIフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Same sequence as the SUIJUN file check, keyed on SURV_CHI.XML. The required DTD name,
        /// SURV_D02.DTD, is the same one used for SUIJUN and ROSEN. GetFirstMediaNum is queried by
        /// the XML name, so each survey XML is gated independently of the others.
        /// </summary>
        public void SurveyChikeiFileCheck(string strSurveyChikeiPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // SURV_CHI.XMLチェック
                // 対象ファイルを取得
                string[] arrSurveyKitenXmlFiles
                    = ComUtil.GetFile(strSurveyChikeiPath);
                // An empty listing, or a blank first entry, ends the method before the XML
                // handling and before the IsFile existence check, and the END line is not logged.
                if (arrSurveyKitenXmlFiles.Length == 0
                    || string.IsNullOrEmpty(arrSurveyKitenXmlFiles[0].Trim()))
                {
                    return;
                }
                else
                {
                    // 帳票XMLチェック
                    if (File.Exists(strSurveyChikeiPath + @"\SURV_CHI.XML"))
                    {
                        // Registering before the GetFirstMediaNum lookup below lets that lookup
                        // include this medium. A medium for which the lookup returns another
                        // number gets the DTD check but no XML validation.
                        FileFolderExistsCheckUtil.Add(
                            strSurveyChikeiPath + @"\SURV_CHI.XML", intMedNo, false);

                        // This flag both triggers the 3033 error and blocks SurveySubXmlCheck when
                        // the DTD is missing.
                        bool isExistsDtdFile
                            = File.Exists(strSurveyChikeiPath + @"\SURV_D02.DTD");

                        if (!isExistsDtdFile)
                        {
                            // The code is built as the SetPathEcd14 prefix for SURVEY/CHIKEI/
                            // followed by 3033, and the missing DTD name is passed as the
                            // argument.
                            string error = ComUtil.SetPathEcd14(
                                1, "SURVEY/CHIKEI/", "0");
                            ComUtil.ErrOutPut(
                                intMedNo,
                                "SURVEY/CHIKEI/",
                                error + "3033",
                                new string[] { "SURV_D02.DTD" });
                        }

                        //第一メディア番号かつDTDファイルが存在する場合
                        if (FileFolderExistsCheckUtil.GetFirstMediaNum(
                            "SURV_CHI.XML") == intMedNo
                            && isExistsDtdFile)
                        {
                            // SURVEY_CHI
                            SurveySubXmlCheck(strSurveyChikeiPath, intMedNo);
                        }
                    }
                }

                // ファイル存在チェック
                string[] arrFileName = { "SURV_CHI.XML", "SURV_D02.DTD" };
                // Reached whenever at least one file was listed, whether or not SURV_CHI.XML
                // exists, with both expected names and flag 1.
                ComUtil.IsFile(
                    strSurveyChikeiPath,
                    "SURVEY/CHIKEI/",
                    arrFileName,
                    intMedNo,
                    1);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEIフォルダのファイルチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Same structure as the SUIJUN folder check: the expected-name check over WORK, DATA and
        /// OTHRS runs first, then exact, case-sensitive name matches are dispatched to the CHIKEI
        /// handlers.
        /// </summary>
        public void SurveyChikeiFolderCheck(string strSurveyChikeiPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // フォルダ存在チェック
                string[] arrFolderName =
                {
                    "WORK",
                    "DATA",
                    "OTHRS"
                };
                ComUtil.IsFolder(strSurveyChikeiPath,
                    "SURVEY/CHIKEI/",
                    arrFolderName,
                    intMedNo,
                    0);

                // 対象フォルダを取得
                string[] checkFolders = ComUtil.GetFolder(strSurveyChikeiPath);

                // Each listed name is compared against all three literals. A folder listed under
                // any other name or casing is not passed to a handler by this loop.
                for (int i = 0; i < checkFolders.Length; i++)
                {
                    //WORKフォルダの場合
                    if ("WORK".Equals(
                        checkFolders[i]))
                    {
                        //SurveyChikeiフォルダのWORKフォルダのチェック
                        SurveyChikeiWorkCheck(strSurveyChikeiPath + @"\WORK",
                            intMedNo);
                    }

                    //DATAフォルダの場合
                    if ("DATA".Equals(
                        checkFolders[i]))
                    {
                        //SurveyChikeiフォルダのDATAフォルダのチェック
                        SurveyChikeiDataCheck(strSurveyChikeiPath + @"\DATA",
                            intMedNo);
                    }

                    //OTHRSフォルダの場合
                    if ("OTHRS".Equals(
                        checkFolders[i]))
                    {
                        //SurveyChikeiフォルダのOTHRSフォルダのチェック
                        SurveyChikeiOthersCheck(strSurveyChikeiPath + @"\OTHRS",
                            intMedNo);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEI\OTHRSフォルダのフォルダチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Same two-step order for CHIKEI\WORK: its own files, then its subfolders.
        /// </summary>
        public void SurveyChikeiWorkCheck(string strSurveyChikeiWorkPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                //SurveyChikeiフォルダのWORKフォルダのファイルチェック
                SurveyChikeiWorkFileCheck(strSurveyChikeiWorkPath, intMedNo);

                //SurveyChikeiフォルダのWORKフォルダのフォルダチェック
                SurveyChikeiWorkFolderCheck(strSurveyChikeiWorkPath, intMedNo);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEI\WORKフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiWorkPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Only the existence check runs for the files lying directly in WORK, with the label
        /// SURVEY/CHIKEI/WORK/ and flag 1.
        /// </summary>
        public void SurveyChikeiWorkFileCheck(string strSurveyChikeiWorkPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 存在ファイルをチェック
                string[] arrFileName = { "" };
                ComUtil.IsFile(
                    strSurveyChikeiWorkPath,
                    "SURVEY/CHIKEI/WORK/",
                    arrFileName,
                    intMedNo,
                    1);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEI\WORKフォルダのファイルチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiWorkPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Same record, skip and report loop as the SUIJUN WORK check, except that
        /// SubSubFolderNameCheck is given eight name patterns instead of one. A subfolder that is
        /// not skipped always produces one error, whose code depends on that check's result.
        /// </summary>
        public void SurveyChikeiWorkFolderCheck(string strSurveyChikeiWorkPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 対象フォルダを取得
                string[] checkFolders = ComUtil.GetFolder(strSurveyChikeiWorkPath);

                for (int i = 0; i < checkFolders.Length; i++)
                {
                    // SURVEY\CHIKEI\WORKフォルダのSUBフォルダチェックを実行する
                    SurveyChikeiWorkSubCheck(strSurveyChikeiWorkPath + @"\" + checkFolders[i],
                        intMedNo);

                    // The key prefix is SURVEY/CHIKEI/WORK/, so the duplicate-list entries for
                    // CHIKEI WORK are separate from those for SUIJUN.
                    if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf(
                        "SURVEY/CHIKEI/WORK/" + checkFolders[i].
                        ToUpper(new CultureInfo("ja-JP", false))) != -1)
                    {
                        // The files in this subfolder were already recorded by
                        // SurveyChikeiWorkSubCheck above before the loop moves on.
                        continue;
                    }

                    // SURVEY\CHIKEI\WORKフォルダのSUBフォルダ階層を超えてフォルダを格納していない事をチェックする
                    if (SubSubFolderNameCheck(
                        checkFolders[i].ToUpper(new CultureInfo("ja-JP", false)),
                        new string[] {
                            "HETS_*",
                            "SATU_*",
                            "KUSAN_*",
                            "ZUKA_*",
                            "ZUHEN_*",
                            "MPDG_*" ,
                            "ORTH_*",
                            "OCHK_*"
                        }))
                    {
                        // Example: a subfolder listed as hets_01 is upper-cased to HETS_01 and
                        // tested against the eight patterns. A true result yields 3044 and a false
                        // result yields 3043, and either way the error names hets_01 as listed.
                        string conCat = ComUtil.SetPathEcd14(1,
                            "SURVEY/CHIKEI/WORK/", "0");

                        ComUtil.ErrOutPut(intMedNo,
                            "SURVEY/CHIKEI/WORK/",
                            conCat + "3044",
                            new string[] { checkFolders[i] });
                    }
                    else
                    {
                        string conCat = ComUtil.SetPathEcd14(1,
                            "SURVEY/CHIKEI/WORK/", "0");

                        //エラー出力
                        ComUtil.ErrOutPut(intMedNo,
                            "SURVEY/CHIKEI/WORK/",
                            conCat + "3043",
                            new string[] { checkFolders[i] });
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEI\WORKフォルダのフォルダチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiWorkPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Recorded names take the form CHIKEI\WORK\ plus subfolder plus entry. For
        /// ...\WORK\ORTH_01 and entry D.TIF, that gives CHIKEI\WORK\ORTH_01\D.TIF.
        /// </summary>
        public void SurveyChikeiWorkSubCheck(string strSurveyChikeiWorkSubPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 対象ファイルを取得する
                string[] arrSurveyChikeiSubFiles
                    = ComUtil.GetFile(strSurveyChikeiWorkSubPath);
                if (arrSurveyChikeiSubFiles.Length == 0
                    || string.IsNullOrEmpty((arrSurveyChikeiSubFiles[0]).Trim()))
                {
                    return;
                }

                // 1メディア番号に記録されたファイルを記録
                for (int i = 0; i < arrSurveyChikeiSubFiles.Length; i++)
                {
                    // ファイル記録
                    CheckUtil.RecordFileName(
                        intMedNo,
                        "SURVEY",
                        @"CHIKEI\WORK\"
                        + Path.GetFileName(strSurveyChikeiWorkSubPath) + @"\" + arrSurveyChikeiSubFiles[i]);
                }
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEI\WORKフォルダのサブフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiWorkSubPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// CHIKEI\DATA is handled in two steps: its own files, then its folder check.
        /// </summary>
        public void SurveyChikeiDataCheck(string strSurveyChikeiDataPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                //SurveyChikeiフォルダのDATAフォルダのファイルチェック
                SurveyChikeiDataFileCheck(strSurveyChikeiDataPath, intMedNo);

                //SurveyChikeiフォルダのDATAフォルダのフォルダチェック
                SurveyChikeiDataFolderCheck(strSurveyChikeiDataPath, intMedNo);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEI\DATAフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiDataPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Unlike SurveySuijunDataFileCheck, which only runs IsFile, this records each file
        /// directly under CHIKEI\DATA\ with no subfolder segment, and it runs no existence check.
        /// For example, entry E.LAS is recorded as CHIKEI\DATA\E.LAS.
        /// </summary>
        public void SurveyChikeiDataFileCheck(string strSurveyChikeiDataPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 対象ファイルを取得する
                string[] arrSurveyChikeiDataFiles
                    = ComUtil.GetFile(strSurveyChikeiDataPath);
                if (arrSurveyChikeiDataFiles.Length == 0
                    || string.IsNullOrEmpty((arrSurveyChikeiDataFiles[0]).Trim()))
                {
                    return;
                }

                // 1メディア番号に記録されたファイルを記録
                for (int i = 0; i < arrSurveyChikeiDataFiles.Length; i++)
                {
                    // ファイル記録
                    CheckUtil.RecordFileName(
                        intMedNo,
                        "SURVEY",
                        @"CHIKEI\DATA\" + 
                        arrSurveyChikeiDataFiles[i]);
                }
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEI\DATAフォルダのファイルチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiDataPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// CHIKEI DATA subfolders are not walked, unlike SUIJUN DATA. Only IsFolder runs, with an
        /// empty expected-name list and flag 0, so files inside any subfolder here are not
        /// recorded.
        /// </summary>
        public void SurveyChikeiDataFolderCheck(string strSurveyChikeiDataPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // フォルダ存在チェック
                string[] arrFolderName = { };
                ComUtil.IsFolder(strSurveyChikeiDataPath,
                    "SURVEY/CHIKEI/DATA/",
                    arrFolderName,
                    intMedNo,
                    0);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEI\DATAフォルダのフォルダチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiDataPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// CHIKEI\OTHRS is handled like SUIJUN\OTHRS: record the files, then run the folder check.
        /// </summary>
        public void SurveyChikeiOthersCheck(string strSurveyChikeiOthersPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                //SurveyChikeiフォルダのOTHRSフォルダのファイルチェック
                SurveyChikeiOthersFileCheck(strSurveyChikeiOthersPath, intMedNo);

                //SurveyChikeiフォルダのOTHRSフォルダのフォルダチェック
                SurveyChikeiOthersFolderCheck(strSurveyChikeiOthersPath, intMedNo);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEI\OTHRSフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiOthersPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Files are recorded as CHIKEI\OTHRS\ plus the entry, with no subfolder part. An empty
        /// listing or a blank first entry records nothing.
        /// </summary>
        public void SurveyChikeiOthersFileCheck(string strSurveyChikeiOthersPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // 対象ファイルを取得する
                string[] arrSurveyChikeiSubFiles
                    = ComUtil.GetFile(strSurveyChikeiOthersPath);
                if (arrSurveyChikeiSubFiles.Length == 0
                    || string.IsNullOrEmpty(arrSurveyChikeiSubFiles[0].Trim()))
                {
                    return;
                }

                // 1メディア番号に記録されたファイルを記録
                for (int i = 0; i < arrSurveyChikeiSubFiles.Length; i++)
                {
                    // ファイル記録
                    CheckUtil.RecordFileName(
                        intMedNo,
                        "SURVEY",
                        @"CHIKEI\OTHRS\" +
                        arrSurveyChikeiSubFiles[i]);
                }
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEI\OTHRSフォルダのファイルチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiOthersPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// IsFolder runs with an empty expected-name list and flag 0. Subfolders of OTHRS are not
        /// descended into or recorded.
        /// </summary>
        public void SurveyChikeiOthersFolderCheck(
            string strSurveyChikeiOthersPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // フォルダ存在チェック
                string[] arrFolderName = { };
                ComUtil.IsFolder(strSurveyChikeiOthersPath,
                    "SURVEY/CHIKEI/OTHRS/",
                    arrFolderName,
                    intMedNo,
                    0);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\CHIKEI\OTHRSフォルダのフォルダチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyChikeiOthersPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// ROSEN entry point: the file check runs before the folder check, and any exception is
        /// logged with the path and medium number and then rethrown.
        /// </summary>
        public void SurveyRosenCheck(string strSurveyRosenPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                //SurveyRosenフォルダのファイルチェック
                SurveyRosenFileCheck(strSurveyRosenPath, intMedNo);

                //SurveyRosenフォルダのフォルダチェック
                SurveyRosenFolderCheck(strSurveyRosenPath, intMedNo);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\ROSENフォルダのチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyRosenPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// Same sequence as the SUIJUN and CHIKEI file checks, keyed on SURV_RSN.XML with the
        /// shared SURV_D02.DTD. Validation runs only when the DTD exists and GetFirstMediaNum
        /// returns this medium for SURV_RSN.XML.
        /// </summary>
        public void SurveyRosenFileCheck(string strSurveyRosenPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // SURV_RSN.XMLチェック
                // 対象ファイルを取得
                string[] arrSurveyRosenXmlFiles
                    = ComUtil.GetFile(strSurveyRosenPath);
                // Returns before the XML handling and before the existence check when nothing is
                // listed or the first entry is blank, so the END log line is skipped.
                if (arrSurveyRosenXmlFiles.Length == 0
                    || string.IsNullOrEmpty(arrSurveyRosenXmlFiles[0].Trim()))
                {
                    return;
                }
                else
                {
                    // 帳票XMLチェック
                    if (File.Exists(strSurveyRosenPath + @"\SURV_RSN.XML"))
                    {
                        // Registered before the GetFirstMediaNum lookup below, which uses the same
                        // file name, so the lookup can already see this medium.
                        FileFolderExistsCheckUtil.Add(
                            strSurveyRosenPath + @"\SURV_RSN.XML", intMedNo, false);

                        bool isExistsDtdFile
                            = File.Exists(strSurveyRosenPath + @"\SURV_D02.DTD");

                        if (!isExistsDtdFile)
                        {
                            // The code is the SetPathEcd14 prefix for SURVEY/ROSEN/ followed by
                            // 3033, and the missing DTD name is passed as the message argument.
                            string error = ComUtil.SetPathEcd14(
                                1, "SURVEY/ROSEN/", "0");
                            ComUtil.ErrOutPut(
                                intMedNo,
                                "SURVEY/ROSEN/",
                                error + "3033",
                                new string[] { "SURV_D02.DTD" });
                        }

                        //第一メディア番号かつDTDファイルが存在する場合
                        if (FileFolderExistsCheckUtil.GetFirstMediaNum(
                            "SURV_RSN.XML") == intMedNo
                            && isExistsDtdFile)
                        {
                            // SURVEY_RSN
                            SurveySubXmlCheck(strSurveyRosenPath, intMedNo);
                        }
                    }
                }

                // ファイル存在チェック
                string[] arrFileName = { "SURV_RSN.XML", "SURV_D02.DTD" };
                // Reached whenever at least one file was listed, with both expected names, the
                // label SURVEY/ROSEN/ and flag 1.
                ComUtil.IsFile(
                    strSurveyRosenPath,
                    "SURVEY/ROSEN/",
                    arrFileName,
                    intMedNo,
                    1);
            }
            catch (Exception e)
            {
                logger.Error(@"SURVEY\Rosenフォルダのファイルチェックでエラーが発生しました。", e);
                logger.Error("チェック対象フォルダパス：" + strSurveyRosenPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }
    }
}
