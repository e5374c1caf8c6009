/*
 * Checks the KITEN branch of a SURVEY folder on one delivery medium. The same file also holds the
 * SURVEY-wide entry point, two folder-name tests and the management-XML check shared by the survey
 * subfolders. SurveyFolderCheck lists the subfolders of SURVEY, registers each known one with
 * FileFolderExistsCheckUtil and hands it to its own check. For KITEN the path runs through
 * SurveyKitenCheck, the KITEN file check, then the folder check into WORK, DATA and OTHRS, down to
 * the files of each subfolder, which CheckUtil.RecordFileName records. Findings go out through
 * ComUtil.ErrOutPut or ComUtil.OutPut with a code prefix from ComUtil.SetPathEcd14, and reporting
 * a finding does not stop the folder walk. Each method logs START on entry and, on an exception,
 * logs what it was checking and rethrows with throw, so the original stack trace is kept.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using System;
using System.Globalization;
using System.IO;

namespace Nouhin.Src.Model.Check
{
    /// <summary>
    /// 測量フォルダチェックまとめました。
    /// </summary>
    public partial class SurveyModel : BaseModel
    {
        /// <summary>
        /// 測量成果フォルダー名チェック
        /// </summary>
        /// <param name="strFolderName">チェック対象フォルダ名</param>
        /// <returns>入力チェック結果</returns>
        public bool SokuryoSeikaFolderNameCheck(string strFolderName)
        {
            logger.Info("START");

            try
            {
                bool blnErrFlg = false;

                // A null or empty name returns true, the same result as an accepted name, and
                // skips the Substring calls below, which would fail on an empty string.
                if (string.IsNullOrEmpty(strFolderName))
                {
                    return true;
                }

                // フォルダ名を大文字に変換
                string strChkFolderName = strFolderName.ToUpper(new CultureInfo("ja-JP", false));
                // Only the single last character is tested, and StringUtil.IsHalfAlphaDigits
                // decides whether it is acceptable. For a one-character name the head below
                // becomes the empty string and matches no prefix.
                bool blnIsFolderChkResult = StringUtil.IsHalfAlphaDigits(strChkFolderName.Substring(strChkFolderName.Length - 1, 1));
                // The head is every character but the last, so each prefixed entry accepts exactly
                // one trailing character. For example, SURVEY/KITEN/DATA/KTN_12 gives the head
                // SURVEY/KITEN/DATA/KTN_1, which matches nothing, so the name returns false.
                string strChkFolderNameHead = strChkFolderName.Substring(0, strChkFolderName.Length - 1);

                // SURVEY/*/DATA配下のフォルダ名
                if ((strChkFolderNameHead.Equals("SURVEY/KITEN/DATA/KTN_") && blnIsFolderChkResult) ||// 1-09
                    (strChkFolderNameHead.Equals("SURVEY/SUIJUN/DATA/SJN_") && blnIsFolderChkResult) ||// 1-20
                    (strChkFolderName.Equals("SURVEY/CHIKEI/DATA")) ||// 1-32
                    (strChkFolderNameHead.Equals("SURVEY/ROSEN/DATA/RCYUSN_") && blnIsFolderChkResult) ||// 1-36
                    (strChkFolderNameHead.Equals("SURVEY/ROSEN/DATA/RZYUO_") && blnIsFolderChkResult) ||// 1-37
                    (strChkFolderNameHead.Equals("SURVEY/ROSEN/DATA/RSYOS_") && blnIsFolderChkResult) ||// 1-38
                    (strChkFolderNameHead.Equals("SURVEY/ROSEN/DATA/RHABA_") && blnIsFolderChkResult) ||// 1-39
                    (strChkFolderNameHead.Equals("SURVEY/KASEN/DATA/WSINS_") && blnIsFolderChkResult) ||// 1-40
                    (strChkFolderNameHead.Equals("SURVEY/YOUCHI/DATA/YSIRYO_") && blnIsFolderChkResult) ||// 1-44
                    (strChkFolderNameHead.Equals("SURVEY/YOUCHI/DATA/YKYOK_") && blnIsFolderChkResult) ||// 1-45
                    (strChkFolderNameHead.Equals("SURVEY/YOUCHI/DATA/YKYOS_") && blnIsFolderChkResult) ||// 1-46
                    (strChkFolderNameHead.Equals("SURVEY/YOUCHI/DATA/YTENKN_") && blnIsFolderChkResult) ||// 1-47
                    (strChkFolderNameHead.Equals("SURVEY/YOUCHI/DATA/YMENSK_") && blnIsFolderChkResult) ||// 1-48
                    (strChkFolderNameHead.Equals("SURVEY/YOUCHI/DATA/YZISKZ_") && blnIsFolderChkResult))// 1-49
                {
                    // Example: survey/kiten/data/ktn_a is upper-cased to SURVEY/KITEN/DATA/KTN_A.
                    // Its head SURVEY/KITEN/DATA/KTN_ matches the first entry, and the result is
                    // true if the last character A passes. SURVEY/CHIKEI/DATA is the one entry
                    // compared as the full name, so it takes no trailing character.
                    blnErrFlg = true;
                }

                logger.Info("END");
                return blnErrFlg;
            }
            catch (Exception ex)
            {
                // Both the exception and the input name are logged before rethrowing, because the
                // caller gets no other trace of which name failed.
                logger.Error("測量成果フォルダー名のチェックでエラーが発生しました。" + ex);
                logger.Error("測量成果フォルダー名：" + strFolderName);
                throw;
            }
        }

        /// <summary>
        /// 測量その他フォルダー名チェック
        /// </summary>
        /// <param name="strFolderName">チェック対象フォルダ名</param>
        /// <returns>入力チェック結果</returns>
        public bool SokuryoSonotaFolderNameCheck(string strFolderName)
        {
            logger.Info("START");

            try
            {
                // Null is handled before ToUpper, because calling it on null would throw.
                if (strFolderName == null)
                {
                    return true;
                }
                bool blnErrFlg = false;

                // Upper-casing with the ja-JP culture and user overrides off makes
                // survey/kiten/othrs compare equal to SURVEY/KITEN/OTHRS.
                string strChkFolderName = strFolderName.ToUpper(new CultureInfo("ja-JP", false));

                // SURVEY/*/OTHRS配下のフォルダ名
                if (strChkFolderName.Equals("SURVEY/KITEN/OTHRS") ||
                    strChkFolderName.Equals("SURVEY/SUIJUN/OTHRS") ||
                    strChkFolderName.Equals("SURVEY/CHIKEI/OTHRS") ||
                    strChkFolderName.Equals("SURVEY/ROSEN/OTHRS") ||
                    strChkFolderName.Equals("SURVEY/KASEN/OTHRS") ||
                    strChkFolderName.Equals("SURVEY/YOUCHI/OTHRS") ||
                    (string.IsNullOrEmpty(strChkFolderName)))
                {
                    // Reached for any of the six names or for an empty string.
                    // SURVEY/KITEN/OTHRS/X and SURVEY/DOC/OTHRS both fall through and return
                    // false.
                    blnErrFlg = true;
                }

                logger.Info("END");
                return blnErrFlg;
            }
            catch (Exception ex)
            {
                logger.Error("測量その他フォルダー名のチェックでエラーが発生しました。" + ex);
                logger.Error("測量その他フォルダー名：" + strFolderName);
                throw;
            }
        }
        /// <summary>
        /// SURVEYフォルダチェック
        /// </summary>
        /// <param name="strSurveyPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyFolderCheck(string strSurveyPath, int intMedNo)
        {
            // Walks the SURVEY folder of medium intMedNo. It first runs the name check on its
            // direct subfolders, then dispatches each recognised subfolder to its own check.
            logger.Info("START");

            try
            {
                // 存在する場合共通ファイル一覧データCHK用配列へ格納
                string[] strSurvey = { "KITEN", "SUIJUN", "CHIKEI", "ROSEN", "KASEN", "YOUCHI", "DOC" };
                // サブにあってはいけないファイルのチェック処理
                ComUtil.IsFolder(strSurveyPath, "SURVEY/", strSurvey, intMedNo, 0);

                // GetFolder yields bare folder names, not paths, since each entry is compared with
                // a name such as KITEN and then appended to strSurveyPath.
                string[] strSurveySubPathList = ComUtil.GetFolder(strSurveyPath);
                // Subfolders are handled in the order GetFolder returns them. The comparisons are
                // ordinal and case-sensitive, so only names spelled exactly in upper case, such as
                // KITEN, reach a subfolder check.
                for (int i = 0; i < strSurveySubPathList.Length; i++)
                {
                    // Each recognised subfolder is registered with FileFolderExistsCheckUtil, with
                    // the flag true, before its own check runs.
                    if ("KITEN".Equals(strSurveySubPathList[i]))
                    {
                        // 共通ファイル一覧データCHK用配列へ格納
                        FileFolderExistsCheckUtil.Add(strSurveyPath + @"\KITEN", intMedNo, true);
                        SurveyKitenCheck(strSurveyPath + @"\KITEN", intMedNo);
                    }

                    // Same pattern as KITEN: register SUIJUN for this medium, then run its check.
                    if ("SUIJUN".Equals(strSurveySubPathList[i]))
                    {
                        // 共通ファイル一覧データCHK用配列へ格納
                        FileFolderExistsCheckUtil.Add(strSurveyPath + @"\SUIJUN", intMedNo, true);
                        SurveySuijunCheck(strSurveyPath + @"\SUIJUN", intMedNo);
                    }

                    // Same pattern for CHIKEI.
                    if ("CHIKEI".Equals(strSurveySubPathList[i]))
                    {
                        // 共通ファイル一覧データCHK用配列へ格納
                        FileFolderExistsCheckUtil.Add(strSurveyPath + @"\CHIKEI", intMedNo, true);
                        SurveyChikeiCheck(strSurveyPath + @"\CHIKEI", intMedNo);
                    }

                    // Same pattern for ROSEN.
                    if ("ROSEN".Equals(strSurveySubPathList[i]))
                    {
                        // 共通ファイル一覧データCHK用配列へ格納
                        FileFolderExistsCheckUtil.Add(strSurveyPath + @"\ROSEN", intMedNo, true);
                        SurveyRosenCheck(strSurveyPath + @"\ROSEN", intMedNo);
                    }

                    // Same pattern for KASEN.
                    if ("KASEN".Equals(strSurveySubPathList[i]))
                    {
                        // 共通ファイル一覧データCHK用配列へ格納
                        FileFolderExistsCheckUtil.Add(strSurveyPath + @"\KASEN", intMedNo, true);
                        SurveyKasenCheck(strSurveyPath + @"\KASEN", intMedNo);
                    }

                    // Same pattern for YOUCHI.
                    if ("YOUCHI".Equals(strSurveySubPathList[i]))
                    {
                        // 共通ファイル一覧データCHK用配列へ格納
                        FileFolderExistsCheckUtil.Add(strSurveyPath + @"\YOUCHI", intMedNo, true);
                        SurveyYouchiCheck(strSurveyPath + @"\YOUCHI", intMedNo);
                    }

                    // DOC is the one recognised subfolder that is not registered with
                    // FileFolderExistsCheckUtil before its check runs.
                    if ("DOC".Equals(strSurveySubPathList[i]))
                    {
                        SurveyDocCheck(strSurveyPath + @"\DOC", intMedNo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the nested checks lands here and is logged with the SURVEY
                // path and medium number before it is rethrown.
                logger.Error("SURVEY フォルダのフォルダチェックでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            // END is logged only when the walk completes without an exception.
            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITENチェック
        /// </summary>
        /// <param name="strSurveyKitenPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenCheck(string strSurveyKitenPath, int intMedNo)
        {
            // Checks SURVEY\KITEN on one medium.
            logger.Info("START");

            try
            {
                // ファイルチェック処理
                SurveyKitenFileCheck(strSurveyKitenPath, intMedNo);
                // フォルダチェック処理
                SurveyKitenFolderCheck(strSurveyKitenPath, intMedNo);
            }
            catch (Exception ex)
            {
                // An exception from either step is logged with this path and rethrown, so the
                // folder step never runs after a failed file step.
                logger.Error("SURVEY\\KITENフォルダのチェックでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITENチェックのファイルチェック処理
        /// </summary>
        /// <param name="strSurveyKitenPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenFileCheck(string strSurveyKitenPath, int intMedNo)
        {
            // Checks the files directly inside SURVEY\KITEN. It registers SURV_KTN.XML, reports a
            // missing DTD, and triggers the XML check when the conditions below hold.
            logger.Info("START");

            try
            {
                // ファイル取得
                string[] strAryPathInFilesChk = ComUtil.GetFile(strSurveyKitenPath);
                // No files, or a blank first entry, ends the method early. That also skips the
                // IsFile check at the end, so an empty KITEN folder produces no file findings
                // here.
                if (strAryPathInFilesChk.Length == 0 || string.IsNullOrEmpty(strAryPathInFilesChk[0].Trim()))
                {
                    return;
                }

                // 管理用XMLファイルが存在するか否か
                if (File.Exists(strSurveyKitenPath + @"\SURV_KTN.XML"))
                {
                    // The XML is registered for this medium with the flag false, unlike the
                    // folders registered in SurveyFolderCheck with the flag true.
                    FileFolderExistsCheckUtil.Add(strSurveyKitenPath + @"\SURV_KTN.XML", intMedNo, false);
                    // DTDファイルが存在するか否か
                    bool flg = File.Exists(strSurveyKitenPath + @"\SURV_D02.DTD");

                    // A missing SURV_D02.DTD is reported with code 3033, naming the DTD file,
                    // against SURVEY/KITEN/.
                    if (!flg)
                    {
                        //エラーメッセージ出力：3033
                        string strECD14 = ComUtil.SetPathEcd14(1, "SURVEY/KITEN/", "0");
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/KITEN/", strECD14 + "3033", new string[] { "SURV_D02.DTD" });
                    }

                    // The single & evaluates both sides, so GetFirstMediaNum is called even when
                    // the DTD is missing. The XML check runs only when that call returns this
                    // medium number and the DTD exists.
                    if (FileFolderExistsCheckUtil.GetFirstMediaNum("SURV_KTN.XML") == intMedNo & flg)
                    {
                        // XMLチェックに行く
                        SurveySubXmlCheck(strSurveyKitenPath, intMedNo);
                    }
                }

                // 存在する場合共通ファイル一覧データCHK用配列へ格納
                string[] strKitenFile = { "SURV_KTN.XML", "SURV_D02.DTD" };

                // サブにあってはいけないファイルのチェック処理
                ComUtil.IsFile(strSurveyKitenPath, "SURVEY/KITEN/", strKitenFile, intMedNo, 1);
            }
            catch (Exception ex)
            {
                logger.Error("SURVEY\\KITENフォルダのファイルチェックでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITENチェックのフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKitenPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenFolderCheck(string strSurveyKitenPath, int intMedNo)
        {
            // Checks the subfolders of SURVEY\KITEN, where WORK, DATA and OTHRS are the names
            // handed to IsFolder.
            logger.Info("START");

            try
            {
                string[] strSurveyFileList = { "WORK", "DATA", "OTHRS" };
                // サブにあってはいけないフォルダのチェック処理
                ComUtil.IsFolder(strSurveyKitenPath, "SURVEY/KITEN/", strSurveyFileList, intMedNo, 0);

                // As in SurveyFolderCheck, the dispatch below uses exact, case-sensitive name
                // comparisons, so only upper-case WORK, DATA and OTHRS are descended into.
                string[] strSurveySubPathList = ComUtil.GetFolder(strSurveyKitenPath);
                for (int i = 0; i < strSurveySubPathList.Length; i++)
                {
                    //「WORK」フォルダが存在するか否か
                    if ("WORK".Equals(strSurveySubPathList[i]))
                    {
                        // The WORK subfolder goes to its own file and folder checks.
                        SurveyKitenWorkCheck(strSurveyKitenPath + @"\WORK", intMedNo);
                    }

                    //「DATA」フォルダが存在するか否か
                    if ("DATA".Equals(strSurveySubPathList[i]))
                    {
                        // The DATA subfolder goes to its own file and folder checks.
                        SurveyKitenDataCheck(strSurveyKitenPath + @"\DATA", intMedNo);
                    }

                    //「OTHRS」フォルダが存在するか否か
                    if ("OTHRS".Equals(strSurveySubPathList[i]))
                    {
                        // The OTHRS subfolder goes to its own file and folder checks.
                        SurveyKitenOthersCheck(strSurveyKitenPath + @"\OTHRS", intMedNo);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("SURVEY\\KITENフォルダのフォルダチェックでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITEN\WORKチェック
        /// </summary>
        /// <param name="strSurveyKitenWorkPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenWorkCheck(string strSurveyKitenWorkPath, int intMedNo)
        {
            // Runs the WORK file check before the WORK folder check. An exception in the first
            // step skips the second.
            logger.Info("START");

            try
            {
                // ファイルチェック処理
                SurveyKitenWorkFileCheck(strSurveyKitenWorkPath, intMedNo);
                // フォルダチェック処理
                SurveyKitenWorkFolderCheck(strSurveyKitenWorkPath, intMedNo);
            }
            catch (Exception ex)
            {
                logger.Error("KITEN\\WORK のチェック処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenWorkPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITEN\WORKチェックのファイルチェック処理
        /// </summary>
        /// <param name="strSurveyKitenWorkPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenWorkFileCheck(string strSurveyKitenWorkPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // Unlike the KITEN level, no named file is listed for WORK.
                string[] strSurveyFileList = { "" };
                // サブにあってはいけないファイルのチェック処理
                ComUtil.IsFile(strSurveyKitenWorkPath, "SURVEY/KITEN/WORK/", strSurveyFileList, intMedNo, 1);
            }
            catch (Exception ex)
            {
                logger.Error("KITEN\\WORK のファイルチェック処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenWorkPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITEN\WORKチェックのフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKitenWorkPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenWorkFolderCheck(string strSurveyKitenWorkPath, int intMedNo)
        {
            // Checks each subfolder of SURVEY\KITEN\WORK. It records its files first, then reports
            // on its name.
            logger.Info("START");

            try
            {
                string[] strSurveyFolderNameList = { "KTN_*" };
                // WORK配下のサブフォルダのリストを取得
                string[] surveyKitenWorkSubPathList = ComUtil.GetFolder(strSurveyKitenWorkPath);
                // For each subfolder, the file recording always runs, even for a folder whose name
                // is reported below.
                for (int i = 0; i < surveyKitenWorkSubPathList.Length; i++)
                {
                    // サブフォルダ配下のチェック
                    SurveyKitenWorkSubCheck(strSurveyKitenWorkPath + @"\" + surveyKitenWorkSubPathList[i], intMedNo);

                    // サブフォルダ名チェック処理
                    if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf("SURVEY/KITEN/WORK/" + surveyKitenWorkSubPathList[i].ToUpper(new CultureInfo("ja-JP", false))) > -1)
                    {
                        // 現時点では何もしない。
                    }
                    else if (SubSubFolderNameCheck(surveyKitenWorkSubPathList[i].ToUpper(new CultureInfo("ja-JP", false)), strSurveyFolderNameList))
                    {
                        // The code prefix is built from kind 1 and the parent path
                        // SURVEY/KITEN/WORK/, so the message refers to the WORK folder.
                        string strECD14 = ComUtil.SetPathEcd14(1, "SURVEY/KITEN/WORK/", "0");
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/KITEN/WORK/", strECD14 + "3044", new string[] { surveyKitenWorkSubPathList[i] });
                    }
                    else
                    {
                        // Same prefix as the 3044 branch. Only the code suffix differs.
                        string strECD14 = ComUtil.SetPathEcd14(1, "SURVEY/KITEN/WORK/", "0");
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/KITEN/WORK/", strECD14 + "3043", new string[] { surveyKitenWorkSubPathList[i] });
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("KITEN\\WORK のフォルダチェック処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenWorkPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITEN\WORK\XXX チェック
        /// </summary>
        /// <param name="strSurveyKitenWorkSubPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenWorkSubCheck(string strSurveyKitenWorkSubPath, int intMedNo)
        {
            // Records every file directly inside one WORK subfolder. It does not descend further.
            logger.Info("START");

            try
            {
                string[] strSurveyKitenWorkSubFile = ComUtil.GetFile(strSurveyKitenWorkSubPath);
                // The whole list is skipped when it is empty or its first entry is blank.
                if (strSurveyKitenWorkSubFile.Length == 0 || string.IsNullOrEmpty(strSurveyKitenWorkSubFile[0].Trim()))
                {
                    return;
                }
                for (int i = 0; i < strSurveyKitenWorkSubFile.Length; i++)
                {
                    // The recorded name is relative to SURVEY. For example, the folder
                    // ...\KITEN\WORK\KTN_1 and the file A.TXT give KITEN\WORK\KTN_1\A.TXT, where
                    // Path.GetFileName supplies the last folder segment.
                    CheckUtil.RecordFileName(intMedNo, "SURVEY", @"KITEN\WORK\" + Path.GetFileName(strSurveyKitenWorkSubPath) + @"\" + strSurveyKitenWorkSubFile[i]);
                }
            }
            catch (Exception ex)
            {
                logger.Error("KITEN\\WORK のサブフォルダのチェック処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenWorkSubPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITEN\DATA チェック
        /// </summary>
        /// <param name="strSurveyKitenDataPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenDataCheck(string strSurveyKitenDataPath, int intMedNo)
        {
            // Runs the DATA file check before the DATA folder check, the same order as for WORK.
            logger.Info("START");

            try
            {
                // ファイルチェック処理
                SurveyKitenDataFileCheck(strSurveyKitenDataPath, intMedNo);
                // フォルダチェック処理
                SurveyKitenDataFolderCheck(strSurveyKitenDataPath, intMedNo);
            }
            catch (Exception ex)
            {
                logger.Error("KITEN\\DATA のチェック処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenDataPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITEN\DATAチェックのファイルチェック処理
        /// </summary>
        /// <param name="strSurveyKitenDataPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenDataFileCheck(string strSurveyKitenDataPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // As for WORK, no named file is listed for DATA.
                string[] strSurveyFileList = { "" };
                // サブにあってはいけないファイルのチェック処理
                ComUtil.IsFile(strSurveyKitenDataPath, "SURVEY/KITEN/DATA/", strSurveyFileList, intMedNo, 1);
            }
            catch (Exception ex)
            {
                logger.Error("KITEN\\DATA のファイルチェック処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenDataPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITEN\DATAチェックのフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKitenDataPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenDataFolderCheck(string strSurveyKitenDataPath, int intMedNo)
        {
            // Mirrors SurveyKitenWorkFolderCheck for SURVEY\KITEN\DATA: record files, skip names
            // already in the list, otherwise report 3044 or 3043.
            logger.Info("START");

            try
            {
                string[] strSurveyFolderNameList = { "KTN_*" };
                // DATA配下のサブフォルダのリストを取得
                string[] surveyKitenDataSubPathList = ComUtil.GetFolder(strSurveyKitenDataPath);
                for (int i = 0; i < surveyKitenDataSubPathList.Length; i++)
                {
                    // サブフォルダ配下のチェック
                    SurveyKitenDataSubCheck(strSurveyKitenDataPath + @"\" + surveyKitenDataSubPathList[i], intMedNo);

                    // サブフォルダ名チェック処理
                    if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf("SURVEY/KITEN/DATA/" + surveyKitenDataSubPathList[i].ToUpper(new CultureInfo("ja-JP", false))) > -1)
                    {
                        // 現時点では何もしない。
                    }
                    else if (SubSubFolderNameCheck(surveyKitenDataSubPathList[i].ToUpper(new CultureInfo("ja-JP", false)), strSurveyFolderNameList))
                    {
                        // Code 3044 is used when SubSubFolderNameCheck returns true for KTN_*.
                        string strECD14 = ComUtil.SetPathEcd14(1, "SURVEY/KITEN/DATA/", "0");
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/KITEN/DATA/", strECD14 + "3044", new string[] { surveyKitenDataSubPathList[i] });
                    }
                    else
                    {
                        // Code 3043 is used when it returns false.
                        string strECD14 = ComUtil.SetPathEcd14(1, "SURVEY/KITEN/DATA/", "0");
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/KITEN/DATA/", strECD14 + "3043", new string[] { surveyKitenDataSubPathList[i] });
                    }
                }
            }
            catch (Exception ex)
            {
                // The message text is the same as for a failure in SurveyKitenDataCheck. The
                // logged path tells the two apart.
                logger.Error("KITEN\\DATA のチェック処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenDataPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITEN\DATA\XXX チェック
        /// </summary>
        /// <param name="strSurveyKitenDataSubPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenDataSubCheck(string strSurveyKitenDataSubPath, int intMedNo)
        {
            // Records every file directly inside one DATA subfolder, with the same early exit as
            // the WORK variant.
            logger.Info("START");

            try
            {
                string[] strSurveyKitenDataSubFile = ComUtil.GetFile(strSurveyKitenDataSubPath);
                if (strSurveyKitenDataSubFile.Length == 0 || string.IsNullOrEmpty(strSurveyKitenDataSubFile[0].Trim()))
                {
                    return;
                }
                for (int i = 0; i < strSurveyKitenDataSubFile.Length; i++)
                {
                    // Example: the folder ...\KITEN\DATA\KTN_2 with the file B.CSV is recorded as
                    // KITEN\DATA\KTN_2\B.CSV for this medium.
                    CheckUtil.RecordFileName(intMedNo, "SURVEY", @"KITEN\DATA\" + Path.GetFileName(strSurveyKitenDataSubPath) + @"\" + strSurveyKitenDataSubFile[i]);
                }
            }
            catch (Exception ex)
            {
                logger.Error("KITEN\\DATA のサブフォルダのチェック処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenDataSubPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// SURVEY\KITEN\OTHRS チェック
        /// </summary>
        /// <param name="strSurveyKitenOthersPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenOthersCheck(string strSurveyKitenOthersPath, int intMedNo)
        {
            // Runs the OTHRS file check before the OTHRS folder check.
            logger.Info("START");

            try
            {
                // ファイルチェック処理
                SurveyKitenOthersFileCheck(strSurveyKitenOthersPath, intMedNo);
                // フォルダチェック処理
                SurveyKitenOthersFolderCheck(strSurveyKitenOthersPath, intMedNo);
            }
            catch (Exception ex)
            {
                logger.Error("KITEN\\OTHRS のチェック処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenOthersPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// KITEN\OTHRS のファイルチェック処理
        /// </summary>
        /// <param name="strSurveyKitenOthersPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenOthersFileCheck(string strSurveyKitenOthersPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // ファイル取得
                string[] strAryPathInFilesChk = ComUtil.GetFile(strSurveyKitenOthersPath);
                // An empty file list, or a blank first entry, records nothing.
                if (strAryPathInFilesChk.Length == 0 || string.IsNullOrEmpty(strAryPathInFilesChk[0].Trim()))
                {
                    return;
                }
                for (int i = 0; i < strAryPathInFilesChk.Length; i++)
                {
                    // OTHRS files are recorded directly under KITEN\OTHRS\ with no subfolder
                    // segment, and no IsFile check is made at this level.
                    CheckUtil.RecordFileName(intMedNo, "SURVEY", @"KITEN\OTHRS\" + strAryPathInFilesChk[i]);
                }
            }
            catch (Exception ex)
            {
                logger.Error("KITEN\\OTHRS のファイルチェック処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenOthersPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// KITEN\OTHRS のフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKitenOthersPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyKitenOthersFolderCheck(string strSurveyKitenOthersPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // The list handed to IsFolder is empty, so no subfolder name under OTHRS is given
                // as expected.
                string[] strSurveyFolderNameList = { };
                // サブにあってはいけないフォルダのチェック処理
                ComUtil.IsFolder(strSurveyKitenOthersPath, "SURVEY/KITEN/OTHRS/", strSurveyFolderNameList, intMedNo, 0);
            }
            catch (Exception ex)
            {
                logger.Error("KITEN\\OTHRS のフォルダチェック処理でエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyKitenOthersPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// 測量の各サブフォルダ(KITEN, SUIJUN, ROSEN, KASEN, YOUCHI)の管理用XMLのチェック
        /// </summary>
        /// <param name="strSurveySubPath">チェック対象フォルダ名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveySubXmlCheck(string strSurveySubPath, int intMedNo)
        {
            // Chooses the management XML by the last segment of the path, upper-cased. It loads
            // the XML, validates it against SURV_D02.DTD, and runs the element check only if
            // validation passes. A folder such as DOC matches no branch and nothing happens.
            logger.Info("START");

            try
            {
                // 各管理用XMLのチェック
                if ("KITEN".Equals(Path.GetFileName(strSurveySubPath).ToUpper(new CultureInfo("ja-JP", false))))
                {
                    // The order DocLoad, then IsDtd, then reading XmlUtil.strMsg, strECD5_8 and
                    // arystrParam is kept in every branch. The error details are read only after
                    // IsDtd has returned false.
                    XmlUtil.DocLoad(strSurveySubPath + @"\SURV_KTN.XML");
                    // The folder path gets a trailing backslash here, while the file names are
                    // passed separately.
                    if (!XmlUtil.IsDtd(strSurveySubPath + @"\", "SURV_KTN.XML", "SURV_D02.DTD"))
                    {
                        // 「（SURVEY/KITEN/SURV_KTN.XML）の書式が間違っています」（3010）を出力して次へ
                        string strECD14 = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/KITEN/SURV_KTN.XML", "0");
                        // A non-empty strMsg is reported as an XML syntax message through
                        // ComUtil.OutPut. Otherwise ErrOutPut is called with the strECD14 prefix
                        // plus XmlUtil.strECD5_8 and the parameters from XmlUtil.
                        if (!string.IsNullOrEmpty(XmlUtil.strMsg))
                        {
                            ComUtil.OutPut(intMedNo, "SURVEY/KITEN/SURV_KTN.XML", "XML構文",
                                           XmlUtil.strMsg, @"　", Constant.MsgErrXmlPS, 2);
                        }
                        else
                        {
                            ComUtil.ErrOutPut(intMedNo, "SURVEY/KITEN/SURV_KTN.XML", strECD14 + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                        }
                        // After a validation failure the element check is skipped, so the elements
                        // of a file that fails the DTD are never checked.
                        return;
                    }
                    // Reached only when the DTD check passes.
                    SurveySubElementCheck(strSurveySubPath + @"\SURV_KTN.XML", intMedNo);
                }
                else if ("SUIJUN".Equals(Path.GetFileName(strSurveySubPath).ToUpper(new CultureInfo("ja-JP", false))))
                {
                    // Same sequence for SURVEY/SUIJUN with SURV_SJN.XML, using the same DTD name.
                    XmlUtil.DocLoad(strSurveySubPath + @"\SURV_SJN.XML");
                    if (!XmlUtil.IsDtd(strSurveySubPath + @"\", "SURV_SJN.XML", "SURV_D02.DTD"))
                    {
                        // 「（SURVEY/SUIJUN/SURV_SJN.XML）の書式が間違っています」（3010）を出力して次へ
                        string strECD14 = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/SUIJUN/SURV_SJN.XML", "0");
                        if (!string.IsNullOrEmpty(XmlUtil.strMsg))
                        {
                            ComUtil.OutPut(intMedNo, "SURVEY/SUIJUN/SURV_SJN.XML", "XML構文",
                                           XmlUtil.strMsg, @"　", Constant.MsgErrXmlPS, 2);
                        }
                        else
                        {
                            ComUtil.ErrOutPut(intMedNo, "SURVEY/SUIJUN/SURV_SJN.XML", strECD14 + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                        }
                        return;
                    }

                    // Element check for SURV_SJN.XML, reached only when its DTD check passes.
                    SurveySubElementCheck(strSurveySubPath + @"\SURV_SJN.XML", intMedNo);
                }
                else if ("CHIKEI".Equals(Path.GetFileName(strSurveySubPath).ToUpper(new CultureInfo("ja-JP", false))))
                {
                    // Same sequence for SURVEY/CHIKEI with SURV_CHI.XML. CHIKEI is handled here
                    // even though the summary lists only five folders.
                    XmlUtil.DocLoad(strSurveySubPath + @"\SURV_CHI.XML");
                    if (!XmlUtil.IsDtd(strSurveySubPath + @"\", "SURV_CHI.XML", "SURV_D02.DTD"))
                    {
                        // 「（SURVEY/CHIKEI/SURV_CHI.XML）の書式が間違っています」（3010）を出力して次へ
                        string strECD14 = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/CHIKEI/SURV_CHI.XML", "0");
                        if (!string.IsNullOrEmpty(XmlUtil.strMsg))
                        {
                            ComUtil.OutPut(intMedNo, "SURVEY/CHIKEI/SURV_CHI.XML", "XML構文",
                                           XmlUtil.strMsg, @"　", Constant.MsgErrXmlPS, 2);
                        }
                        else
                        {
                            ComUtil.ErrOutPut(intMedNo, "SURVEY/CHIKEI/SURV_CHI.XML", strECD14 + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                        }
                        return;
                    }

                    // Element check for SURV_CHI.XML, reached only when its DTD check passes.
                    SurveySubElementCheck(strSurveySubPath + @"\SURV_CHI.XML", intMedNo);
                }
                else if ("ROSEN".Equals(Path.GetFileName(strSurveySubPath).ToUpper(new CultureInfo("ja-JP", false))))
                {
                    // Same sequence for SURVEY/ROSEN with SURV_RSN.XML.
                    XmlUtil.DocLoad(strSurveySubPath + @"\SURV_RSN.XML");
                    if (!XmlUtil.IsDtd(strSurveySubPath + @"\", "SURV_RSN.XML", "SURV_D02.DTD"))
                    {
                        // 「（SURVEY/ROSEN/SURV_RSN.XML）の書式が間違っています」（3010）を出力して次へ
                        string strECD14 = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/ROSEN/SURV_RSN.XML", "0");
                        if (!string.IsNullOrEmpty(XmlUtil.strMsg))
                        {
                            ComUtil.OutPut(intMedNo, "SURVEY/ROSEN/SURV_RSN.XML", "XML構文",
                                           XmlUtil.strMsg, @"　", Constant.MsgErrXmlPS, 2);
                        }
                        else
                        {
                            ComUtil.ErrOutPut(intMedNo, "SURVEY/ROSEN/SURV_RSN.XML", strECD14 + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                        }
                        return;
                    }

                    // Element check for SURV_RSN.XML, reached only when its DTD check passes.
                    SurveySubElementCheck(strSurveySubPath + @"\SURV_RSN.XML", intMedNo);
                }
                else if ("KASEN".Equals(Path.GetFileName(strSurveySubPath).ToUpper(new CultureInfo("ja-JP", false))))
                {
                    // Same sequence for SURVEY/KASEN with SURV_KSN.XML.
                    XmlUtil.DocLoad(strSurveySubPath + @"\SURV_KSN.XML");
                    if (!XmlUtil.IsDtd(strSurveySubPath + @"\", "SURV_KSN.XML", "SURV_D02.DTD"))
                    {
                        // 「（SURVEY/KASEN/SURV_KSN.XML）の書式が間違っています」（3010）を出力して次へ
                        string strECD14 = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/KASEN/SURV_KSN.XML", "0");
                        if (!string.IsNullOrEmpty(XmlUtil.strMsg))
                        {
                            ComUtil.OutPut(intMedNo, "SURVEY/KASEN/SURV_KSN.XML", "XML構文",
                                           XmlUtil.strMsg, @"　", Constant.MsgErrXmlPS, 2);
                        }
                        else
                        {
                            ComUtil.ErrOutPut(intMedNo, "SURVEY/KASEN/SURV_KSN.XML", strECD14 + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                        }
                        return;
                    }

                    // Element check for SURV_KSN.XML, reached only when its DTD check passes.
                    SurveySubElementCheck(strSurveySubPath + @"\SURV_KSN.XML", intMedNo);
                }
                else if ("YOUCHI".Equals(Path.GetFileName(strSurveySubPath).ToUpper(new CultureInfo("ja-JP", false))))
                {
                    // Same sequence for SURVEY/YOUCHI with SURV_YCH.XML.
                    XmlUtil.DocLoad(strSurveySubPath + @"\SURV_YCH.XML");
                    if (!XmlUtil.IsDtd(strSurveySubPath + @"\", "SURV_YCH.XML", "SURV_D02.DTD"))
                    {
                        // 「（SURVEY/YOUCHI/SURV_YCH.XML）の書式が間違っています」（3010）を出力して次へ
                        string strECD14 = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/YOUCHI/SURV_YCH.XML", "0");
                        if (!string.IsNullOrEmpty(XmlUtil.strMsg))
                        {
                            ComUtil.OutPut(intMedNo, "SURVEY/YOUCHI/SURV_YCH.XML", "XML構文",
                                           XmlUtil.strMsg, @"　", Constant.MsgErrXmlPS, 2);
                        }
                        else
                        {
                            ComUtil.ErrOutPut(intMedNo, "SURVEY/YOUCHI/SURV_YCH.XML", strECD14 + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                        }
                        return;
                    }

                    // Element check for SURV_YCH.XML, reached only when its DTD check passes.
                    SurveySubElementCheck(strSurveySubPath + @"\SURV_YCH.XML", intMedNo);
                }

            }
            catch (Exception ex)
            {
                // Exceptions from DocLoad, IsDtd or the element check are logged with the folder
                // path and medium number, then rethrown.
                logger.Error("測量の各サブフォルダ(KITEN, SUIJUN, ROSEN, KASEN, YOUCHI)の管理用XMLのチェックでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveySubPath);
                logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            // END is logged on the normal path only. The early returns after a validation failure
            // leave without logging END.
            logger.Info("END");
        }
    }
}
