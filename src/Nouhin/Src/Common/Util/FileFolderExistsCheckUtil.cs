/*
 * Tracks which file and folder names have been seen on several media, flags a name that appears on
 * another medium with different content, and reports required files that are missing or duplicated
 * in a folder. Add fills one static dictionary keyed by the upper-cased bare file name, and
 * GetFirstMediaNum, GetErrorMediaNums and GetFileStatus read it, so they only see names passed to
 * Add since the last Clear. IsNeedFile, IsNeedFileNoScopeDtd and IsNotNeedFile do not touch that
 * dictionary; they compare name lists and emit guidance messages through ComUtil.ErrOutPut. Each
 * public method logs START on entry and, on failure, logs its inputs and rethrows.
 */
using log4net;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Prop.Check;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Nouhin.Src.Common.Util
{

    /// <summary>
    /// ファイルフォルダ存在チェック用共通メソッド
    /// </summary>
    public static class FileFolderExistsCheckUtil
    {
        /// <summary>
        /// Shared by every method below and written to the logger named by Constant.DebugLog; being
        /// internal, other classes in the assembly can use it too.
        /// </summary>
        internal static ILog logger = LogManager.GetLogger(Constant.DebugLog);

        /// <summary>フォルダ内のファイル存在状態の保存変数</summary>
        private static System.Collections.Generic.Dictionary<string, FileFolderStatusProperty> FFileList = new System.Collections.Generic.Dictionary<string, FileFolderStatusProperty>();

        #region "添付ファイルの追加処理"

        /// <summary>
        /// 添付ファイルの追加処理
        /// </summary>
        /// <param name="fullPathName">指定フォルダ内のファイル名</param>
        /// <param name="mediaNum">メディア番号</param>
        /// <param name="bFolder">ファイル、フォルダの識別フラグ</param>
        public static void Add(string fullPathName, Int32 mediaNum, bool bFolder)
        {
            // START and END bracket the call in the debug log; END is skipped when an exception is
            // rethrown.
            logger.Info("START");

            try
            {
                //第１引数よりファイル名取得
                String fileName = Path.GetFileName(fullPathName);

                //該当ファイルが格納フォルダ内に存在するか
                bool boolHas = FFileList.ContainsKey(fileName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false)));
                // This fresh instance is stored only for a name not yet registered; for a known
                // name it is replaced by the stored entry below.
                FileFolderStatusProperty FileFolderStatus = new FileFolderStatusProperty();

                // ファイル配列に未登録
                if (boolHas == false)
                {
                    // ファイルの場合
                    if (bFolder == false)
                    {
                        // FileMode.Open throws if the file does not exist, which ends in the catch
                        // block, is logged there and is rethrown to the caller.
                        using (var file = new FileStream(fullPathName, FileMode.Open))
                        {
                            // The whole file is held in memory and kept in the dictionary, so
                            // later media can be compared against these bytes until Clear is
                            // called.
                            byte[] value = new byte[file.Length];
                            file.Read(value, 0, value.Length);
                            FileFolderStatus.FileByte = value;
                            FileFolderStatus.FMediaNum = mediaNum;
                            FileFolderStatus.FIsFolder = bFolder;
                            // The key is only the file name from Path.GetFileName, upper-cased
                            // with the ja-JP culture, so the same name in different directories or
                            // with different letter case shares one entry.
                            FFileList.Add(fileName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), FileFolderStatus);
                        }
                    }
                    else
                    {
                        // Folders have no content to compare, so only the medium number and the
                        // folder flag are kept.
                        FileFolderStatus.FileByte = null;
                        FileFolderStatus.FMediaNum = mediaNum;
                        FileFolderStatus.FIsFolder = bFolder;
                        FFileList.Add(fileName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), FileFolderStatus);
                    }
                }
                else
                {
                    //ファイルが既に格納済みの場合、比較する
                    //キー値でファイル情報を探す
                    FFileList.TryGetValue(fileName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), out FileFolderStatus);

                    // A name seen again on the medium it was first registered from changes
                    // nothing; only a different medium is compared.
                    if (FileFolderStatus.FMediaNum != mediaNum)
                    {
                        // Folders from another medium are never compared, so a folder name alone
                        // never becomes a duplicate-and-differ entry.
                        if (bFolder == false)
                        {
                            // ファイルの場合は同一性チェック
                            using (FileStream file = new FileStream(fullPathName, FileMode.Open))
                            {
                                byte[] value = new byte[file.Length];
                                file.Read(value, 0, value.Length);

                                // The new bytes are compared with those stored for the first
                                // medium; a null FileByte, which is what a folder registration
                                // stores, also counts as different, so a file whose name matches
                                // an earlier folder is flagged too.
                                using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(value))
                                    if (FileFolderStatus.FileByte == null || value.SequenceEqual(FileFolderStatus.FileByte) != true)
                                    {
                                        // 別媒体に同名で内容が異なるファイルが存在する（重複異リソース） 
                                        FileFolderStatus.FStatus = FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer;
                                        // The stored object is updated in place. Example: A.xml
                                        // added from medium 1, then medium 2 with other bytes sets
                                        // the status and adds 2; medium 3 with bytes equal to
                                        // medium 1 adds nothing, because FileByte is never
                                        // replaced and comparison is always against the first
                                        // copy.
                                        FileFolderStatus.FMediaNums.Add(mediaNum);
                                    }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The input values are logged after the exception so the failing file and medium
                // can be found in the log.
                logger.Error("ファイルフォルダーの存在チェックでエラーが発生しました。", ex);
                logger.Error("ファイル又はフォルダのフルパス：" + fullPathName);
                logger.Error("メディア番号：" + mediaNum);
                logger.Error("ファイル、フォルダの識別フラグ：" + bFolder);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            logger.Info("END");
        }
        #endregion

        #region ファイルフォルダの初回のメディア番号を取得する
        /// <summary>
        /// ファイルフォルダの初回のメディア番号を取得する
        /// </summary>
        /// <param name="strFileFolderName">指定ファイル名</param>
        /// <returns>初回のメディア番号</returns>
        public static int GetFirstMediaNum(string strFileFolderName)
        {
            // Only reads the dictionary filled by Add.
            logger.Info("START");

            try
            {
                // ファイルの初回登録メディア番号
                FileFolderStatusProperty FileFolderStatus = new FileFolderStatusProperty();
                // Returned unchanged when the name is empty or was never added, so 0 means no
                // registration.
                int mediaNum = 0;

                //ファイル名指定がないとき0を返す
                if (string.IsNullOrEmpty(strFileFolderName) != true)
                {
                    // The caller must pass the bare file name, since Add keys entries by name
                    // only; the same upper-casing makes the lookup ignore case.
                    if (FFileList.TryGetValue(strFileFolderName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), out FileFolderStatus))
                    {
                        // FMediaNum is set only when the entry is created, so this is the medium
                        // first passed to Add; for A.xml added from media 2 and then 5, it returns
                        // 2.
                        mediaNum = FileFolderStatus.FMediaNum;
                    }
                }

                logger.Info("END");
                return mediaNum;
            }
            catch (System.Exception ex)
            {
                logger.Error("メディア番号の取得処理でエラーが発生しました。", ex);
                logger.Error("ファイルフォルダ名：" + strFileFolderName);
                throw;
            }
        }
        #endregion

        #region ファイル名の取得済みメディア番号を取得する
        /// <summary>
        /// ファイルフォルダの取得済みメディア番号を取得する
        /// </summary>
        /// <param name="strFileName">指定ファイル名</param>
        /// <returns>取得済みメディア番号</returns>
        public static ArrayList GetErrorMediaNums(string strFileName)
        {
            // Returns an empty list for an empty name, a list holding 1 for an unknown name, and
            // otherwise the stored list.
            logger.Info("START");

            try
            {
                // ファイルの取得済みメディア番号
                FileFolderStatusProperty FileFolderStatus = new FileFolderStatusProperty();
                // Stays empty when no name is given.
                ArrayList mediaNums = new ArrayList();

                //ファイル名指定がないとき空を返す
                if (string.IsNullOrEmpty(strFileName) != true)
                {
                    //ステータス情報取得
                    FFileList.TryGetValue(strFileName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), out FileFolderStatus);
                    // TryGetValue sets the out variable to null when the key is missing, which
                    // this check relies on.
                    if (FileFolderStatus == null)
                    {
                        // ファイル無の場合、初回を返す
                        mediaNums = new ArrayList { 1 };
                    }
                    else
                    {
                        // This is the same ArrayList object held in the dictionary, so changes the
                        // caller makes to it also change the stored entry.
                        mediaNums = FileFolderStatus.FMediaNums;
                    }
                }

                logger.Info("END");
                return mediaNums;
            }
            catch (System.Exception ex)
            {
                logger.Error("ファイルステータスを取得する処理でエラーが発生しました。", ex);
                logger.Error("ファイル名：" + strFileName);
                throw;
            }
        }
        #endregion

        #region ファイルフォルダの存在状態を返す
        /// <summary>
        /// ファイルフォルダの存在状態を返す
        /// </summary>
        /// <param name="strFileFolderName">指定ファイル名</param>
        /// <returns>存在状態</returns>
        public static FileFolderStatusProperty.FileFolderExistsStatus GetFileStatus(String strFileFolderName)
        {
            // Reports the status that Add recorded for a name, or feNotExist when there is none.
            logger.Info("START");

            try
            {
                // 返り値
                FileFolderStatusProperty.FileFolderExistsStatus enumExistsStatus = FileFolderStatusProperty.FileFolderExistsStatus.feNotExist;
                // ファイルの存在状態
                FileFolderStatusProperty FileFolderStatus = new FileFolderStatusProperty();

                //ファイル名指定がないとき格納していないとして扱う
                if (string.IsNullOrEmpty(strFileFolderName) != true)
                {
                    // When the name is not registered, TryGetValue leaves FileFolderStatus null
                    // and the branch below returns feNotExist.
                    FFileList.TryGetValue(strFileFolderName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), out FileFolderStatus);

                    // A null or empty name skips the lookup and also yields feNotExist.
                    if (FileFolderStatus == null)
                    {
                        enumExistsStatus = FileFolderStatusProperty.FileFolderExistsStatus.feNotExist;
                    }
                    else
                    {
                        // Add changes FStatus only when a different medium brings the same file
                        // name with other content.
                        enumExistsStatus = FileFolderStatus.FStatus;
                    }
                }

                logger.Info("END");
                return enumExistsStatus;
            }
            catch (System.Exception ex)
            {
                logger.Error("ファイルの存在状態を返す処理でエラーが発生しました。", ex);
                logger.Error("ファイルフォルダ名：" + strFileFolderName);
                throw;
            }
        }
        #endregion

        #region 必須ファイル有無確認（他メディア、フォルダ内）

        /// <summary>
        /// For each required name in aryXmlFiles, counts the entries in hozonFilePropertyList with
        /// the same file name and the folder strFolderName, ignoring case; every match after the
        /// first emits message 3032 and no match emits message 3033. Nothing is checked when either
        /// list is null.
        /// </summary>
        public static void IsNeedFile(string[] aryXmlFiles, List<HozonFileProperty> hozonFilePropertyList,
            int intMedNo, string strFolderName, string strDispPath)
        {
            logger.Info("START");

            try
            {
                if (aryXmlFiles != null && hozonFilePropertyList != null)
                {
                    // A null entry in aryXmlFiles makes ToUpper throw, which reaches the catch
                    // block below.
                    for (var Index = 0; Index < aryXmlFiles.Length; Index++)
                    {
                        var boolHas = false;
                        // Reset for every required name, so duplicates are counted per name; three
                        // matches give two 3032 messages.
                        var fileCount = 0;
                        for (int intIndex = 0; intIndex < hozonFilePropertyList.Count; intIndex++)
                        {
                            // 必須ファイルに対象ファイルがあるかチェック
                            if (string.Compare(aryXmlFiles[Index].ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), hozonFilePropertyList[intIndex].FileName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false))) == 0 &&
                                //フォルダ名一致
                                   string.Compare(hozonFilePropertyList[intIndex].Folder.ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), strFolderName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false))) == 0)
                            {
                                // ファイル数＋１
                                fileCount += 1;
                                // ファイル名がフォルダ内重複している場合
                                if (fileCount > 1)
                                {
                                    // フォルダ名作成
                                    var dispFolderName = ComUtil.SetPathEcd14(1,
                                        strDispPath, "0");

                                    // 検索ガイダンス出力
                                    var dirName = Path.GetDirectoryName(aryXmlFiles[Index]).Replace("\\", "/");
                                    // The directory part of the required name, with backslashes
                                    // turned into slashes, gets a trailing slash so it can be
                                    // joined to strDispPath; for sub\a.xml the shown path becomes
                                    // strDispPath + "sub/".
                                    if (!string.IsNullOrEmpty(dirName) && !dirName.EndsWith("/"))
                                    {
                                        dirName += "/";
                                    }
                                    // The message ID is the prefix returned by
                                    // ComUtil.SetPathEcd14 with 3032 appended, and the bare file
                                    // name is passed as the message argument.
                                    ComUtil.ErrOutPut(intMedNo, strDispPath + dirName, dispFolderName + "3032",
                                        new string[] { Path.GetFileName(aryXmlFiles[Index]) });
                                }
                            }
                            // 必須ファイルに対象ファイルがあるかチェック
                            if (string.Compare(aryXmlFiles[Index].ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), hozonFilePropertyList[intIndex].FileName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false))) == 0 &&
                                //フォルダ名一致
                                   string.Compare(hozonFilePropertyList[intIndex].Folder.ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), strFolderName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false))) == 0)
                            {
                                // ある場合はtrue
                                boolHas = true;
                            }
                        }
                        // 必須ファイルにない、空白でないの場合
                        if (boolHas == false && !string.IsNullOrEmpty(aryXmlFiles[Index].Trim()))
                        {
                            // フォルダ名作成
                            var dispFolderName = ComUtil.SetPathEcd14(1,
                                strDispPath, "0");

                            // 検索ガイダンス出力
                            var dirName = Path.GetDirectoryName(aryXmlFiles[Index]).Replace("\\", "/");
                            if (!string.IsNullOrEmpty(dirName) && !dirName.EndsWith("/"))
                            {
                                dirName += "/";
                            }
                            // Blank or whitespace-only required names are skipped by the condition
                            // above, so they never produce 3033.
                            ComUtil.ErrOutPut(intMedNo, strDispPath + dirName, dispFolderName + "3033",
                                new string[] { Path.GetFileName(aryXmlFiles[Index]) });
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The catch block logs both lists in full, along with the medium, folder and
                // display path, before rethrowing.
                logger.Error("必須ファイル有無確認処理でエラーが発生しました。", ex);
                // 必須ファイル名取得
                StringBuilder needFiles = new StringBuilder();
                if (aryXmlFiles == null || !aryXmlFiles.Any())
                {
                    needFiles.Append("必須ファイル名=[null] ");
                }
                else
                {
                    foreach (var file in aryXmlFiles)
                    {
                        if (file != null)
                        {
                            // The label text contains a literal [i]; no position is filled in.
                            needFiles.Append("必須ファイル名[i]=[" + file + "], ");
                        }
                        else
                        {
                            needFiles.Append("必須ファイル名[i]=[null], ");
                        }
                    }
                }
                logger.Error(needFiles.ToString());

                // 格納フォルダ内のファイル名取得
                StringBuilder folderFiles = new StringBuilder();
                if (hozonFilePropertyList == null || !hozonFilePropertyList.Any())
                {
                    folderFiles.Append("フォルダ内ファイル名=[null] ");
                }
                else
                {
                    foreach (var file in hozonFilePropertyList)
                    {
                        if (file != null)
                        {
                            // Each folder entry is written through string concatenation, so what
                            // appears comes from HozonFileProperty's ToString.
                            folderFiles.Append("フォルダ内ファイル名[i]=[" + file + "], ");
                        }
                        else
                        {
                            folderFiles.Append("フォルダ内ファイル名[i]=[null], ");
                        }
                    }
                }
                logger.Error(folderFiles.ToString());
                logger.Error("XMLファイルのあるメディア番号：" + intMedNo);
                logger.Error("格納フォルダ名：" + strFolderName);
                logger.Error("出力用パス名：" + strDispPath);
                throw;
            }

            logger.Info("END");
        }
        #endregion

        #region 必須ファイル有無確認(SCOPEDTDあり、フォルダ内ファイル重複チェック)
        /// <summary>
        /// 必須ファイル有無確認（他メディア、フォルダ内）
        /// SCOPEDTDあり、フォルダ内ファイル重複が発生するケースに使用
        /// </summary>
        /// <param name="aryXmlFiles"></param>
        /// <param name="hozonFilePropertyList"></param>
        /// <param name="intMedNo"></param>
        /// <param name="strFolderName"></param>
        /// <param name="strDispPath"></param>
        public static void IsNeedFileNoScopeDtd(string[] aryXmlFiles, List<HozonFileProperty> hozonFilePropertyList,
            int intMedNo, string strFolderName, string strDispPath)
        {
            // Same checks as IsNeedFile, except that the duplicate message 3032 is left out for
            // required names ending in .dtd; the missing-file message 3033 still applies to them.
            logger.Info("START");

            try
            {
                if (aryXmlFiles != null && hozonFilePropertyList != null)
                {
                    for (var Index = 0; Index < aryXmlFiles.Length; Index++)
                    {
                        var boolHas = false;
                        // Counts matches for the current required name only; it is reset for the
                        // next one.
                        var fileCount = 0;
                        for (int intIndex = 0; intIndex < hozonFilePropertyList.Count; intIndex++)
                        {
                            // 必須ファイルに対象ファイルがあるかチェック
                            if (string.Compare(aryXmlFiles[Index].ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), hozonFilePropertyList[intIndex].FileName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false))) == 0 &&
                                //フォルダ名一致
                                   string.Compare(hozonFilePropertyList[intIndex].Folder.ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), strFolderName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false))) == 0)
                            {
                                // ファイル数＋１
                                fileCount += 1;
                                // ファイル名がフォルダ内重複している場合
                                // Scope.dtdはゾーンAによくわからない拡張子で2回記載されます。
                                //SN-62569　Scopeの必須DTDファイルが「Scope.dtd.dtd」で運用最適化対象外になっている
                                // DTDの場合は重複エラーを出力しない
                                if (fileCount > 1 && !".DTD".Equals(Path.GetExtension(Path.GetExtension(aryXmlFiles[Index])).ToUpper(new System.Globalization.CultureInfo("ja-JP", false))))
                                {
                                    // フォルダ名作成
                                    var dispFolderName = ComUtil.SetPathEcd14(1,
                                        strDispPath, "0");

                                    // 検索ガイダンス出力
                                    var dirName = Path.GetDirectoryName(aryXmlFiles[Index]).Replace("\\", "/");
                                    // Empty when the required name has no directory part, in which
                                    // case only strDispPath is shown.
                                    if (!string.IsNullOrEmpty(dirName) && !dirName.EndsWith("/"))
                                    {
                                        dirName += "/";
                                    }
                                    // Calling Path.GetExtension twice catches both forms: for
                                    // Scope.dtd.dtd it gives .dtd and then .dtd again, for
                                    // Scope.dtd it gives .dtd and then .dtd, and for a.xml it
                                    // gives .xml and then .xml, so only the last gets 3032.
                                    ComUtil.ErrOutPut(intMedNo, strDispPath + dirName, dispFolderName + "3032",
                                        new string[] { Path.GetFileName(aryXmlFiles[Index]) });
                                }
                            }
                            // 必須ファイルに対象ファイルがあるかチェック
                            if (string.Compare(aryXmlFiles[Index].ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), hozonFilePropertyList[intIndex].FileName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false))) == 0 &&
                                //フォルダ名一致
                                   string.Compare(hozonFilePropertyList[intIndex].Folder.ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), strFolderName.ToUpper(new System.Globalization.CultureInfo("ja-JP", false))) == 0)
                            {
                                // ある場合はtrue
                                boolHas = true;
                            }
                        }
                        // 必須ファイルにない、空白でないの場合
                        if (boolHas == false && !string.IsNullOrEmpty(aryXmlFiles[Index].Trim()))
                        {
                            // フォルダ名作成
                            var dispFolderName = ComUtil.SetPathEcd14(1,
                                strDispPath, "0");

                            // 検索ガイダンス出力
                            var dirName = Path.GetDirectoryName(aryXmlFiles[Index]).Replace("\\", "/");
                            if (!string.IsNullOrEmpty(dirName) && !dirName.EndsWith("/"))
                            {
                                dirName += "/";
                            }
                            // Reached only when no entry with this name exists in strFolderName;
                            // ComUtil.SetPathEcd14 supplies the message prefix here too.
                            ComUtil.ErrOutPut(intMedNo, strDispPath + dirName, dispFolderName + "3033",
                                new string[] { Path.GetFileName(aryXmlFiles[Index]) });
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The same diagnostic logging as in IsNeedFile, then the exception is rethrown.
                logger.Error("必須ファイル有無確認処理でエラーが発生しました。", ex);
                // 必須ファイル名取得
                StringBuilder needFiles = new StringBuilder();
                if (aryXmlFiles == null || !aryXmlFiles.Any())
                {
                    needFiles.Append("必須ファイル名=[null] ");
                }
                else
                {
                    foreach (var file in aryXmlFiles)
                    {
                        if (file != null)
                        {
                            needFiles.Append("必須ファイル名[i]=[" + file + "], ");
                        }
                        else
                        {
                            needFiles.Append("必須ファイル名[i]=[null], ");
                        }
                    }
                }
                logger.Error(needFiles.ToString());

                // 格納フォルダ内のファイル名取得
                StringBuilder folderFiles = new StringBuilder();
                if (hozonFilePropertyList == null || !hozonFilePropertyList.Any())
                {
                    folderFiles.Append("フォルダ内ファイル名=[null] ");
                }
                else
                {
                    foreach (var file in hozonFilePropertyList)
                    {
                        if (file != null)
                        {
                            folderFiles.Append("フォルダ内ファイル名[i]=[" + file + "], ");
                        }
                        else
                        {
                            folderFiles.Append("フォルダ内ファイル名[i]=[null], ");
                        }
                    }
                }
                logger.Error(folderFiles.ToString());
                logger.Error("XMLファイルのあるメディア番号：" + intMedNo);
                logger.Error("格納フォルダ名：" + strFolderName);
                logger.Error("出力用パス名：" + strDispPath);
                throw;
            }

            logger.Info("END");
        }

        #endregion

        #region 必須ファイル有無確認(XSL用)
        /// <summary>
        /// 必須ファイル有無確認(XSL用)
        /// XSLは正規表現で記載されているため、検索されないようにする
        /// </summary>
        /// <param name="strFolderFile"></param>
        /// <param name="aryXmlFiles"></param>
        /// <param name="strDispPath"></param>
        /// <param name="intMedNo"></param>
        public static void IsNotNeedFile(string strFolderFile, string[] aryXmlFiles,
            string strDispPath, int intMedNo)
        {
            // Checks a single file found on a medium: it passes if it is an XSL file or if it
            // appears in aryXmlFiles, and otherwise message 3034 is emitted.
            logger.Info("START");

            try
            {
                // 拡張子が.xslの場合
                if (".XSL".Equals(Path.GetExtension(strFolderFile).ToUpper(new System.Globalization.CultureInfo("ja-JP", false))))
                {
                    // XSL files are skipped because the XML lists them as patterns, so a name
                    // match would fail; returning here skips the END log line.
                    return;
                }
                // With a null aryXmlFiles, every non-XSL file gets message 3034.
                if (aryXmlFiles != null)
                {
                    for (var Index = 0; Index < aryXmlFiles.Length; Index++)
                    {
                        // XML解析ファイル一覧にファイルがある場合
                        if (string.Compare(aryXmlFiles[Index].ToUpper(new System.Globalization.CultureInfo("ja-JP", false)), strFolderFile.ToUpper(new System.Globalization.CultureInfo("ja-JP", false))) == 0)
                        {
                            // The whole path string is compared, ignoring case, so the same name
                            // in another directory does not count as listed.
                            return;
                        }
                    }
                }

                // フォルダ名作成
                var dispFolderName = ComUtil.SetPathEcd14(1,
                    strDispPath, "0");

                // 検索ガイダンス出力
                var dirName = Path.GetDirectoryName(strFolderFile).Replace("\\", "/");
                // Adds a trailing slash so the directory can be joined to strDispPath in the shown
                // path.
                if (!string.IsNullOrEmpty(dirName) && !dirName.EndsWith("/"))
                {
                    dirName += "/";
                }
                // Only the bare file name is passed as the message argument; the directory goes
                // into the display path.
                ComUtil.ErrOutPut(intMedNo, strDispPath + dirName,
                    dispFolderName + "3034",
                    new string[] { Path.GetFileName(strFolderFile) });
            }
            catch (System.Exception ex)
            {
                // Besides the file under check, logs every listed name, the display path and the
                // medium before rethrowing.
                logger.Error("必須ファイル有無確認処理でエラーが発生しました。", ex);
                logger.Error("メディア内ファイル名：" + strFolderFile);

                // 規定ファイル名取得
                StringBuilder xmlFiles = new StringBuilder();
                if (aryXmlFiles == null || !aryXmlFiles.Any())
                {
                    xmlFiles.Append("規定ファイル名=[null] ");
                }
                else
                {
                    foreach (var file in aryXmlFiles)
                    {
                        if (file != null)
                        {
                            xmlFiles.Append("規定ファイル名[i]=[" + file + "], ");
                        }
                        else
                        {
                            xmlFiles.Append("規定ファイル名[i]=[null], ");
                        }
                    }
                }
                logger.Error(xmlFiles.ToString());
                logger.Error("出力用パス名：" + strDispPath);
                logger.Error("フォルダのあるメディア番号：" + intMedNo);
                throw;
            }

            logger.Info("END");
        }

        #endregion

        #region "クリア処理"

        /// <summary>
        /// クリア処理
        /// </summary>
        public static void Clear()
        {
            // Must be called before a new set of media is registered, or earlier names would be
            // taken as seen on another medium.
            logger.Info("START");

            try
            {
                // A new dictionary replaces the old one instead of clearing it, so an ArrayList
                // already returned by GetErrorMediaNums still belongs to the old entries and is
                // not emptied.
                FFileList = new System.Collections.Generic.Dictionary<string, FileFolderStatusProperty>();
            }
            catch (System.Exception ex)
            {
                // Logged and rethrown like the other methods.
                logger.Error("クリア処理でエラーが発生しました。", ex);
                throw;
            }
            logger.Info("END");
        }
        #endregion
    }
}
