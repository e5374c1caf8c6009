/*
 * Turns paths from a delivered product into two-letter ECD type codes and builds full error codes
 * from them. It also records error and warning entries for the product check and writes them out
 * as ERR.XML. The check methods (CheckDirUpdate, IsFile, IsFolder) report problems through
 * OutPutErrXmlProperty or ErrOutPut. Those compose a code such as "SM0-3049", look up its message
 * in BaseProperty.ErrorMessageDic and hand the result to OutPut. OutPut applies the individual
 * override rules in BaseProperty.ckDefProperty and appends to the shared lists in
 * BaseProperty.errorXmlProperty. CreateErrXml reads those lists only when it is called, so it has
 * to run after all checks have reported. OutPut can throw CheckStopException. Every layer logs it
 * and rethrows it, which stops the check run.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Check;
using Nouhin.Src.Prop.Key;
using Nouhin.Src.Common.CustomException;
using System.Linq;

namespace Nouhin.Src.Common.Util
{
    /// <summary>
    /// 共通関数クラス
    /// </summary>
    public static class ComUtil
    {
        /// <summary>ECDファイルとファイル名リスト</summary>
        private static readonly Dictionary<string, string> ecdFileMap = new Dictionary<string, string>()
        {
            { "TR", "Touroku.xml" },
            { "ID", "Index_d.xml" },
            { "RP", "Report.xml" },
            { "DR", "Drawing.xml" },
            { "SV", "Survey.xml" },
            { "SM", "SURV_KTN.XML" },
            { "SS", "SURV_SJN.XML" },
            { "SC", "SURV_CHI.XML" },
            { "SR", "SURV_RSN.XML" },
            { "SK", "SURV_KSN.XML" },
            { "SY", "SURV_YCH.XML" },
            { "BR", "Boring.xml" },
            { "BC", "Corepic.xml" },
            { "BG1", "Grndtst.xml" },
            { "BG2", "STLIST.XML" },
            { "BO", "Othrfls.xml" },
            { "BK", "BEDnnnn.XML" }
        };

        /// <summary>ECDフォルダとフォルダ名リスト</summary>
        private static readonly Dictionary<string, string> ecdFolderMap = new Dictionary<string, string>()
        {
            { "TR", "JH" },
            { "ID", "" },
            { "RP", "REPORT" },
            { "DR", "DRAWING" },
            { "SV", "SURVEY" },
            { "SM", "SURVEY\\KITEN" },
            { "SS", "SURVEY\\SUIJUN" },
            { "SC", "SURVEY\\CHIKEI" },
            { "SR1", "SURVEY\\ROSEN" },
            { "SR2", "SURVEY\\ROSEN\\DATA" },
            { "SK", "SURVEY\\KASEN" },
            { "SY", "SURVEY\\YOUCHI" },
            { "BR", "BORING" },
            { "BC", "BORING\\PIC" },
            { "BG", "BORING\\TEST" },
            { "BO", "BORING\\OTHRS" }
        };

        /// <summary>
        /// Judgment levels as OutPut treats them: 0 records nothing, 1 records a warning, 2 records
        /// an error, and 3 records an error and then stops checking with CheckStopException.
        /// </summary>
        private const int KIND_LEVEL_0 = 0;
        private const int KIND_LEVEL_1 = 1;
        private const int KIND_LEVEL_2 = 2;
        private const int KIND_LEVEL_3 = 3;

        /// <summary>
        /// 14桁目のEcd取得
        /// </summary>
        public static string SetPathEcd14(int kind, string path, string ecd3)
        {
            // Builds the prefix of an error code. With kind 1 the path is classified as a folder,
            // with kind 2 as a file path, and ecd3 is appended after the type. For example, kind 1
            // with "SURVEY/KITEN/" and "0" gives "SM" + "0" + "-" = "SM0-". Any other kind skips
            // both the type and ecd3 and returns just "-".
            logger.Info("START");

            try
            {
                string ecd = "";
                if (kind == 1)
                {
                    ecd = GetEcdTypeFromFolder(path) + ecd3;
                }
                else if (kind == 2)
                {
                    ecd = GetEcdTypeFromFilePath(path) + ecd3;
                }

                // The hyphen is always appended so that callers can concatenate a four-digit
                // detail code directly, as in "SM0-" + "3049".
                ecd += "-";

                logger.Info("END");
                return ecd;
            }
            catch (Exception ex)
            {
                // The arguments are logged before rethrowing so that the failing classification
                // can be reproduced from the log.
                logger.Error("Ecd取得でエラーが発生しました。", ex);
                logger.Error("検索対象の種類　1：フォルダ名、2：ファイルパス：" + kind.ToString());
                logger.Error("フォルダ名orファイルパス：" + path);
                logger.Error("ECDの3桁目：" + ecd3);
                throw;
            }
        }

        /// <summary>
        /// 出力フォルダ名からECD取得
        /// </summary>
        public static string GetEcdTypeFromFolder(string argFolderPath)
        {
            // Returns "XX" when the path is null or no ECD folder matches. Otherwise it returns
            // the first two characters of the matching ecdFolderMap key, so "SR1" and "SR2" both
            // become "SR".
            logger.Info("START");

            try
            {
                string ecdType = "XX";
                string sTrim = "";

                //チェック
                if (argFolderPath == null)
                {
                    logger.Info("END");
                    return ecdType;
                }
                else if (argFolderPath.EndsWith("\\") || argFolderPath.EndsWith("/"))
                {
                    sTrim = argFolderPath.Substring(0, argFolderPath.Length - 1);
                }
                else
                {
                    sTrim = argFolderPath;
                }
                // Forward slashes are normalised to backslashes because the map values use
                // backslash separators.
                sTrim = sTrim.Replace("/", "\\");

                // フォルダがECDフォルダにあるか、一致しているかを確認する
                foreach (KeyValuePair<string, string> pair in ecdFolderMap)
                {
                    string sValue = pair.Value;
                    // The comparison ignores case under the current culture. The values in the map
                    // are distinct, so at most one entry can match exactly. An empty path matches
                    // the empty value of "ID" and returns "ID".
                    if (String.Compare(sTrim, sValue, true, CultureInfo.CurrentCulture) == 0)
                    {
                        ecdType = pair.Key.Substring(0, 2);
                        logger.Info("END");
                        return ecdType;
                    }
                }

                // ECDフォルダに見つからない場合、親フォルダかどうか確認する（最長一致する）
                int iLength = 0;
                foreach (KeyValuePair<string, string> pair in ecdFolderMap)
                {
                    string sValue = pair.Value;
                    int iValue = sValue.Length;
                    // The prefix is tested only when it fits inside the path and is longer than
                    // the best match so far. For "SURVEY\\KITEN\\SUB", "SURVEY" (6 characters)
                    // matches first and is then replaced by "SURVEY\\KITEN" (12 characters),
                    // giving "SM".
                    if (iValue > iLength && sTrim.Length >= iValue)
                    {
                        // Only the start of the string is compared, and by characters rather than
                        // by path segments. A path that begins with a drive or root therefore
                        // yields "XX".
                        if (String.Compare(sTrim.Substring(0, iValue), sValue, true, CultureInfo.CurrentCulture) == 0)
                        {
                            ecdType = pair.Key.Substring(0, 2);
                            iLength = iValue;
                        }
                    }
                }

                logger.Info("END");
                return ecdType;
            }
            catch (Exception ex)
            {
                logger.Error("Ecdタイプ取得（フォルダ）でエラーが発生しました。", ex);
                logger.Error("フォルダ名：" + argFolderPath);
                throw;
            }
        }

        /// <summary>
        /// 出力ファイル名からECD取得
        /// </summary>
        public static string GetEcdTypeFromFilePath(string argFilePath)
        {
            // Classifies by file name alone, because Path.GetFileName drops any directory part. A
            // null path gives a null name, which matches nothing and returns "XX".
            logger.Info("START");
            try
            {
                string fileName = Path.GetFileName(argFilePath);
                string ecdType = "XX";

                // 出力ファイル名とECD出力ファイルマップを比較し、合致したEcdを取得する。
                foreach (KeyValuePair<string, string> pair in ecdFileMap)
                {
                    // The "BEDnnnn.XML" entry stands for a family of names, so it is matched by
                    // pattern instead of by the literal value.
                    if ("BEDnnnn.XML".Equals(pair.Value))
                    {
                        // The prefix "BED" and the suffix ".XML" are compared case-sensitively.
                        // "BED0001.XML" returns "BK", but "bed0001.xml" falls through to "XX".
                        // Requiring more than four characters keeps both substrings in range.
                        if (!string.IsNullOrEmpty(fileName) &&
                            fileName.Length > 4 &&
                            "BED".Equals(fileName.Substring(0, 3)) &&
                            ".XML".Equals(fileName.Substring(fileName.Length - 4, 4)))
                        {
                            ecdType = pair.Key.Substring(0, 2);
                            logger.Info("END");
                            return ecdType;
                        }
                    }
                    else
                    {
                        // Every other entry is compared with case ignored, so "report.xml" returns
                        // "RP". "BG1" and "BG2" both return "BG" because only two characters are
                        // kept.
                        if (String.Compare(fileName, pair.Value, true, CultureInfo.CurrentCulture) == 0)
                        {
                            ecdType = pair.Key.Substring(0, 2);
                            logger.Info("END");
                            return ecdType;
                        }
                    }
                }

                logger.Info("END");
                return ecdType;
            }
            catch (Exception ex)
            {
                logger.Error("Ecdタイプ取得（ファイルパス）でエラーが発生しました。", ex);
                logger.Error("ファイルパス：" + argFilePath);
                throw;
            }
        }

        /// <summary>
        /// ErrエラーOUTPUT
        /// </summary>
        public static void ErrOutPut(int medNo, string path, string ecd, params string[] arrayParam)
        {
            // Records one check result from a full error code. The error code's registered level
            // decides whether the result is an error, a warning or nothing. When arrayParam is
            // null the call only logs and returns, so nothing is recorded.
            logger.Info("START");
            try
            {
                if (arrayParam == null)
                {
                    logger.Error("引数（arrayParam）がnullのため、処理が行えませんでした。");
                    return;
                }

                // Dictionaryからgetしたデータ
                CheckResultMessageProperty property = new CheckResultMessageProperty();

                // The dictionary key is the full composed code, for example "ID0-3049". If the
                // code is not registered, a placeholder with level 2 is used instead, so the
                // result is still recorded as an error with a generic message.
                if (!BaseProperty.ErrorMessageDic.TryGetValue(ecd, out property))
                {
                    property = new CheckResultMessageProperty();

                    property.Id = ecd;
                    property.Level = KIND_LEVEL_2.ToString();
                    property.Shurui = "　";
                    property.Message = "未登録のエラーコードです。";
                    property.Gaidansu = "管理者に問い合わせてください。";
                }

                int count = 1;
                string message = property.Message;
                // Placeholders are numbered from 1 in argument order. A message "[$$1] is missing"
                // with arrayParam {"a.xml"} becomes "[a.xml] is missing". Placeholders with no
                // matching argument stay in the text.
                foreach (string s in arrayParam)
                {
                    message = message.Replace("$$" + count.ToString(), s);
                    count++;
                }

                // The registered level is text and is parsed here. A non-numeric level makes
                // int.Parse throw, and the catch below logs and rethrows it.
                OutPut(medNo, path, property.Shurui, message, property.Id, property.Gaidansu, int.Parse(property.Level));
            }
            catch (Exception ex)
            {
                logger.Error("OutPut関数呼び出し処理でエラーが発生しました。", ex);
                logger.Error("メディア番号：" + medNo.ToString());
                logger.Error("場所：" + path);
                logger.Error("ECD（エラーコード）：" + ecd);
                if (arrayParam != null)
                {
                    foreach (string work in arrayParam)
                    {
                        logger.Error("パラメータ：" + work);
                    }
                }
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// ErrエラーOUTPUT（判定レベル指定）
        /// </summary>
        public static void ErrOutPut(int medNo, string path, string ecd, string[] arrayParam, int hanteiLV)
        {
            // Works like the other overload, but the caller's hanteiLV replaces the level
            // registered for the code. OutPut can still override that level through its individual
            // error rules.
            logger.Info("START");
            try
            {
                if (arrayParam == null)
                {
                    logger.Error("引数（arrayParam）がnullのため、処理が行えませんでした。");
                    return;
                }

                // Dictionaryからgetしたデータ
                CheckResultMessageProperty property = new CheckResultMessageProperty();

                if (!BaseProperty.ErrorMessageDic.TryGetValue(ecd, out property))
                {
                    property = new CheckResultMessageProperty();

                    property.Id = ecd;
                    property.Level = KIND_LEVEL_2.ToString();
                    property.Shurui = "　";
                    property.Message = "未登録のエラーコードです。";
                    property.Gaidansu = "管理者に問い合わせてください。";
                }

                int count = 1;
                string message = property.Message;
                foreach (string s in arrayParam)
                {
                    message = message.Replace("$$" + count.ToString(), s);
                    count++;
                }

                // Shurui, message and guidance come from the dictionary or the placeholder. Only
                // the level comes from the caller.
                OutPut(medNo, path, property.Shurui, message, property.Id, property.Gaidansu, hanteiLV);
            }
            catch (Exception ex)
            {
                logger.Error("OutPut関数呼び出し(判定フラグ有り)処理でエラーが発生しました。", ex);
                logger.Error("メディア番号：" + medNo.ToString());
                logger.Error("場所：" + path);
                logger.Error("ECD（エラーコード）：" + ecd);
                if (arrayParam != null)
                {
                    foreach (string work in arrayParam)
                    {
                        logger.Error("パラメータ：" + work);
                    }
                }
                logger.Error("判定レベル：" + hanteiLV.ToString());
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// 異常・警告メッセージ出力
        /// ※検査エラー一覧データインプットの後、納品情報取得のみ判定フラグ指定なしに使用
        /// </summary>
        public static void OutPut(int medNo, string path, string kind, string msg, string ecd, string guidance, int hanteiFlg = KIND_LEVEL_2)
        {
            // Turns one message into an entry in the shared error or warning list. A null path
            // records nothing, but an empty path is still recorded. By default the level is 2, the
            // error level.
            logger.Info("START");
            try
            {
                // チェックパス画面が空の場合は出力しない
                if (path == null)
                {
                    logger.Info("END");
                    return;
                }

                int iHanteiLv = hanteiFlg;
                string sKeyShubetsu = "";
                string sKeyKeyword = "";
                string sKeyChecks = "";

                // Individual rules can override the level. The first rule whose type, keyword and
                // output are all non-empty and whose keyword matches decides the level, and the
                // remaining rules are not examined.
                if (BaseProperty.ckDefProperty.KobetsuErrorPropertyList != null && BaseProperty.ckDefProperty.KobetsuErrorPropertyList.Count > 0)
                {
                    foreach (KobetsuErrorProperty prop in BaseProperty.ckDefProperty.KobetsuErrorPropertyList)
                    {
                        sKeyShubetsu = prop.Type;
                        sKeyKeyword = prop.Keyword;
                        sKeyChecks = prop.Output.Trim();

                        if (!string.IsNullOrEmpty(sKeyShubetsu) &&
                            !string.IsNullOrEmpty(sKeyKeyword) &&
                            !string.IsNullOrEmpty(sKeyChecks))
                        {
                            // Rules typed Constant.ShubetsuErrorCode look for the keyword inside
                            // the error code. All other rules look in the message first and then
                            // in the kind text.
                            if (Constant.ShubetsuErrorCode.Equals(sKeyShubetsu))
                            {
                                if (ecd.IndexOf(sKeyKeyword) != -1)
                                {
                                    // If the rule output is not a number, TryParse sets the level
                                    // to 0, and the entry is then suppressed.
                                    int.TryParse(sKeyChecks, out iHanteiLv);
                                    break;
                                }
                            }
                            else
                            {
                                if (msg.IndexOf(sKeyKeyword) != -1)
                                {
                                    int.TryParse(sKeyChecks, out iHanteiLv);
                                    break;
                                }
                                else if (kind.IndexOf(sKeyKeyword) != -1)
                                {
                                    int.TryParse(sKeyChecks, out iHanteiLv);
                                    break;
                                }
                            }
                        }
                    }
                }
                // Backslashes are turned into forward slashes so that the location column in
                // ERR.XML uses one separator.
                path = path.Replace("\\", "/");
                // Level 0 returns before the abort check below, so a suppressed message can never
                // stop the run.
                if (iHanteiLv == KIND_LEVEL_0)
                {
                    logger.Info("END_判定レベル0");
                    return;
                }
                else if (iHanteiLv == KIND_LEVEL_2 || iHanteiLv == KIND_LEVEL_3)
                {
                    ErrorInfoProperty errorInfoProperty = new ErrorInfoProperty();
                    errorInfoProperty.Media = medNo.ToString();

                    // An empty location is replaced by Constant.BashoRoot, because the path is
                    // empty and adds nothing to it.
                    if (string.IsNullOrEmpty(path) == true)
                    {
                        path = Constant.BashoRoot + path;
                    }
                    errorInfoProperty.Basho = path;
                    errorInfoProperty.HanteiLevel = Constant.HanteiLevelIzyo;
                    errorInfoProperty.ErrorCode = ecd;
                    errorInfoProperty.Shurui = kind;
                    errorInfoProperty.Naiyo = msg;
                    errorInfoProperty.NaiyoHelp = guidance;
                    errorInfoProperty.Shosai = msg;
                    errorInfoProperty.ShosaiHelp = guidance;
                    // Levels 2 and 3 go to ErrorInfoList, which also feeds the abort count below.
                    // The message and guidance are stored in both the content and detail fields.
                    BaseProperty.errorXmlProperty.ErrorInfoList.Add(errorInfoProperty);
                }
                else if (iHanteiLv == KIND_LEVEL_1)
                {
                    ErrorInfoProperty errorInfoProperty = new ErrorInfoProperty();
                    errorInfoProperty.Media = medNo.ToString();
                    if (string.IsNullOrEmpty(path) == true)
                    {
                        path = Constant.BashoRoot + path;
                    }
                    errorInfoProperty.Basho = path;
                    errorInfoProperty.HanteiLevel = Constant.HanteiLevelKekoku;
                    errorInfoProperty.ErrorCode = ecd;
                    errorInfoProperty.Shurui = kind;
                    errorInfoProperty.Naiyo = msg;
                    errorInfoProperty.NaiyoHelp = guidance;
                    errorInfoProperty.Shosai = msg;
                    errorInfoProperty.ShosaiHelp = guidance;
                    // Level 1 entries go to the warning list, which does not count toward the
                    // abort limit.
                    BaseProperty.errorXmlProperty.WarrningInfoList.Add(errorInfoProperty);
                }

                // Checking stops at level 3, or once the error list reaches AbortCount. For
                // example, with AbortCount "100", the 100th error makes Count 100 ≥ 100. A closing
                // entry is then added, making 101, and CheckStopException is thrown. Levels
                // outside 0–3 record nothing but still reach this test.
                if ((iHanteiLv == KIND_LEVEL_3) || (BaseProperty.errorXmlProperty.ErrorInfoList.Count >= int.Parse(BaseProperty.wizardProperty.AbortCount)))
                {
                    ErrorInfoProperty errorInfoProperty = new ErrorInfoProperty();
                    errorInfoProperty.Media = medNo.ToString();
                    errorInfoProperty.Basho = "　";
                    errorInfoProperty.HanteiLevel = Constant.HanteiLevelIzyo;
                    // The closing entry carries Constant.ErrorCode3205 when the stop comes from
                    // level 3, and Constant.ErrorCode3115 when it comes from the error count.
                    if (iHanteiLv == KIND_LEVEL_3)
                    {
                        errorInfoProperty.ErrorCode = Constant.ErrorCode3205;
                    }
                    else
                    {
                        errorInfoProperty.ErrorCode = Constant.ErrorCode3115;
                    }
                    CheckResultMessageProperty property = new CheckResultMessageProperty();
                    // The closing entry takes its kind, message and guidance from the dictionary
                    // entry for that stop code.
                    BaseProperty.ErrorMessageDic.TryGetValue(errorInfoProperty.ErrorCode, out property);
                    errorInfoProperty.Shurui = property.Shurui;
                    errorInfoProperty.Naiyo = property.Message;
                    errorInfoProperty.NaiyoHelp = property.Gaidansu;
                    errorInfoProperty.Shosai = property.Message;
                    errorInfoProperty.ShosaiHelp = property.Gaidansu;
                    BaseProperty.errorXmlProperty.ErrorInfoList.Add(errorInfoProperty);

                    // This exception passes through the catch below and through each caller's
                    // catch. Each catch logs it and rethrows it, so it reaches whoever started the
                    // check.
                    throw new CheckStopException("成果品チェックで判定レベル3（異常出力後終了）またはエラー件数が超過が発生しました。");
                }
            }
            catch (Exception ex)
            {
                logger.Error("異常・警告メッセージのチェック結果ファイル出力でエラーが発生しました。", ex);
                logger.Error("メディア：" + medNo.ToString());
                logger.Error("場所：" + path);
                logger.Error("種別：" + kind);
                logger.Error("内容：" + msg);
                logger.Error("ECD（エラーコード）：" + ecd);
                logger.Error("ガイダンス説明文：" + guidance);
                logger.Error("判定レベル：" + hanteiFlg.ToString());
                throw;
            }
            logger.Info("END");
        }


        /// <summary>
        /// ERR.XML
        /// </summary>
        /// <param name="argOutputXmlPath">ERR.XML出力パス</param>
        public static void CreateErrXml(string argOutputXmlPath)
        {
            // Writes the collected results to argOutputXmlPath. The header is filled from
            // BaseProperty.templateProperty, then the error and warning sections are added from
            // the shared lists in the order OutPut appended them.
            logger.Info("START");
            try
            {
                // The declaration names Shift_JIS and links the stylesheet err.xsl for display.
                // The element tree below is the fixed header that the result sections are attached
                // to.
                XDocument doc = new XDocument(
                    new XDeclaration("1.0", "Shift_JIS", "true"),
                    new XProcessingInstruction(
                        "xml-stylesheet",
                        "type=\"text/xsl\" href=\"err.xsl\" "),
                    new XElement("statement",
                        new XElement("納品書",
                            new XElement("土木工事",
                                new XElement("有効期間",
                                    new XElement("開始", BaseProperty.templateProperty.Start),
                                    new XElement("終了", BaseProperty.templateProperty.End)),
                                new XElement("契約番号", BaseProperty.templateProperty.KeiyakuNo),
                                new XElement("契約日", BaseProperty.templateProperty.KeiyakuDate),
                                new XElement("発注者",
                                    new XElement("発注者名称", BaseProperty.templateProperty.HachushaName),
                                    new XElement("発注者コード", BaseProperty.templateProperty.HachushaCode)),
                                new XElement("受注者",
                                    new XElement("受注者名称", BaseProperty.templateProperty.JuchushaName),
                                    new XElement("受注者コード", BaseProperty.templateProperty.JuchushaCode)),
                                new XElement("業務情報",
                                    new XElement("業務種別", BaseProperty.templateProperty.GyomuShubetsu),
                                    new XElement("業務件名", BaseProperty.templateProperty.GyomuKenmei),
                                    new XElement("TECRIS", BaseProperty.templateProperty.Tecris),
                                    new XElement("履行期間",
                                        new XElement("着手", BaseProperty.templateProperty.Chakushu),
                                        new XElement("完了", BaseProperty.templateProperty.Kanryo))),
                                new XElement("納品情報",
                                    new XElement("成果品タイプ", BaseProperty.templateProperty.SeikahinTypeName),
                                    new XElement("報告書サイズ",
                                        new XAttribute("エラー属性", "警告"),
                                        BaseProperty.templateProperty.HokokushoSizeErrWarrning),
                                    new XElement("報告書サイズ",
                                        new XAttribute("エラー属性", "異常"),
                                        BaseProperty.templateProperty.HokokushoSizeErrError),
                                    new XElement("媒体",
                                        new XElement("種別", BaseProperty.templateProperty.Shubetsu),
                                        new XElement("規格", BaseProperty.templateProperty.Kikaku),
                                        new XElement("単位", BaseProperty.templateProperty.Tani),
                                        new XElement("数量", BaseProperty.templateProperty.Suryo),
                                        new XElement("作成", BaseProperty.templateProperty.Sakusei),
                                        new XElement("備考", BaseProperty.templateProperty.Biko)),
                                    new XElement("納品物",
                                        new XAttribute("path", "JHJHREF"),
                                        BaseProperty.templateProperty.NohinJhjhRef),
                                    new XElement("納品物",
                                        new XAttribute("path", "REPORT"),
                                        BaseProperty.templateProperty.NohinReport),
                                    new XElement("納品物",
                                        new XAttribute("path", "DRAWING"),
                                        BaseProperty.templateProperty.NohinDrawing),
                                    new XElement("納品物",
                                        new XAttribute("path", "BORING"),
                                        BaseProperty.templateProperty.NohinBoring),
                                    new XElement("納品物",
                                        new XAttribute("path", "SURVEY"),
                                        BaseProperty.templateProperty.NohinSurvey))))));

                // An empty list writes neither its count element nor any entries, so the section
                // is left out entirely.
                if (BaseProperty.errorXmlProperty.ErrorInfoList.Count > 0)
                {
                    int count = 1;
                    XElement element = new XElement("確認事項_異常内容項目数", BaseProperty.errorXmlProperty.ErrorInfoList.Count);
                    // The lookup chain relies on the element names built above. Renaming any of
                    // them there makes this Element call return null.
                    doc.Element("statement").Element("納品書").Element("土木工事").Add(element);

                    foreach (ErrorInfoProperty prop in BaseProperty.errorXmlProperty.ErrorInfoList)
                    {
                        // Entries are numbered from 1 within each section. The counter restarts
                        // for the warning section.
                        element =
                        new XElement("確認事項_異常内容",
                            new XElement("No", count++),
                            new XElement("メディア", prop.Media),
                            new XElement("場所", prop.Basho),
                            new XElement("判定レベル", prop.HanteiLevel),
                            new XElement("エラーコード", prop.ErrorCode),
                            new XElement("種類", prop.Shurui),
                            new XElement("内容", prop.Naiyo),
                            new XElement("内容Help", prop.NaiyoHelp),
                            new XElement("詳細", prop.Shosai),
                            new XElement("詳細Help", prop.ShosaiHelp)
                        );
                        doc.Element("statement").Element("納品書").Element("土木工事").Add(element);
                    }
                }

                // The warning section follows all error entries under the same 土木工事 element and
                // has the same layout.
                if (BaseProperty.errorXmlProperty.WarrningInfoList.Count > 0)
                {
                    int count = 1;
                    XElement element = new XElement("確認事項_警告内容項目数", BaseProperty.errorXmlProperty.WarrningInfoList.Count);
                    doc.Element("statement").Element("納品書").Element("土木工事").Add(element);

                    foreach (ErrorInfoProperty prop in BaseProperty.errorXmlProperty.WarrningInfoList)
                    {
                        element =
                        new XElement("確認事項_警告内容",
                            new XElement("No", count++),
                            new XElement("メディア", prop.Media),
                            new XElement("場所", prop.Basho),
                            new XElement("判定レベル", prop.HanteiLevel),
                            new XElement("エラーコード", prop.ErrorCode),
                            new XElement("種類", prop.Shurui),
                            new XElement("内容", prop.Naiyo),
                            new XElement("内容Help", prop.NaiyoHelp),
                            new XElement("詳細", prop.Shosai),
                            new XElement("詳細Help", prop.ShosaiHelp)
                        );
                        doc.Element("statement").Element("納品書").Element("土木工事").Add(element);
                    }
                }

                // Save writes the whole document to the given path.
                doc.Save(argOutputXmlPath);
            }
            catch (Exception ex)
            {
                logger.Error("ERR.XML書き込み処理でエラーが発生しました。", ex);
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// 成果品チェックエラー出力
        /// </summary>
        public static void OutPutErrXmlProperty(int argSearchKind, string argFile, string argEcd3,
             int argMediaNo, string argEcdCode, string[] argArrayParam)
        {
            // Composes the full code from a path classification and a detail code, then records it
            // at the level registered for that code. For example, search kind 1, an empty file,
            // "0" and "3049" give "ID" + "0" + "-" + "3049" = "ID0-3049".
            logger.Info("START");
            try
            {
                // 出力パスと出力先選択からEcd取得
                string ecd14 = ComUtil.SetPathEcd14(argSearchKind, argFile, argEcd3);
                // argFile serves both to classify the code and as the location. With an empty
                // argFile, OutPut stores Constant.BashoRoot as the location.
                ComUtil.ErrOutPut(argMediaNo, argFile, ecd14 + argEcdCode, argArrayParam);
            }
            catch (Exception ex)
            {
                logger.Error("成果品チェック結果エラー出力でエラーが発生しました。", ex);
                logger.Error("検索種別：" + argSearchKind.ToString());
                logger.Error("ファイル場所：" + argFile);
                logger.Error("ECD3桁目：" + argEcd3);
                logger.Error("メディア番号：" + argMediaNo.ToString());
                logger.Error("ECDコード：" + argEcdCode);
                if (argArrayParam != null)
                {
                    foreach (string work in argArrayParam)
                    {
                        logger.Error("引数：" + work);
                    }
                }
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// 成果品チェックエラー出力（判定レベル指定）
        /// </summary>
        public static void OutPutErrXmlProperty(int argSearchKind, string argFile, string argEcd3,
             int argMediaNo, string argEcdCode, string[] argArrayParam, int hanteiLV)
        {
            // Same composition as the other overload, but the caller's level replaces the
            // registered one.
            logger.Info("START");
            try
            {
                // 出力パスと出力先選択からEcd取得
                string ecd14 = ComUtil.SetPathEcd14(argSearchKind, argFile, argEcd3);
                ComUtil.ErrOutPut(argMediaNo, argFile, ecd14 + argEcdCode, argArrayParam, hanteiLV);
            }
            catch (Exception ex)
            {
                logger.Error("成果品チェック結果エラー出力(判定レベル有り)でエラーが発生しました。", ex);
                logger.Error("検索種別：" + argSearchKind.ToString());
                logger.Error("ファイル場所：" + argFile);
                logger.Error("ECD3桁目：" + argEcd3);
                logger.Error("ECDコード：" + argEcdCode);
                logger.Error("メディア番号：" + argMediaNo.ToString());
                if (argArrayParam != null)
                {
                    foreach (string work in argArrayParam)
                    {
                        logger.Error("引数：" + work);
                    }
                }
                logger.Error("判定レベル：" + hanteiLV.ToString());
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// フォルダ・ファイル作成日(更新日)の指定日チェック
        /// </summary>
        public static void CheckDirUpdate(string path, DateTime cmpDate, int medNo, int folderKbn, int fileKbn)
        {
            // Reports folders and files whose last write time is strictly later than cmpDate.
            // folderKbn and fileKbn are the levels used for folder (3049) and file (3051) results.
            // Level 0 turns that half of the check off. A level of 3, or reaching the error limit,
            // throws CheckStopException and ends the scan at that point.
            logger.Info("START");
            try
            {
                // チェック条件の判定レベルが両方とも「0：無し」の場合は処理を中止
                if (folderKbn == KIND_LEVEL_0 && fileKbn == KIND_LEVEL_0)
                {
                    return;
                }

                // 親フォルダのチェック
                DateTime updateDate;
                // The starting folder is checked on its own, because the subfolder enumeration
                // below does not include it.
                if (folderKbn != KIND_LEVEL_0)
                {
                    updateDate = Directory.GetLastWriteTime(path);
                    if (updateDate > cmpDate)
                    {
                        // The code is classified from an empty path, which gives "ID0-3049". The
                        // offending folder is passed only as the message parameter.
                        ComUtil.OutPutErrXmlProperty(1, "", "0", medNo,
                            "3049", new string[] { path }, folderKbn);
                    }
                }

                // 親フォルダ直下のファイルチェック
                string[] files;
                List<string> fileList = new List<string>();
                if (fileKbn != KIND_LEVEL_0)
                {
                    // Only files directly inside the folder are read here. Each subfolder's own
                    // files are read in the loop below.
                    files = Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly);
                    foreach (string target in files)
                    {
                        FileAttributes attributes = File.GetAttributes(target);
                        // Files with the Hidden or System attribute are skipped. Folders are not
                        // filtered by attribute.
                        if ((attributes & FileAttributes.Hidden) != FileAttributes.Hidden
                            && (attributes & FileAttributes.System) != FileAttributes.System)
                        {
                            fileList.Add(target);
                        }
                    }
                    foreach (string target in fileList)
                    {
                        updateDate = File.GetLastWriteTime(target);
                        if (updateDate > cmpDate)
                        {
                            ComUtil.OutPutErrXmlProperty(1, "", "0", medNo,
                                "3051", new string[] { target }, fileKbn);
                        }
                    }
                }

                // 下層フォルダのチェック
                string[] pathList = Directory.GetDirectories(path, "*", SearchOption.AllDirectories);
                // Directory.GetDirectories with AllDirectories returns every nested folder at any
                // depth. Each one is checked for its own write time and its own direct files, so
                // no file is examined twice.
                foreach (string target in pathList)
                {
                    if (folderKbn != KIND_LEVEL_0)
                    {
                        updateDate = Directory.GetLastWriteTime(target);
                        if (updateDate > cmpDate)
                        {
                            ComUtil.OutPutErrXmlProperty(1, "", "0", medNo,
                                "3049", new string[] { target }, folderKbn);
                        }
                    }
                    if (fileKbn != KIND_LEVEL_0)
                    {
                        files = Directory.GetFiles(target, "*", SearchOption.TopDirectoryOnly);
                        // The list is rebuilt for each folder so that files found earlier are not
                        // reported again.
                        fileList = new List<string>();
                        foreach (string targetFile in files)
                        {
                            FileAttributes attributes = File.GetAttributes(targetFile);
                            if ((attributes & FileAttributes.Hidden) != FileAttributes.Hidden
                                && (attributes & FileAttributes.System) != FileAttributes.System)
                            {
                                fileList.Add(targetFile);
                            }
                        }
                        foreach (string targetFile in fileList)
                        {
                            updateDate = File.GetLastWriteTime(targetFile);
                            if (updateDate > cmpDate)
                            {
                                ComUtil.OutPutErrXmlProperty(1, "", "0", medNo,
                                    "3051", new string[] { targetFile }, fileKbn);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("フォルダ・ファイル作成日(更新日)の指定日チェックでエラーが発生しました。", ex);
                logger.Error("ディレクトリ：" + path);
                logger.Error("チェックする日付：" + cmpDate.ToString());
                logger.Error("メディア：" + medNo.ToString());
                logger.Error("フォルダ作成日のチェックフラグ：" + folderKbn.ToString());
                logger.Error("ファイル作成日のチェックフラグ：" + fileKbn.ToString());
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// ファイルチェック
        /// </summary>
        public static void IsFile(string folderPath, string strDispPath, string[] aryCheckFiles, int intMedNo, int outputKbn)
        {
            // Reports each file in folderPath whose name is not in aryCheckFiles. Names are
            // compared after converting both sides to upper case, so "report.pdf" matches
            // "REPORT.PDF". outputKbn is only logged.
            logger.Info("START");
            try
            {
                bool isFlg = false;
                // フォルダ内ファイル名リスト取得
                string[] files = GetFile(folderPath);
                if (files != null)
                {
                    // isFlg is not reset for each file. When aryCheckFiles has entries, the inner
                    // loop always sets it. When aryCheckFiles is null or empty, it stays false, so
                    // every file, including stylesheets, is reported.
                    for (int fileCount = 0; fileCount < files.Length; fileCount++)
                    {
                        if (aryCheckFiles != null)
                        {
                            for (int checkFileCount = 0; checkFileCount < aryCheckFiles.Length; checkFileCount++)
                            {
                                // スタイルシート(*.xsl)の場合は、何もしない
                                if (Constant.ExtensionXsl.Equals(Path.GetExtension(files[fileCount]).ToUpper(CultureInfo.CurrentCulture)))
                                {
                                    isFlg = true;
                                    break;
                                }
                                //完全一致
                                if (String.Compare(files[fileCount].ToUpper(CultureInfo.CurrentCulture), aryCheckFiles[checkFileCount].ToUpper(CultureInfo.CurrentCulture)) == 0)
                                {
                                    isFlg = true;
                                    break;
                                }
                                else
                                {
                                    isFlg = false;
                                }
                            }
                        }

                        if (isFlg == false)
                        {
                            // The code is classified from the display path as a folder, so a file
                            // under "REPORT" produces "RP0-3034" with the file name as parameter.
                            string ecd14 = ComUtil.SetPathEcd14(1, strDispPath, "0");
                            ComUtil.ErrOutPut(intMedNo, strDispPath, ecd14 + "3034", new string[] { files[fileCount] });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("規定外ファイル有無チェックでエラーが発生しました。", ex);
                logger.Error("ファイルチェックするフォルダ：" + folderPath);
                logger.Error("Output出力用パス：" + strDispPath);
                if (aryCheckFiles != null)
                {
                    foreach (string work in aryCheckFiles)
                    {
                        logger.Error("規定内ファイル名：" + work);
                    }
                }
                logger.Error("メディア番号：" + intMedNo.ToString());
                logger.Error("Output出力用区分：" + outputKbn.ToString());
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// フォルダからファイル名全て取得
        /// </summary>
        public static string[] GetFile(string folderPath)
        {
            // Returns only the names, without the directory, of the files directly inside
            // folderPath. A missing folder throws, and the exception is logged and rethrown.
            logger.Info("START");
            try
            {
                string[] sRetFile = Directory.GetFiles(folderPath, "*");
                for (int i = 0; i < sRetFile.Length; i++)
                {
                    sRetFile[i] = Path.GetFileName(sRetFile[i]);
                }

                logger.Info("END");
                return sRetFile;
            }
            catch (Exception ex)
            {
                logger.Error("フォルダからファイル名全て取得でエラーが発生しました。", ex);
                logger.Error("フォルダパス：" + folderPath);
                throw;
            }
        }

        /// <summary>
        /// フォルダチェック
        /// </summary>
        public static void IsFolder(string folderPath, string dispPath, string[] arrayCheckFolders, int medNo, int outputKbn = 0)
        {
            // Reports each subfolder of folderPath whose name is not in arrayCheckFolders. A
            // folder that does not exist is skipped silently. A null list is logged and skipped.
            logger.Info("START");
            try
            {
                if (arrayCheckFolders == null)
                {
                    logger.Error("引数（arrayCheckFolders）がnullのため、処理が行えませんでした。");
                    return;
                }
                if (Directory.Exists(folderPath))
                {
                    // フォルダ内フォルダ名リスト取得
                    string[] folders = GetFolder(folderPath);

                    for (int i = 0; i < folders.Length; i++)
                    {
                        bool isFlg = false;
                        for(int j = 0; j < arrayCheckFolders.Length; j++)
                        {
                            // Only the subfolder name is upper-cased, and Equals compares
                            // ordinally. The list must therefore hold upper-case names: "Report"
                            // becomes "REPORT", which matches "REPORT" but not "Report".
                            if (folders[i].ToUpper(CultureInfo.CurrentCulture).Equals(arrayCheckFolders[j]))
                            {
                                isFlg = true;
                                break;
                            }
                        }
                        if (isFlg == false)
                        {
                            string ecd14 = ComUtil.SetPathEcd14(1, dispPath, "0");
                            // outputKbn chooses the detail code: 0 gives 3043 and any other value
                            // gives 3044. Both are classified from dispPath as a folder.
                            if (outputKbn == 0)
                            {
                                ComUtil.ErrOutPut(medNo, dispPath, ecd14 + "3043",
                                    new string[] { folders[i] });
                            }
                            else
                            {
                                ComUtil.ErrOutPut(medNo, dispPath, ecd14 + "3044",
                                    new string[] { folders[i] });

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("規定外フォルダ有無チェックでエラーが発生しました。", ex);
                logger.Error("ファイルチェックするフォルダ：" + folderPath);
                logger.Error("Output出力用パス：" + dispPath);
                if (arrayCheckFolders != null)
                {
                    foreach (string work in arrayCheckFolders)
                    {
                        logger.Error("検索対象フォルダ名：" + work);
                    }
                }
                logger.Error("メディア番号：" + medNo.ToString());
                logger.Error("Output出力用区分：" + outputKbn.ToString());
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// フォルダからサブフォルダ名全て取得
        /// </summary>
        public static string[] GetFolder(string folderPath)
        {
            // Returns the last path segment of each folder directly inside folderPath. Nested
            // folders are not included.
            logger.Info("START");
            try
            {
                string[] sRetFolder = Directory.GetDirectories(folderPath);
                for (int i = 0; i < sRetFolder.Length; i++)
                {
                    sRetFolder[i] = Path.GetFileName(sRetFolder[i]);
                }

                logger.Info("END");
                return sRetFolder;
            }
            catch (Exception ex)
            {
                logger.Error("フォルダからサブフォルダ名全て取得でエラーが発生しました", ex);
                logger.Error("フォルダパス：" + folderPath);
                throw;
            }
        }

        /// <summary>
        /// チェック結果OUTPUTメッセージ取得
        /// </summary>
        /// <param name="strValue">対象文字列</param>
        /// <param name="intNum">メッセージ出力番号</param>
        public static string GetCheckMsg(string strValue,int intNum)
        {
            // Maps a message number to fixed text that wraps strValue as " [ value ] ". Numbers 3
            // and 8 give the same text, and so do 5 and 7. Number 11 ignores strValue. Number 2
            // and any unlisted number return an empty string.
            logger.Info("START");
            try
            {
                String strRet = string.Empty;
                
                switch (intNum)
                {
                    case 1:
                        strRet = " [ " + strValue + " ] " + "ファイルが同一フォルダにないため、ファイルを読めません。";
                        break;
                    case 2:
                        strRet = string.Empty;
                        break;
                    case 3:
                        strRet = " [ " + strValue + " ] " + "ファイルは規定外のファイルか、または管理XMLファイルに記載されていないファイルです。";
                        break;
                    case 4:
                        strRet = " [ " + strValue + " ] " + "フォルダは規定外です。";
                        break;
                    case 5:
                        strRet = " [ " + strValue + " ] " + "ファイルが作成されていません。";
                        break;
                    case 6:
                        strRet = " [ " + strValue + " ] " + "ファイルは命名規則に反しています。";
                        break;
                    case 7:
                        strRet = " [ " + strValue + " ] " + "ファイルが作成されていません。";
                        break;
                    case 8:
                        strRet = " [ " + strValue + " ] " + "ファイルは規定外のファイルか、または管理XMLファイルに記載されていないファイルです。";
                        break;
                    case 9:
                        strRet = " [ " + strValue + " ] " + "ファイルは既に作成されているため不要です。";
                        break;
                    case 10:
                        strRet = " [ " + strValue + " ] " + "フォルダは作成されていません。";
                        break;

                    case 11:
                        strRet = "旧システムにて作成されています。最新の管理ファイル作成システム（監督員より貸与）にて作成してください。";
                        break;

                    default:
                        strRet = string.Empty;
                        break;
                }
                return strRet;
            }
            catch(Exception ex)
            {
                logger.Error("フォルダからサブフォルダ名全て取得でエラーが発生しました", ex);
                logger.Error("チェック結果対象文字列：" + strValue);
                logger.Error("チェック結果出力番号：" + intNum.ToString());
                throw;
            }
        }
        /// <summary>ロガー　デバックログ</summary>
        internal static ILog logger = LogManager.GetLogger(Constant.DebugLog);
    }
}
