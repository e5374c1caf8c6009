/*
 * Walks the ROSEN, KASEN and YOUCHI trees under SURVEY on one medium, checking folder and file
 * names and recording each file it finds. Each level method runs a file check and then a folder
 * check, and a folder check only goes down into subfolders whose names equal WORK, DATA or OTHRS
 * exactly. Files below WORK and DATA subfolders go to CheckUtil.RecordFileName, and each subfolder
 * name is then skipped or reported through ComUtil.ErrOutPut. The KASEN and YOUCHI file checks
 * register their XML file and run SurveySubXmlCheck only on the medium that GetFirstMediaNum
 * returns. Every method logs its path and medium number on failure and rethrows.
 */
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using System;
using System.IO;
using System.Globalization;


namespace Nouhin.Src.Model.Check
{
    /// <summary>
    /// SURVEYフォルダのチェック処理を行うクラスです。
    /// </summary>
    public partial class SurveyModel : BaseModel
    {
        /// <summary>
        /// [SURVEY/ROSEN]フォルダチェック処理
        /// </summary>
        /// <param name="strSurveyRosenPath">[SURVEY/ROSEN]フォルダのパス</param>
        public void SurveyRosenFolderCheck(string strSurveyRosenPath, int intMedNo)
        {
            // START is written on entry, but END is written only after the try block ends
            // normally, so a log with START and no END points to an exception or an early return.
            this.logger.Info("START");
            try
            {
                //フォルダチェック
                string[] strFileName = { "WORK", "DATA", "OTHRS" };

                // Passes the three expected subfolder names, the folder path, a label used in
                // messages and the medium number, with a final argument of 0; the folder checks in
                // this file pass 0 here and the file checks pass 1.
                ComUtil.IsFolder(
                    strSurveyRosenPath,
                    "SURVEY/ROSEN/",
                    strFileName,
                    intMedNo,
                    0
                    );

                //フォルダチェック（サブフォルダ）
                string[] strSubDirectoryName = ComUtil.GetFolder(strSurveyRosenPath);
                // The dispatch uses the names GetFolder returns, so subfolders are checked in that
                // order, and a folder that does not exist on disk is never passed to a lower-level
                // check.
                for (int i = 0; i < strSubDirectoryName.Length; i++)
                {
                    // string.Equals is an ordinal, case-sensitive comparison, so a folder named
                    // "work" or "Work" is not dispatched here. The three names differ, so each
                    // entry triggers at most one of the three checks.
                    if ("WORK".Equals(strSubDirectoryName[i]))
                    {
                        //[SURVEY/ROSEN/WORK]フォルダチェック処理を行う
                        this.SurveyRosenWorkCheck(strSurveyRosenPath + "\\WORK", intMedNo);
                    }
                    if ("DATA".Equals(strSubDirectoryName[i]))
                    {
                        //[SURVEY/ROSEN/DATA]フォルダチェック処理を行う
                        this.SurveyRosenDataCheck(strSurveyRosenPath + "\\DATA", intMedNo);
                    }
                    if ("OTHRS".Equals(strSubDirectoryName[i]))
                    {
                        //[SURVEY/ROSEN/OTHRS]フォルダチェック処理を行う
                        this.SurveyRosenOthersCheck(strSurveyRosenPath + "\\OTHRS", intMedNo);
                    }
                }
            }
            catch (Exception ex)
            {
                // All three error lines are written before rethrowing. An exception from a nested
                // check has already been logged by that check, so one failure produces one group
                // of lines per level it passes through.
                this.logger.Error("SURVEY\\ROSENフォルダのフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                // A bare throw keeps the original exception and its stack trace, so the caller's
                // catch block sees the same exception that was raised at the deepest level.
                throw;
            }
            // Reached only when no exception escaped the try block.
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/ROSEN/WORK]フォルダチェック処理
        /// </summary>
        /// <param name="strSurveyRosenWorkPath">[SURVEY/ROSEN/WORK]フォルダのパス</param>
        public void SurveyRosenWorkCheck(string strSurveyRosenWorkPath, int intMedNo)
        {
            this.logger.Info("START");
            try
            {
                // The file check runs before the folder check. If it throws, the folder check is
                // skipped and the exception goes to the catch block below.
                SurveyRosenWorkFileCheck(strSurveyRosenWorkPath, intMedNo);
                SurveyRosenWorkFolderCheck(strSurveyRosenWorkPath, intMedNo);
            }
            catch (Exception ex)
            {
                // The path logged here is the WORK folder path passed in, not the path of any
                // subfolder that failed further down.
                this.logger.Error("SURVEY\\ROSEN\\WORKフォルダのチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenWorkPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/ROSEN/WORK]フォルダファイルチェック処理
        /// </summary>
        /// <param name="strSurveyRosenWorkPath">[SURVEY/ROSEN/WORK]フォルダのパス</param>
        public void SurveyRosenWorkFileCheck(string strSurveyRosenWorkPath, int intMedNo)
        {
            this.logger.Info("START");
            try
            {
                // A one-element array holding an empty string. The DATA file checks below use the
                // same array, unlike the KASEN and YOUCHI file checks, which list two file names.
                string[] strFileName = { "" };

                // Final argument 1 is the value used by every file-level IsFile call in this file.
                // The medium number is passed through unchanged, as it is at every level.
                ComUtil.IsFile(
                    strSurveyRosenWorkPath,
                    "SURVEY/ROSEN/WORK/",
                    strFileName,
                    intMedNo,
                    1
                    );
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\ROSEN\\WORKフォルダのファイルチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenWorkPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/ROSEN/WORK]フォルダフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyRosenWorkPath">[SURVEY/ROSEN/WORK]フォルダのパス</param>
        public void SurveyRosenWorkFolderCheck(string strSurveyRosenWorkPath, int intMedNo)
        {
            this.logger.Info("START");
            try
            {
                // Each name returned here is joined to the WORK path with a backslash, so
                // "RCYUSN_01" becomes "<WORK path>\RCYUSN_01" for the sub check.
                string[] strSubDirectoryName = ComUtil.GetFolder(strSurveyRosenWorkPath);
                // The files of each subfolder are recorded before its name is judged, so files are
                // recorded even when the folder name is later reported.
                for (int i = 0; i < strSubDirectoryName.Length; i++)
                {
                    //フォルダ配下のファイルチェック
                    this.SurveyRosenWorkSubCheck(strSurveyRosenWorkPath + "\\" + strSubDirectoryName[i], intMedNo);

                    // The name is upper-cased with the ja-JP culture, with user overrides turned
                    // off, before it is joined to "SURVEY/ROSEN/WORK/". For example, "rcyusn_01"
                    // gives the key "SURVEY/ROSEN/WORK/RCYUSN_01". If IndexOf finds that key, both
                    // reports below are skipped for this folder.
                    if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf("SURVEY/ROSEN/WORK/" + strSubDirectoryName[i].ToUpper(new CultureInfo("ja-JP", false))) > -1)
                    {
                        //フォルダ名重複チェック中の場合は、フォルダ名チェックをしない
                    }
                    else if (SubSubFolderNameCheck(
                        strSubDirectoryName[i].ToUpper(new CultureInfo("ja-JP", false)),
                        new string[] { "RCYUSN_*",
                                       "RZYUO_*",
                                       "RSYOS_*",
                                       "RHABA_*"
                        }
                        ))
                    {
                        //フォルダ名重複
                        string strMsg = ComUtil.SetPathEcd14(1, "SURVEY/ROSEN/WORK/", "0");
                        // Reached when SubSubFolderNameCheck returns true for the upper-cased name
                        // against the four wildcard patterns. The message code is the SetPathEcd14
                        // result followed by "3044", and the original unconverted folder name is
                        // passed as the only argument.
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/ROSEN/WORK/", strMsg + "3044", new string[] { strSubDirectoryName[i] });
                    }
                    else
                    {
                        //命名規約違背
                        string strMsg = ComUtil.SetPathEcd14(1, "SURVEY/ROSEN/WORK/", "0");
                        // Reached when SubSubFolderNameCheck returns false. Only the appended code
                        // ("3043") differs from the branch above; the prefix, label and argument
                        // are the same.
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/ROSEN/WORK/", strMsg + "3043", new string[] { strSubDirectoryName[i] });
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from SurveyRosenWorkSubCheck inside the loop are logged there first and
                // then logged again here, because that method rethrows.
                this.logger.Error("SURVEY\\ROSEN\\WORKフォルダのフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenWorkPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/ROSEN/WORK]フォルダのサブフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyRosenWorkSubPath">[SURVEY/ROSEN/WORK]フォルダのサブフォルダパス</param>
        public void SurveyRosenWorkSubCheck(string strSurveyRosenWorkSubPath, int intMedNo)
        {
            // Called once for each WORK subfolder, with the full subfolder path.
            this.logger.Info("START");
            try
            {

                //サブフォルダ内のファイル名を取得する
                string[] strSubFileName = ComUtil.GetFile(strSurveyRosenWorkSubPath);
                // Returns early when GetFile gives no entries, or when its first entry is empty or
                // only whitespace. Because the return is inside the try block, END is not logged
                // on this path. Only the first entry is tested; later entries go to RecordFileName
                // as they are.
                if (strSubFileName.Length == 0 || String.IsNullOrEmpty(strSubFileName[0].Trim()))
                {
                    // Leaving here records nothing for this subfolder. The caller still goes on to
                    // judge the subfolder's name.
                    return;
                }

                for (int i = 0; i < strSubFileName.Length; i++)
                {
                    // The recorded path is relative to SURVEY. Path.GetFileName takes the last
                    // segment of the subfolder path, so "...\WORK\RCYUSN_01" with file "a.txt"
                    // gives "ROSEN\WORK\RCYUSN_01\a.txt". Nested folders below this level are not
                    // walked here.
                    CheckUtil.RecordFileName(intMedNo, "SURVEY", "ROSEN\\WORK\\" + Path.GetFileName(strSurveyRosenWorkSubPath) + "\\" + strSubFileName[i]);
                }
            }
            catch (Exception ex)
            {
                // The path logged is the subfolder path, which tells which of the WORK subfolders
                // failed.
                this.logger.Error("SURVEY\\ROSEN\\WORKフォルダのサブフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenWorkSubPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            // Written only when at least one file name passed the emptiness test and every
            // RecordFileName call returned.
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/ROSEN/DATA]フォルダチェック処理
        /// </summary>
        /// <param name="strSurveyRosenDataPath">[SURVEY/ROSEN/DATA]フォルダのパス</param>
        public void SurveyRosenDataCheck(string strSurveyRosenDataPath, int intMedNo)
        {
            // Same two-step pattern as the WORK check: file check first, then folder check, with
            // no step run after a failure.
            this.logger.Info("START");
            try
            {
                // If this throws, SurveyRosenDataFolderCheck is not reached, so no DATA subfolders
                // are checked or recorded for this medium.
                SurveyRosenDataFileCheck(strSurveyRosenDataPath, intMedNo);
                SurveyRosenDataFolderCheck(strSurveyRosenDataPath, intMedNo);
            }
            catch (Exception ex)
            {
                // The catch logs the DATA folder path and rethrows to SurveyRosenFolderCheck,
                // which logs again and rethrows further.
                this.logger.Error("SURVEY\\ROSEN\\DATAフォルダのチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenDataPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/ROSEN/DATA]フォルダファイルチェック処理
        /// </summary>
        /// <param name="strSurveyRosenDataPath">[SURVEY/ROSEN/DATA]フォルダのパス</param>
        public void SurveyRosenDataFileCheck(string strSurveyRosenDataPath, int intMedNo)
        {
            // Has the same shape as SurveyRosenWorkFileCheck; only the path and the
            // "SURVEY/ROSEN/DATA/" label differ.
            this.logger.Info("START");
            try
            {
                // Same one-element array as the WORK file check, passed with final argument 1.
                string[] strFileName = { "" };

                // Nothing is recorded by this method. Files directly in DATA are not passed to
                // RecordFileName, unlike the files in OTHRS.
                ComUtil.IsFile(
                    strSurveyRosenDataPath,
                    "SURVEY/ROSEN/DATA/",
                    strFileName,
                    intMedNo,
                    1
                    );
            }
            catch (Exception ex)
            {
                // The message names the DATA file check, which tells it apart from the folder
                // check failures logged by the next method.
                this.logger.Error("SURVEY\\ROSEN\\DATAフォルダのファイルチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenDataPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            // Reached only when IsFile returned without throwing.
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/ROSEN/DATA]フォルダフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyRosenDataPath">[SURVEY/ROSEN/DATA]フォルダのパス</param>
        public void SurveyRosenDataFolderCheck(string strSurveyRosenDataPath, int intMedNo)
        {
            // Mirrors SurveyRosenWorkFolderCheck with the "SURVEY/ROSEN/DATA/" key prefix and the
            // same four name patterns.
            this.logger.Info("START");
            try
            {
                // An empty result means the loop body never runs, so an empty DATA folder produces
                // no messages here.
                string[] strSubDirectoryName = ComUtil.GetFolder(strSurveyRosenDataPath);
                // For each subfolder, its files are recorded first and its name is judged after
                // that.
                for (int i = 0; i < strSubDirectoryName.Length; i++)
                {
                    //フォルダ配下のファイルチェック
                    this.SurveyRosenDataSubCheck(strSurveyRosenDataPath + "\\" + strSubDirectoryName[i], intMedNo);

                    // The duplicate list key uses the DATA prefix, so a name listed under WORK
                    // does not suppress the check of the same name under DATA.
                    if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf("SURVEY/ROSEN/DATA/" + strSubDirectoryName[i].ToUpper(new CultureInfo("ja-JP", false))) > -1)
                    {
                        //フォルダ名重複チェック中の場合は、フォルダ名チェックをしない
                    }
                    else if (SubSubFolderNameCheck(
                        strSubDirectoryName[i].ToUpper(new CultureInfo("ja-JP", false)),
                        new string[] { "RCYUSN_*",
                                       "RZYUO_*",
                                       "RSYOS_*",
                                       "RHABA_*"
                        }
                        ))
                    {
                        //フォルダ名重複
                        string strMsg = ComUtil.SetPathEcd14(1, "SURVEY/ROSEN/DATA/", "0");
                        // Same message format as the WORK branch, with the DATA label used for
                        // both SetPathEcd14 and ErrOutPut.
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/ROSEN/DATA/", strMsg + "3044", new string[] { strSubDirectoryName[i] });
                    }
                    else
                    {
                        //命名規約違背
                        string strMsg = ComUtil.SetPathEcd14(1, "SURVEY/ROSEN/DATA/", "0");
                        // Naming violation for DATA. Like every report in this loop, it goes out
                        // through ErrOutPut and the loop continues, so one bad folder name does
                        // not stop checking of the rest.
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/ROSEN/DATA/", strMsg + "3043", new string[] { strSubDirectoryName[i] });
                    }
                }
            }
            catch (Exception ex)
            {
                // Only exceptions, not ErrOutPut reports, reach this catch block.
                this.logger.Error("SURVEY\\ROSEN\\DATAフォルダのフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenDataPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/ROSEN/DATA]フォルダのサブフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyRosenDataSubPath">[SURVEY/ROSEN/DATA]フォルダのサブフォルダパス</param>
        public void SurveyRosenDataSubCheck(string strSurveyRosenDataSubPath, int intMedNo)
        {
            // Called once for each DATA subfolder, before that subfolder's name is judged.
            this.logger.Info("START");
            try
            {
                //サブフォルダ内のファイル名を取得する
                string[] strSubFileName = ComUtil.GetFile(strSurveyRosenDataSubPath);
                // Same early return as the WORK sub check: no files, or a first entry that is
                // blank after Trim, records nothing and skips the END log.
                if (strSubFileName.Length == 0 || String.IsNullOrEmpty(strSubFileName[0].Trim()))
                {
                    // Nothing has been recorded at this point, so returning leaves no partial
                    // result.
                    return;
                }

                for (int i = 0; i < strSubFileName.Length; i++)
                {
                    CheckUtil.RecordFileName(intMedNo, "SURVEY", "ROSEN\\DATA\\" + Path.GetFileName(strSurveyRosenDataSubPath) + "\\" + strSubFileName[i]);
                }
            }
            catch (Exception ex)
            {
                // The logged path is the DATA subfolder path passed in.
                this.logger.Error("SURVEY\\ROSEN\\DATAフォルダのサブフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenDataSubPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/ROSEN/OTHRS]フォルダチェック処理
        /// </summary>
        /// <param name="strSurveyRosenOthersPath">[SURVEY/ROSEN/OTHRS]フォルダのパス</param>
        public void SurveyRosenOthersCheck(string strSurveyRosenOthersPath, int intMedNo)
        {
            // Same two-step pattern as WORK and DATA, but the OTHRS file check records every file
            // directly in the folder, and the folder check passes no expected names.
            this.logger.Info("START");
            try
            {
                // Files directly in OTHRS are recorded first. A failure here skips the folder
                // check.
                SurveyRosenOthersFileCheck(strSurveyRosenOthersPath, intMedNo);
                SurveyRosenOthersFolderCheck(strSurveyRosenOthersPath, intMedNo);
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\ROSEN\\OTHRSフォルダのチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenOthersPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/ROSEN/OTHRS]フォルダファイルチェック処理
        /// </summary>
        /// <param name="strSurveyRosenOthersPath">[SURVEY/ROSEN/OTHRS]フォルダのパス</param>
        public void SurveyRosenOthersFileCheck(string strSurveyRosenOthersPath, int intMedNo)
        {
            // Unlike the WORK and DATA file checks, this method does not call IsFile; it lists the
            // files and records each one.
            this.logger.Info("START");
            try
            {

                //ファイル名を取得する
                string[] strFileName = ComUtil.GetFile(strSurveyRosenOthersPath);
                // Returns early when there are no files or the first name is blank, without
                // logging END.
                if (strFileName.Length == 0 || String.IsNullOrEmpty(strFileName[0].Trim()))
                {
                    return;
                }

                // Every returned name is recorded, in the order GetFile gives them.
                for (int i = 0; i < strFileName.Length; i++)
                {
                    // The recorded path has no subfolder segment. For example, "memo.pdf" becomes
                    // "ROSEN\OTHRS\memo.pdf".
                    CheckUtil.RecordFileName(intMedNo, "SURVEY", "ROSEN\\OTHRS\\" + strFileName[i]);
                }
            }
            catch (Exception ex)
            {
                // The path logged is the OTHRS folder itself.
                this.logger.Error("SURVEY\\ROSEN\\OTHRSフォルダのファイルチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenOthersPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/ROSEN/OTHRS]フォルダフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyRosenOthersPath">[SURVEY/ROSEN/OTHRS]フォルダのパス</param>
        public void SurveyRosenOthersFolderCheck(string strSurveyRosenOthersPath, int intMedNo)
        {
            // Checks only which subfolders are present in OTHRS; nothing is dispatched further
            // down from here.
            this.logger.Info("START");
            try
            {
                //[SURVEY/ROSEN/OTHRS]フォルダ不要チェック
                string[] strSubDirectoryName = new string[0];
                // Passes a zero-length array of names, unlike the parent levels, which pass WORK,
                // DATA and OTHRS, with final argument 0 and the OTHRS label.
                ComUtil.IsFolder(
                    strSurveyRosenOthersPath,
                    "SURVEY/ROSEN/OTHRS/",
                    strSubDirectoryName,
                    intMedNo,
                    0
                    );
            }
            catch (Exception ex)
            {
                // Logs the OTHRS path and rethrows to SurveyRosenOthersCheck.
                this.logger.Error("SURVEY\\ROSEN\\OTHRSフォルダのフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyRosenOthersPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN]フォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKasenPath">[SURVEY/KASEN]フォルダのパス</param>
        public void SurveyKasenCheck(string strSurveyKasenPath, int intMedNo)
        {
            // Entry point for the KASEN tree. Unlike the ROSEN entry point, it runs a file check
            // of its own before the folder check.
            this.logger.Info("START");
            try
            {
                // The file check handles the XML and DTD pair and may call SurveySubXmlCheck
                // before any subfolder is visited.
                SurveyKasenFileCheck(strSurveyKasenPath, intMedNo);
                SurveyKasenFolderCheck(strSurveyKasenPath, intMedNo);
            }
            catch (Exception ex)
            {
                // Exceptions from the whole KASEN tree below pass through here after being logged
                // at their own level.
                this.logger.Error("SURVEY\\KASENフォルダのチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN]フォルダファイルチェック処理
        /// </summary>
        /// <param name="strSurveyKasenPath">[SURVEY/KASEN]フォルダのパス</param>
        public void SurveyKasenFileCheck(string strSurveyKasenPath, int intMedNo)
        {
            // The steps run in this order: an early return on an empty folder, XML registration
            // and the DTD check, the first-medium check with SurveySubXmlCheck, and then IsFile on
            // the two expected names.
            this.logger.Info("START");
            try
            {
                //ファイル名を取得する
                string[] strFileName = ComUtil.GetFile(strSurveyKasenPath);
                // When the folder has no files, or the first name is blank, everything below is
                // skipped, including the IsFile call, and END is not logged.
                if (strFileName.Length == 0 || String.IsNullOrEmpty(strFileName[0].Trim()))
                {
                    return;
                }

                // 初回メディアのファイルチェック
                if (File.Exists(strSurveyKasenPath + "\\SURV_KSN.XML"))
                {
                    // The XML path, the medium number and false go to
                    // FileFolderExistsCheckUtil.Add. This runs before GetFirstMediaNum below, so
                    // the current medium has been added by the time it is looked up.
                    FileFolderExistsCheckUtil.Add(strSurveyKasenPath + "\\SURV_KSN.XML", intMedNo, false);

                    // 参照先存在チェック(SURV_D02.DTD)
                    bool isExistDtd = File.Exists(strSurveyKasenPath + "\\SURV_D02.DTD");
                    // The DTD is looked for in the same folder as the XML, and the result is kept
                    // so the first-medium test below can reuse it.
                    if (!isExistDtd)
                    {
                        //定義ファイル欠損(SURV_D02.DTD)
                        string strMsg = ComUtil.SetPathEcd14(1, "SURVEY/KASEN/", "0");
                        // Reports a missing SURV_D02.DTD with code "3033" appended to the
                        // SetPathEcd14 prefix and the file name as the argument. This runs only
                        // when SURV_KSN.XML exists.
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/KASEN/", strMsg + "3033", new string[] { "SURV_D02.DTD" });
                    }

                    // XMLファイル参照先存在チェック
                    int firstMediaNum = FileFolderExistsCheckUtil.GetFirstMediaNum("SURV_KSN.XML");
                    // SurveySubXmlCheck runs only when this medium is the one GetFirstMediaNum
                    // returns for "SURV_KSN.XML" and the DTD exists. For example, with the XML on
                    // media 1 and 2 and that call returning 1, only medium 1 is checked. Both
                    // operands are plain bools, so & gives the same result as &&.
                    if (firstMediaNum == intMedNo
                        & isExistDtd)
                    {
                        //XMLサブ項目チェック
                        this.SurveySubXmlCheck(strSurveyKasenPath, intMedNo);
                    }
                }

                // These two names go to IsFile whether or not the XML was found above, so this
                // call always follows the XML handling when the folder is not empty.
                string[] strExistFileSearchFileName = new string[] { "SURV_KSN.XML", "SURV_D02.DTD" };
                // Final argument 1, as in the other file checks in this file.
                ComUtil.IsFile(
                    strSurveyKasenPath, // [SURVEY/KASEN]フォルダのパス（エラー出力用）
                    "SURVEY/KASEN/",
                    strExistFileSearchFileName,
                    intMedNo,
                    1
                    );
            }
            catch (Exception ex)
            {
                // Failures in Add, GetFirstMediaNum, SurveySubXmlCheck or IsFile all end up here
                // and are rethrown.
                this.logger.Error("SURVEY\\KASENフォルダのファイルチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN]フォルダフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKasenPath">[SURVEY/KASEN]フォルダのパス</param>
        public void SurveyKasenFolderCheck(string strSurveyKasenPath, int intMedNo)
        {
            // Checks that the expected subfolders are present, then goes down into each subfolder
            // whose name matches exactly.
            this.logger.Info("START");
            try
            {
                // The same three expected names as the ROSEN folder check.
                string[] strFileName = { "WORK", "DATA", "OTHRS" };
                // Runs before GetFolder, so the name check of the KASEN folder is done even when
                // none of its subfolders is dispatched.
                ComUtil.IsFolder(strSurveyKasenPath, "SURVEY/KASEN/", strFileName, intMedNo, 0);
                // The dispatch below reads the folder again rather than using the array passed to
                // IsFolder, so only folders that are actually present are visited.
                string[] strSubDirectoryName = ComUtil.GetFolder(strSurveyKasenPath);
                for (int i = 0; i < strSubDirectoryName.Length; i++)
                {
                    // Case-sensitive ordinal comparison, as in the ROSEN dispatch.
                    if ("WORK".Equals(strSubDirectoryName[i]))
                    {
                        //[SURVEY/KASEN/WORK]フォルダチェック処理を行う
                        this.SurveyKasenWorkCheck(strSurveyKasenPath + "\\WORK", intMedNo);
                    }
                    if ("DATA".Equals(strSubDirectoryName[i]))
                    {
                        //[SURVEY/KASEN/DATA]フォルダチェック処理を行う
                        this.SurveyKasenDataCheck(strSurveyKasenPath + "\\DATA", intMedNo);
                    }
                    if ("OTHRS".Equals(strSubDirectoryName[i]))
                    {
                        //[SURVEY/KASEN/OTHRS]フォルダチェック処理を行う
                        this.SurveyKasenOthersCheck(strSurveyKasenPath + "\\OTHRS", intMedNo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the KASEN path and rethrows.
                this.logger.Error("SURVEY\\KASENフォルダのフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN/WORK]フォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKasenWorkPath">[SURVEY/KASEN/WORK]フォルダのパス</param>
        public void SurveyKasenWorkCheck(string strSurveyKasenWorkPath, int intMedNo)
        {
            // File check first, then folder check. Neither step runs after an exception in the one
            // before it.
            this.logger.Info("START");
            try
            {
                // If this throws, the WORK subfolders are neither recorded nor name-checked.
                SurveyKasenWorkFileCheck(strSurveyKasenWorkPath, intMedNo);
                SurveyKasenWorkFolderCheck(strSurveyKasenWorkPath, intMedNo);
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\KASEN\\WORKフォルダのチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenWorkPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN/WORK]フォルダファイルチェック処理
        /// </summary>
        /// <param name="strSurveyKasenWorkPath">[SURVEY/KASEN/WORK]フォルダのパス</param>
        public void SurveyKasenWorkFileCheck(string strSurveyKasenWorkPath, int intMedNo)
        {
            // Same shape as the ROSEN WORK file check, with the "SURVEY/KASEN/WORK/" label.
            this.logger.Info("START");
            try
            {
                // One-element array with an empty string, passed with final argument 1 as at the
                // other WORK and DATA levels.
                string[] strFileName = { "" };

                ComUtil.IsFile(
                    strSurveyKasenWorkPath,
                    "SURVEY/KASEN/WORK/",
                    strFileName,
                    intMedNo,
                    1
                    );
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\KASEN\\WORKフォルダのファイルチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenWorkPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN/WORK]フォルダフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKasenWorkPath">[SURVEY/KASEN/WORK]フォルダのパス</param>
        public void SurveyKasenWorkFolderCheck(string strSurveyKasenWorkPath, int intMedNo)
        {
            // Same loop as the ROSEN WORK folder check, but names are judged against the single
            // pattern "WSINS_*".
            this.logger.Info("START");
            try
            {
                // Subfolder names come from GetFolder; an empty result makes the loop a no-op.
                string[] strSubDirectoryName = ComUtil.GetFolder(strSurveyKasenWorkPath);
                for (int i = 0; i < strSubDirectoryName.Length; i++)
                {
                    //フォルダ配下のファイルチェック
                    this.SurveyKasenWorkSubCheck(strSurveyKasenWorkPath + "\\" + strSubDirectoryName[i], intMedNo);

                    // The key joins "SURVEY/KASEN/WORK/" with the ja-JP upper-cased name. For
                    // example, "wsins_1" gives "SURVEY/KASEN/WORK/WSINS_1". A match in the list
                    // suppresses both reports.
                    if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf("SURVEY/KASEN/WORK/" + strSubDirectoryName[i].ToUpper(new CultureInfo("ja-JP", false))) > -1)
                    {
                        //フォルダ名重複チェック中の場合は、フォルダ名チェックをしない
                    }
                    else if (SubSubFolderNameCheck(
                        strSubDirectoryName[i].ToUpper(new CultureInfo("ja-JP", false)),
                        new string[] { "WSINS_*"
                        }
                        ))
                    {
                        //フォルダ名重複
                        string strMsg = ComUtil.SetPathEcd14(1, "SURVEY/KASEN/WORK/", "0");
                        // A true result from SubSubFolderNameCheck against "WSINS_*" reports code
                        // "3044" with the original folder name.
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/KASEN/WORK/", strMsg + "3044", new string[] { strSubDirectoryName[i] });
                    }
                    else
                    {
                        //命名規約違背
                        string strMsg = ComUtil.SetPathEcd14(1, "SURVEY/KASEN/WORK/", "0");
                        // A false result reports "3043". The loop continues with the next
                        // subfolder either way.
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/KASEN/WORK/", strMsg + "3043", new string[] { strSubDirectoryName[i] });
                    }
                }
            }
            catch (Exception ex)
            {
                // Only exceptions reach this catch block; ErrOutPut reports do not end the loop.
                this.logger.Error("SURVEY\\KASEN\\WORKフォルダのフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenWorkPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN/WORK]フォルダのサブフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKasenWorkSubPath">[SURVEY/KASEN/WORK]フォルダのサブフォルダパス</param>
        public void SurveyKasenWorkSubCheck(string strSurveyKasenWorkSubPath, int intMedNo)
        {
            // Records the files directly inside one KASEN WORK subfolder.
            this.logger.Info("START");
            try
            {
                //サブフォルダ内のファイル名を取得する
                string[] strSubFileName = ComUtil.GetFile(strSurveyKasenWorkSubPath);
                // Returns early on no files or a blank first entry. END is not logged on this
                // path.
                if (strSubFileName.Length == 0 || String.IsNullOrEmpty(strSubFileName[0].Trim()))
                {
                    return;
                }

                for (int i = 0; i < strSubFileName.Length; i++)
                {
                    CheckUtil.RecordFileName(intMedNo, "SURVEY", "KASEN\\WORK\\" + Path.GetFileName(strSurveyKasenWorkSubPath) + "\\" + strSubFileName[i]);
                }
            }
            catch (Exception ex)
            {
                // This message starts with a space, unlike the other messages in this file, so a
                // search on the exact text must allow for it.
                this.logger.Error(" SURVEY\\KASEN\\WORKフォルダのサブフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenWorkSubPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN/DATA]フォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKasenDataPath">[SURVEY/KASEN/DATA]フォルダのパス</param>
        public void SurveyKasenDataCheck(string strSurveyKasenDataPath, int intMedNo)
        {
            // Same two-step order as the other DATA checks.
            this.logger.Info("START");
            try
            {
                // A failure here skips the DATA folder check and goes straight to the catch block.
                SurveyKasenDataFileCheck(strSurveyKasenDataPath, intMedNo);
                SurveyKasenDataFolderCheck(strSurveyKasenDataPath, intMedNo);
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\KASEN\\DATAフォルダのチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenDataPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN/DATA]フォルダファイルチェック処理
        /// </summary>
        /// <param name="strSurveyKasenDataPath">[SURVEY/KASEN/DATA]フォルダのパス</param>
        public void SurveyKasenDataFileCheck(string strSurveyKasenDataPath, int intMedNo)
        {
            // Same shape as the other WORK and DATA file checks; nothing is recorded here.
            this.logger.Info("START");
            try
            {
                // Same one-element array as the other WORK and DATA levels.
                string[] strFileName = { "" };

                ComUtil.IsFile(
                    strSurveyKasenDataPath,
                    "SURVEY/KASEN/DATA/",
                    strFileName,
                    intMedNo,
                    1
                    );
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\KASEN\\DATAフォルダのファイルチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenDataPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN/DATA]フォルダフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKasenDataPath">[SURVEY/KASEN/DATA]フォルダのパス</param>
        public void SurveyKasenDataFolderCheck(string strSurveyKasenDataPath, int intMedNo)
        {
            // Same loop as the KASEN WORK folder check, with the "SURVEY/KASEN/DATA/" prefix and
            // the single pattern "WSINS_*".
            this.logger.Info("START");
            try
            {
                // Names come straight from GetFolder and are not filtered before the sub check
                // runs.
                string[] strSubDirectoryName = ComUtil.GetFolder(strSurveyKasenDataPath);
                for (int i = 0; i < strSubDirectoryName.Length; i++)
                {
                    //フォルダ配下のファイルチェック
                    this.SurveyKasenDataSubCheck(strSurveyKasenDataPath + "\\" + strSubDirectoryName[i], intMedNo);

                    // The key uses the DATA prefix, so a name listed for KASEN WORK does not
                    // suppress a report for the same name under KASEN DATA.
                    if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf("SURVEY/KASEN/DATA/" + strSubDirectoryName[i].ToUpper(new CultureInfo("ja-JP", false))) > -1)
                    {
                        //フォルダ名重複チェック中の場合は、フォルダ名チェックをしない
                    }
                    else if (SubSubFolderNameCheck(
                        strSubDirectoryName[i].ToUpper(new CultureInfo("ja-JP", false)),
                        new string[] { "WSINS_*"
                        }
                        ))
                    {
                        //フォルダ名重複
                        string strMsg = ComUtil.SetPathEcd14(1, "SURVEY/KASEN/DATA/", "0");
                        // Code "3044" for a true result from SubSubFolderNameCheck.
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/KASEN/DATA/", strMsg + "3044", new string[] { strSubDirectoryName[i] });
                    }
                    else
                    {
                        //命名規約違背
                        string strMsg = ComUtil.SetPathEcd14(1, "SURVEY/KASEN/DATA/", "0");
                        // Code "3043" for a false result, with the original folder name.
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/KASEN/DATA/", strMsg + "3043", new string[] { strSubDirectoryName[i] });
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\KASEN\\DATAフォルダのフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenDataPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN/DATA]フォルダのサブフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKasenDataSubPath">[SURVEY/KASEN/DATA]フォルダのサブフォルダパス</param>
        public void SurveyKasenDataSubCheck(string strSurveyKasenDataSubPath, int intMedNo)
        {
            // Records the files directly inside one KASEN DATA subfolder.
            this.logger.Info("START");
            try
            {
                //サブフォルダ内のファイル名を取得する
                string[] strSubFileName = ComUtil.GetFile(strSurveyKasenDataSubPath);
                // Returns early on no files or a blank first entry, without logging END.
                if (strSubFileName.Length == 0 || String.IsNullOrEmpty(strSubFileName[0].Trim()))
                {
                    return;
                }

                for (int i = 0; i < strSubFileName.Length; i++)
                {
                    CheckUtil.RecordFileName(intMedNo, "SURVEY", "KASEN\\DATA\\" + Path.GetFileName(strSurveyKasenDataSubPath) + "\\" + strSubFileName[i]);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\KASEN\\DATAフォルダのサブフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenDataSubPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN/OTHRS]フォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKasenOthersPath">[SURVEY/KASEN/OTHRS]フォルダのパス</param>
        public void SurveyKasenOthersCheck(string strSurveyKasenOthersPath, int intMedNo)
        {
            // Same pattern as the ROSEN OTHRS check: files are recorded and no subfolder names are
            // expected.
            this.logger.Info("START");
            try
            {
                // Records the OTHRS files first; a failure here skips the folder check.
                SurveyKasenOthersFileCheck(strSurveyKasenOthersPath, intMedNo);
                SurveyKasenOthersFolderCheck(strSurveyKasenOthersPath, intMedNo);
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\KASEN\\OTHRSフォルダのチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenOthersPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN/OTHRS]フォルダファイルチェック処理
        /// </summary>
        /// <param name="strSurveyKasenOthersPath">[SURVEY/KASEN/OTHRS]フォルダのパス</param>
        public void SurveyKasenOthersFileCheck(string strSurveyKasenOthersPath, int intMedNo)
        {
            // Lists and records files; no IsFile call is made at this level.
            this.logger.Info("START");
            try
            {

                //ファイル名を取得する
                string[] strFileName = ComUtil.GetFile(strSurveyKasenOthersPath);
                // Returns early on no files or a blank first entry.
                if (strFileName.Length == 0 || String.IsNullOrEmpty(strFileName[0].Trim()))
                {
                    return;
                }

                for (int i = 0; i < strFileName.Length; i++)
                {
                    CheckUtil.RecordFileName(intMedNo, "SURVEY", "KASEN\\OTHRS\\" + strFileName[i]);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\KASEN\\OTHRSフォルダのファイルチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenOthersPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/KASEN/OTHRS]フォルダフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyKasenOthersPath">[SURVEY/KASEN/OTHRS]フォルダのパス</param>
        public void SurveyKasenOthersFolderCheck(string strSurveyKasenOthersPath, int intMedNo)
        {
            // Checks only which subfolders are present; nothing below OTHRS is visited.
            this.logger.Info("START");
            try
            {
                //[SURVEY/KASEN/OTHRS]フォルダ不要チェック
                string[] strSubDirectoryName = new string[0];
                // Passes a zero-length array of names with final argument 0, as the ROSEN OTHRS
                // folder check does.
                ComUtil.IsFolder(
                    strSurveyKasenOthersPath,
                    "SURVEY/KASEN/OTHRS/",
                    strSubDirectoryName,
                    intMedNo,
                    0
                    );
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\KASEN\\OTHRSフォルダのフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyKasenOthersPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/YOUCHI]フォルダチェック処理
        /// </summary>
        /// <param name="strSurveyYouchiPath">[SURVEY/YOUCHI]フォルダのパス</param>
        public void SurveyYouchiCheck(string strSurveyYouchiPath, int intMedNo)
        {
            // Entry point for the YOUCHI tree. It follows the KASEN layout, with SURV_YCH.XML in
            // place of SURV_KSN.XML.
            this.logger.Info("START");
            try
            {
                // Runs the XML and DTD handling before any subfolder is visited.
                SurveyYouchiFileCheck(strSurveyYouchiPath, intMedNo);
                SurveyYouchiFolderCheck(strSurveyYouchiPath, intMedNo);
            }
            catch (Exception ex)
            {
                this.logger.Error("SURVEY\\YOUCHIフォルダのチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyYouchiPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }
            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/YOUCHI]フォルダファイルチェック処理
        /// </summary>
        /// <param name="strSurveyYouchiPath">[SURVEY/YOUCHI]フォルダのパス</param>
        public void SurveyYouchiFileCheck(string strSurveyYouchiPath, int intMedNo)
        {
            // Same steps as SurveyKasenFileCheck: an early return on an empty folder, XML
            // registration, the DTD check, the first-medium XML check, and then IsFile.
            this.logger.Info("START");
            try
            {
                //ファイル名を取得する
                string[] strFileName = ComUtil.GetFile(strSurveyYouchiPath);
                // An empty folder skips everything below, including IsFile, and END is not logged.
                if (strFileName.Length == 0 || String.IsNullOrEmpty(strFileName[0].Trim()))
                {
                    return;
                }

                // 初回メディアのファイルチェック
                if (File.Exists(strSurveyYouchiPath + "\\SURV_YCH.XML"))
                {
                    // Adds the YOUCHI XML before GetFirstMediaNum is called, so this medium is
                    // included in that lookup.
                    FileFolderExistsCheckUtil.Add(strSurveyYouchiPath + "\\SURV_YCH.XML", intMedNo, false);

                    // 参照先存在チェック(SURV_D02.DTD)
                    bool isExistDtd = File.Exists(strSurveyYouchiPath + "\\SURV_D02.DTD");
                    // The DTD name is the same SURV_D02.DTD used by KASEN, but it is looked for in
                    // the YOUCHI folder.
                    if (!isExistDtd)
                    {
                        //定義ファイル欠損(SURV_D02.DTD)
                        string strMsg = ComUtil.SetPathEcd14(1, "SURVEY/YOUCHI/", "0");
                        // Code "3033" is reported with the YOUCHI label whenever the XML exists
                        // without the DTD beside it.
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/YOUCHI/", strMsg + "3033", new string[] { "SURV_D02.DTD" });
                    }

                    // XMLファイル参照先存在チェック
                    int firstMediaNum = FileFolderExistsCheckUtil.GetFirstMediaNum("SURV_YCH.XML");
                    // The lookup key is "SURV_YCH.XML", so the first-medium result for YOUCHI is
                    // separate from the KASEN result. SurveySubXmlCheck receives the YOUCHI folder
                    // path.
                    if (firstMediaNum == intMedNo
                        & isExistDtd)
                    {
                        //XMLサブ項目チェック
                        this.SurveySubXmlCheck(strSurveyYouchiPath, intMedNo);
                    }
                }

                // The two names go to IsFile for every non-empty YOUCHI folder, whether or not the
                // XML was found.
                string[] strExistFileName = new string[] { "SURV_YCH.XML", "SURV_D02.DTD" };
                // Final argument 1, as in the other file checks.
                ComUtil.IsFile(
                    strSurveyYouchiPath, // [SURVEY/YOUCHI]フォルダのパス（エラー出力用）
                    "SURVEY/YOUCHI/",
                    strExistFileName,
                    intMedNo,
                    1
                    );
            }
            catch (Exception ex)
            {
                // Logs the YOUCHI path and rethrows.
                this.logger.Error("SURVEY\\YOUCHIフォルダのファイルチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyYouchiPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            this.logger.Info("END");
        }

        /// <summary>
        /// [SURVEY/YOUCHI]フォルダフォルダチェック処理
        /// </summary>
        /// <param name="strSurveyYouchiPath">[SURVEY/YOUCHI]フォルダのパス</param>
        public void SurveyYouchiFolderCheck(string strSurveyYouchiPath, int intMedNo)
        {
            // Checks for the three expected subfolders, then visits each one that is present and
            // named exactly WORK, DATA or OTHRS.
            this.logger.Info("START");
            try
            {
                string[] strFileName = { "WORK", "DATA", "OTHRS" };
                // Runs before the dispatch loop, with final argument 0 as in the other folder
                // checks.
                ComUtil.IsFolder(strSurveyYouchiPath, "SURVEY/YOUCHI/", strFileName, intMedNo, 0);
                // The folder is read again here, so the loop below visits only subfolders that
                // exist.
                string[] strSubDirectoryName = ComUtil.GetFolder(strSurveyYouchiPath);
                for (int i = 0; i < strSubDirectoryName.Length; i++)
                {
                    // Case-sensitive ordinal comparison, as in the other dispatch loops.
                    if ("WORK".Equals(strSubDirectoryName[i]))
                    {
                        //[SURVEY/YOUCHI/WORK]フォルダチェック処理を行う
                        this.SurveyYouchiWorkCheck(strSurveyYouchiPath + "\\WORK", intMedNo);
                    }
                    if ("DATA".Equals(strSubDirectoryName[i]))
                    {
                        //[SURVEY/YOUCHI/DATA]フォルダチェック処理を行う
                        this.SurveyYouchiDataCheck(strSurveyYouchiPath + "\\DATA", intMedNo);
                    }
                    if ("OTHRS".Equals(strSubDirectoryName[i]))
                    {
                        //[SURVEY/YOUCHI/OTHRS]フォルダチェック処理を行う
                        this.SurveyYouchiOthersCheck(strSurveyYouchiPath + "\\OTHRS", intMedNo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure from the YOUCHI subfolder checks is logged here as well, after being
                // logged at its own level.
                this.logger.Error("SURVEY\\YOUCHIフォルダのフォルダチェックでエラーが発生しました。", ex);
                this.logger.Error("チェック対象フォルダパス：" + strSurveyYouchiPath);
                this.logger.Error("メディア番号：" + intMedNo.ToString());
                throw;
            }

            // Reached only when every dispatched check returned normally.
            this.logger.Info("END");
        }
    }
}
