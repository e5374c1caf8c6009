/*
 * Checks a survey-result XML file item by item, then checks that its folder and file entries agree
 * with each other, and finally adds the file paths it lists to shared properties.
 * SurveySubElementCheck loads the file and runs CheckUtil.ItemCheck on each item name, giving each
 * one length bounds. It then walks every 測量成果情報 entry and checks three folder names: the division
 * folder name must equal the XML's parent folder, and the result division must be WORK, DATA or
 * OTHRS. The sub-division is checked against a pattern list, or must be empty, depending on
 * whether the division is KITEN, SUIJUN, CHIKEI, ROSEN, KASEN or YOUCHI. Only entries that pass
 * all three checks have their files joined into paths and passed to SokuryouNameCheck, whose
 * result selects an error or warning code. SubSubFolderNameCheck tries each pattern through
 * SubSubFolderBasicNameCheck, while BaseProperty keeps the duplicate-path list, the file list and
 * the media number across calls.
 */
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.Remoting.Messaging;
using System.Security.Policy;
using System.Text;
using System.Xml.Linq;


namespace Nouhin.Src.Model.Check
{
    public partial class SurveyModel : BaseModel
    {


        /// <summary>
        /// <para>【概要】</para>
        /// <para>KITEN, SUIJUN, ROSEN, KASEN, YOUCHIの測量成果XMLの要素チェック・整合性チェックを行う。</para>
        /// </summary>
        /// <param name="strXmlFileName"> XML ファイルのフルパス名</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveySubElementCheck(string strXmlFileName, int intMedNo)
        {
            logger.Info("START");

            // Any exception from loading or checking is caught below, logged with the file path
            // and media number, and rethrown. The shared file list and media number at the end of
            // the try block are therefore updated only when the whole method completes without an
            // exception.
            try
            {
                //-------------------------
                // 変数
                //-------------------------
                List<XElement> lisFileInfo;             // 成果ファイル情報格納用の配列

                string itemSurvVnameDirName = "";        // 測量区分フォルダ名の格納
                // Set afresh for each 測量成果情報 entry inside the loop. This flag, hasSurvRnameDirName
                // and hasSubSubFolderName together decide whether the sub-division rules run and
                // whether the entry's files are name-checked.
                bool hasSurvVnameDirName = false;       // 測量区分フォルダ名の格納 true : 正常、false:NG
                string folderSurvVnameDirName;          // フォルダ名

                string itemSurvRnameDirName;            // 測量成果区分フォルダ名の格納
                bool hasSurvRnameDirName;               // 測量成果区分フォルダ名の格納 true : 正常、false:NG
                // Holds the upper-cased sub-division folder name, or an empty string when the
                // entry has no such element or more than one. An empty value selects the rules and
                // path forms that have no sub-division.
                string strsubDir;                       // サブフォルダ名保管用

                // Slash-joined key for the duplicate list, for example SURVEY/KITEN/DATA/KTN_1 for
                // division KITEN, result division DATA and sub-division KTN_1.
                string itemSubSubFolderName;            // 測量成果細区分フォルダ名の格納 , ""
                bool hasSubSubFolderName;               // 測量成果細区分フォルダ名の格納 true : 正常、false:NG

                string itemSurveyName;                  // 測量成果名称
                string itemSurveyFileFormat;            // 測量成果ファイル形式
                // Only the strings sncrError and sncrWarn lead to output below. Any other return
                // value from SokuryouNameCheck produces no message for that file.
                string checkResult;                     // 測量成果名称チェック関数メソッドからの戻り値格納用

                string itemSurveyFileName;              // 測量成果ファイル名

                // Filled from the loaded document by tag name. Each element is one survey-result
                // entry and drives one pass of the consistency loop.
                List<XElement> lisSVinfo = new List<XElement>();        // 測量成果情報格納用の配列　

                //-------------
                // フォルダ名
                //-------------
                string strFolderName;                    // 測量成果ファイルのパス格納用
                // Upper-cased name of the folder that contains the XML file. Each entry's
                // 測量区分フォルダ名 must equal this name.
                string strParentName;                    // 親フォルダ名格納用


                //------------------------------
                // ファイル・フォルダ名の編集
                // フォルダ名
                //------------------------------
                // Errログ出力用フォルダ，ファイル名

                folderSurvVnameDirName = Path.GetFileName(strXmlFileName).ToUpper(new CultureInfo("ja-JP"));
                // Takes the directory part of the path, upper-cases it with ja-JP culture and
                // keeps its last segment. For example, X:\SURVEY\KITEN\A.XML gives directory
                // X:\SURVEY\KITEN and parent name KITEN.
                strParentName = Path.GetFileName(Path.GetDirectoryName(strXmlFileName).ToUpper(new CultureInfo("ja-JP")));
                folderSurvVnameDirName = "SURVEY/" + strParentName + "/" + folderSurvVnameDirName;

                //-----------------------
                // XMLファイルのロード
                //----------------------- 
                //--- XMLファイルロード
                XmlUtil.DocLoad(strXmlFileName); // XML ファイルロード

                //--- 存在チェック：測量成果状態区分フォルダ名
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,            // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "測量区分フォルダ名",   /// string strItemName,         // 項目名称
                    false,                 /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckLHan",              /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    8,                     /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "",                    /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );


                //--- 存在チェック：測量成果区分フォルダ名
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,            // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "測量成果区分フォルダ名",/// string strItemName,         // 項目名称
                    false,                 /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckLHan",              /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    8,                     /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "",                    /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );

                //--- 存在チェック：測量細区分フォルダ名
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,             // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "測量細区分フォルダ名",  /// string strItemName,         // 項目名称
                    true,                  /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckLHan",              /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    8,                     /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "",                    /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );


                //--- 存在チェック：測量成果名称
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,             // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "測量成果名称",          /// string strItemName,         // 項目名称
                    false,                 /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckReg",               /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    128,                   /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "",                    /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );


                //--- 存在チェック：測量成果ファイル形式
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,             // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "測量成果ファイル形式",   /// string strItemName,         // 項目名称
                    false,                 /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckHan",               /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    12,                    /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "",                    /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );



                //---　存在チェック：測量成果レコードフォーマット
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,             // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "測量成果レコードフォーマット",  /// string strItemName,         // 項目名称
                    true,                  /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckReg",               /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    128,                   /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "",                    /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );


                //---　存在チェック：測量成果作成ソフトウェア名
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,             // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "測量成果作成ソフトウェア名", /// string strItemName,       // 項目名称
                    true,                  /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckReg",               /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    128,                   /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "",                    /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );


                //---　存在チェック：測量成果ファイル名
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,             // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "測量成果ファイル名",     /// string strItemName,         // 項目名称
                    false,                 /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckLHan",              /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    12,                    /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "-",                   /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );

                //---　存在チェック：測量成果ファイル名副題
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,             // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "測量成果ファイル名副題", /// string strItemName,         // 項目名称
                    true,                  /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckReg",               /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    128,                   /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "",                    /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );

                //---　存在チェック：受注者説明文
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,             // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "受注者説明文",          /// string strItemName,         // 項目名称
                    true,                  /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckReg",               /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    254,                   /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "-",                   /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );


                //---　存在チェック：予備
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,             // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "予備",                  /// string strItemName,         // 項目名称
                    true,                  /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckReg",               /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    254,                   /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "",                    /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );



                //---　存在チェック：ソフトメーカ用TAG
                CheckUtil.ItemCheck(
                    XmlUtil.vntDoc,        /// Object docNode,             // ドキュメントノードの特定
                    intMedNo,              /// int intMedNo,               // メディア番号
                    folderSurvVnameDirName, /// string folderName,          // フォルダ名
                    "ソフトメーカ用TAG",      /// string strItemName,         // 項目名称
                    true,                  /// bool parNode,               // true : second_elementの存在チェック, false : child_ndeの存在チェック
                    "ckReg",               /// string strRefName,          // 参照フォルダ名
                    0,                     /// int intRefMinChara,         // 文字数制約(min)
                    128,                   /// int intRefMaxChara,         // 文字数制約(max)
                    "",                    /// string strIndateMonCheck,   // default : ""
                    "",                    /// string strIndateWDayCheck,  // default : ""
                    ""                     /// string strIndateSpare       // default : ""
                );



                //--- 存在チェック：測量成果情報
                lisSVinfo = XmlUtil.GetElementsByTagName(
                    XmlUtil.vntDoc,         /// Object docNode             // ドキュメントノードの特定
                    "測量成果情報"           /// string node_Nm             // 参照ノード名
                );


                //--- 整合性チェック
                List<string> SurvFileNmArr = new List<string>();
                // One pass per 測量成果情報 element. With no elements the loop body never runs, so
                // nothing is added to the shared file list and only the media number is recorded
                // after the loop.
                for (int i = 0; i < lisSVinfo.Count; i++)
                {
                    //---【フォルダ名＆ファイル名】 
                    //--------------------
                    // 測量区分フォルダ名
                    //--------------------
                    itemSurvVnameDirName = (XmlUtil.SelectNodesValue(lisSVinfo[i], "測量区分フォルダ名").FirstOrDefault() ?? "").ToUpper(new CultureInfo("ja-JP"));

                    // Both sides are upper-cased with ja-JP culture, so kiten in the XML matches a
                    // KITEN folder. A missing element was turned into an empty string just above
                    // and is compared like any other value.
                    if (itemSurvVnameDirName.Equals(strParentName))
                    {
                        // Lets the sub-division rules and the file-name check run for this entry,
                        // provided the result division is also valid.
                        hasSurvVnameDirName = true;
                    }
                    else
                    {
                        // Stops the sub-division rules and the file check for this entry. The loop
                        // still goes on to the next entry.
                        hasSurvVnameDirName = false;
                        // Error 3174 passes the expected parent folder name as its only message
                        // argument. The prefix comes from ComUtil.SetPathEcd14 with the third
                        // argument "1", as in 3175, while the sub-division and name errors below
                        // pass "0".
                        string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "1");
                        // Err:3174:測量区分フォルダ名が親フォルダ名と一致しない。
                        ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3174", new string[] { strParentName });

                    }

                    //--------------------
                    // 測量成果区分フォルダ名
                    //--------------------
                    itemSurvRnameDirName = (XmlUtil.SelectNodesValue(lisSVinfo[i], "測量成果区分フォルダ名").FirstOrDefault() ?? "").ToUpper(new CultureInfo("ja-JP"));
                    // Accepts exactly WORK, DATA or OTHRS after upper-casing, so data is accepted
                    // but DATA2 or an empty value is not.
                    if ("WORK".Equals(itemSurvRnameDirName) || "DATA".Equals(itemSurvRnameDirName) || "OTHRS".Equals(itemSurvRnameDirName))
                    {
                        hasSurvRnameDirName = true;
                    }
                    else
                    {
                        // Blocks the sub-division rules for this entry, even when the division
                        // folder name matched the parent folder.
                        hasSurvRnameDirName = false;
                        // Error 3175 carries no message arguments.
                        string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "1");
                        // Err:3175:WORK, DATA, OTHRS で検証する。
                        ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3175", new string[] { });
                    }


                    //--------------------
                    // 測量細区分フォルダ名
                    //--------------------
                    // 初期化
                    hasSubSubFolderName = false;
                    // Fetches every value of the sub-division element so that the number of values
                    // can be tested before one is used.
                    string[] strsubDirArray = XmlUtil.SelectNodesValue(lisSVinfo[i], "測量細区分フォルダ名");
                    // Only a single value is used. Zero values and several values both fall back
                    // to an empty sub-division, which the OTHRS and CHIKEI DATA rules accept and
                    // the pattern rules reject.
                    if (strsubDirArray.Length == 1)
                    {
                        strsubDir = strsubDirArray[0].ToUpper(new CultureInfo("ja-JP"));    // サブフォルダ名
                    }
                    else
                    {
                        strsubDir = "";
                    }

                    // Built even when strsubDir is empty, which yields a key ending in a slash
                    // such as SURVEY/KITEN/OTHRS/. The key enters the duplicate list only when a
                    // sub-division exists.
                    itemSubSubFolderName = "SURVEY/" + itemSurvVnameDirName + "/" + itemSurvRnameDirName + "/" + strsubDir;

                    // Entries without a sub-division take no part in the duplicate list.
                    if (!string.IsNullOrEmpty(strsubDir))
                    {
                        // The list is held in BaseProperty rather than in this method, so the key
                        // is compared with keys from earlier loop passes and from earlier calls.
                        if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf(itemSubSubFolderName) > -1)
                        {
                            // 測量区分フォルダ名\測量成果区分フォルダ名\測量細区分フォルダ名 で重複していた。
                        }
                        else
                        {
                            // Because a key is added only when it is absent, each combined folder
                            // path appears in the list once.
                            BaseProperty.subSubFolderDuplicateCheckList.Add(itemSubSubFolderName);
                        }
                    }


                    // These rules run only when both folder checks passed; otherwise
                    // hasSubSubFolderName stays false and the entry's files are skipped. The
                    // division and result-division pairs below do not overlap, so at most one rule
                    // applies to an entry. They cover WORK, DATA and OTHRS for all six divisions
                    // named, so a division outside them leaves the flag false without an error.
                    if (hasSurvVnameDirName && hasSurvRnameDirName)
                    {

                        // KITEN with WORK or DATA needs a sub-division of the form KTN_ plus
                        // exactly one more character. KTN_A can pass, while KTN_AB and an empty
                        // name fail with 3176.
                        if ("KITEN".Equals(itemSurvVnameDirName) && ("WORK".Equals(itemSurvRnameDirName) || "DATA".Equals(itemSurvRnameDirName)))
                        {
                            // 測量細区分フォルダ名の必須な値
                            if (SubSubFolderNameCheck(strsubDir, new string[] { "KTN_*" }))
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                // The function-ID prefix uses the third argument "0" for every
                                // sub-division rule and every file-name result in this method.
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3176:測量成果状態区分"KITEN"、測量成果区分フォルダ名"WORK や"DATA"のとき、 測量細区分フォルダ名は"KTN_*"
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3176", new string[] { });
                            }
                        }


                        // For KITEN under OTHRS the sub-division must be empty. This includes an
                        // entry whose sub-division element appeared more than once, because
                        // strsubDir was reset to empty in that case.
                        if ("KITEN".Equals(itemSurvVnameDirName) && "OTHRS".Equals(itemSurvRnameDirName))
                        {
                            // 測量細区分フォルダ名の必須な値
                            if (strsubDir.Length == 0)
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3177:測量成果状態区分"KITEN" かつ、 測量成果区分フォルダ名"OTHRS"のとき、 測量細区分フォルダ名は指定なし(nullまたは"")
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3177", new string[] { });
                            }
                        }



                        // SUIJUN with WORK or DATA follows the same single-pattern rule with
                        // SJN_*. For example, SJN_1 can pass, while SJN_10 fails the length test
                        // and gives 3178.
                        if ("SUIJUN".Equals(itemSurvVnameDirName) && ("WORK".Equals(itemSurvRnameDirName) || "DATA".Equals(itemSurvRnameDirName)))
                        {
                            // 測量細区分フォルダ名の必須な値
                            if (SubSubFolderNameCheck(strsubDir, new string[] { "SJN_*" }))
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3178:測量成果状態区分"SUIJUN" して、測量成果区分フォルダ名"WORK, DATAのとき、 測量細区分フォルダ名は"SJN_*"
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3178", new string[] { });
                            }
                        }


                        // SUIJUN under OTHRS takes no sub-division. A non-empty name gives 3179,
                        // the code shared by every empty-sub-division rule in this method.
                        if ("SUIJUN".Equals(itemSurvVnameDirName) && "OTHRS".Equals(itemSurvRnameDirName))
                        {
                            // 測量細区分フォルダ名の必須な値
                            if (strsubDir.Length == 0)
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3179:測量成果状態区分"SUIJUN", 測量成果区分フォルダ名"OTHRS"のとき、 測量細区分フォルダ名は指定なし
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3179", new string[] { });
                            }
                        }


                        // CHIKEI under WORK accepts any of eight patterns. ORTH_2 can match
                        // ORTH_*, while ORTH_ alone is one character short of every pattern and
                        // fails with 3180.
                        if ("CHIKEI".Equals(itemSurvVnameDirName) && "WORK".Equals(itemSurvRnameDirName))
                        {
                            // 測量細区分フォルダ名の文字列４バイト目以降が別表３に定義されている値であること。
                            // HETS_*
                            if (SubSubFolderNameCheck(strsubDir, new string[] { "HETS_*", "SATU_*", "KUSAN_*", "ZUKA_*", "ZUHEN_*", "MPDG_*", "ORTH_*", "OCHK_*" }))
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3180:測量成果状態区分"CHIKEI", 測量成果区分フォルダ名"WORK"のとき、 測量細区分フォルダ名の文字列４バイト目以降が別表３に定義されている値であること。
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3180", new string[] { });
                            }
                        }


                        // CHIKEI takes no sub-division under either DATA or OTHRS, so a single
                        // rule covers both result divisions with code 3179.
                        if ("CHIKEI".Equals(itemSurvVnameDirName) && ("DATA".Equals(itemSurvRnameDirName) || "OTHRS".Equals(itemSurvRnameDirName)))
                        {
                            // 測量細区分フォルダ名の必須な値
                            if (strsubDir.Length == 0)
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3179:測量成果状態区分"CHIKEI", 測量成果区分フォルダ名"DATA or "OTHRS"のとき、 測量細区分フォルダ名は指定なし
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3179", new string[] { });
                            }
                        }


                        // The four ROSEN patterns differ in length, and SubSubFolderBasicNameCheck
                        // rejects unequal lengths first. A name is therefore only really compared
                        // with patterns of its own length: RHABA_3 has seven characters, so only
                        // RHABA_* can match it.
                        if ("ROSEN".Equals(itemSurvVnameDirName) && ("WORK".Equals(itemSurvRnameDirName) || "DATA".Equals(itemSurvRnameDirName)))
                        {
                            // 測量細区分フォルダ名の文字列４バイト目以降が別表３に定義されている値であること。
                            // RCYUSN_*
                            if (SubSubFolderNameCheck(strsubDir, new string[] { "RCYUSN_*", "RZYUO_*", "RSYOS_*", "RHABA_*" }))
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3181:測量成果状態区分"ROSEN", 測量成果区分"WORK OR "DATA のとき、 測量細区分フォルダ名の文字列４バイト目以降が別表３に定義されている値であること。
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3181", new string[] { });
                            }
                        }


                        // ROSEN under OTHRS takes no sub-division; a non-empty value gives 3179.
                        if ("ROSEN".Equals(itemSurvVnameDirName) && "OTHRS".Equals(itemSurvRnameDirName))
                        {
                            // 測量細区分フォルダ名の必須な値
                            if (strsubDir.Length == 0)
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3179:測量成果状態区分"ROSEN", 測量成果区分フォルダ名"OTHRS"のとき、 測量細区分フォルダ名は指定なし
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3179", new string[] { });
                            }
                        }


                        // KASEN with WORK or DATA accepts only WSINS_ followed by one character.
                        // Anything else, including an empty sub-division, gives 3182.
                        if ("KASEN".Equals(itemSurvVnameDirName) && ("WORK".Equals(itemSurvRnameDirName) || "DATA".Equals(itemSurvRnameDirName)))
                        {
                            // 測量細区分フォルダ名の文字列４バイト目以降が別表３に定義されている値であること。
                            // WSINS_*
                            if (SubSubFolderNameCheck(strsubDir, new string[] { "WSINS_*" }))
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3182:測量成果状態区分"KASEN", 測量成果区分"WORK OR "DATA のとき、 測量細区分フォルダ名の文字列４バイト目以降が別表３に定義されている値であること。
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3182", new string[] { });
                            }
                        }


                        // KASEN under OTHRS takes no sub-division; a non-empty value gives 3179.
                        if ("KASEN".Equals(itemSurvVnameDirName) && "OTHRS".Equals(itemSurvRnameDirName))
                        {
                            // 測量細区分フォルダ名の必須な値
                            if (strsubDir.Length == 0)
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3179:測量成果状態区分"KASEN", 測量成果区分フォルダ名"OTHRS"のとき、 測量細区分フォルダ名は指定なし
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3179", new string[] { });
                            }
                        }


                        // YOUCHI under WORK and YOUCHI under DATA are checked separately, but they
                        // use the same six patterns and the same code 3183.
                        if ("YOUCHI".Equals(itemSurvVnameDirName) && "WORK".Equals(itemSurvRnameDirName))
                        {
                            // 測量細区分フォルダ名の文字列４バイト目以降が別表３に定義されている値であること。
                            // YSIRYO_*
                            if (SubSubFolderNameCheck(strsubDir, new string[] { "YSIRYO_*", "YKYOK_*", "YKYOS_*", "YMENSK_*", "YTENKN_*", "YZISKZ_*" }))
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3183:測量成果状態区分"YOUCHI", 測量成果区分"WORK"のとき、 測量細区分フォルダ名の文字列４バイト目以降が別表３に定義されている値であること。
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3183", new string[] { });
                            }
                        }

                        // This rule has the same pattern list and error code as the WORK rule
                        // above, applied to the DATA result division.
                        if ("YOUCHI".Equals(itemSurvVnameDirName) && "DATA".Equals(itemSurvRnameDirName))
                        {
                            // 測量細区分フォルダ名の文字列４バイト目以降が別表３に定義されている値であること。
                            // YSIRYO_*
                            if (SubSubFolderNameCheck(strsubDir, new string[] { "YSIRYO_*", "YKYOK_*", "YKYOS_*", "YMENSK_*", "YTENKN_*", "YZISKZ_*" }))
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3183:測量成果状態区分"YOUCHI", 測量成果区分"DATA"のとき、 測量細区分フォルダ名の文字列４バイト目以降が別表３に定義されている値であること。
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3183", new string[] { });
                            }
                        }


                        // YOUCHI under OTHRS takes no sub-division, like the other OTHRS rules; a
                        // non-empty value gives 3179.
                        if ("YOUCHI".Equals(itemSurvVnameDirName) && "OTHRS".Equals(itemSurvRnameDirName))
                        {
                            // 測量細区分フォルダ名の必須な値
                            if (strsubDir.Length == 0)
                            {
                                hasSubSubFolderName = true;
                            }
                            else
                            {
                                string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                // Err:3179:測量成果状態区分"YOUCHI", 測量成果区分フォルダ名"OTHRS"のとき、 測量細区分フォルダ名は指定なし
                                ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3179", new string[] { });
                            }
                        }

                    }




                    //--------------------
                    // 測量成果名称
                    //--------------------
                    itemSurveyName = XmlUtil.SelectNodesValue(lisSVinfo[i], "測量成果名称")[0];

                    //--------------------
                    // 測量成果ファイル形式
                    //--------------------
                    itemSurveyFileFormat = XmlUtil.SelectNodesValue(lisSVinfo[i], "測量成果ファイル形式")[0].ToUpper(new CultureInfo("ja-JP"));


                    // The name and file format read just above take element [0] directly, unlike
                    // the folder names, which fall back to an empty string. They are also read for
                    // entries whose files are then skipped here. Files are examined only when all
                    // three folder checks passed, so failing entries add no paths to
                    // SurvFileNmArr.
                    if (hasSurvVnameDirName && hasSurvRnameDirName && hasSubSubFolderName)
                    {
                        //--------------------------
                        // 測量成果ファイル情報名称
                        //--------------------------
                        // XML レコードの読み込み
                        lisFileInfo = XmlUtil.SelectNodesXElement(lisSVinfo[i], "成果ファイル情報");

                        // Each 成果ファイル情報 child of the entry produces one path for the shared list
                        // and one call to SokuryouNameCheck.
                        for (int count = 0; count < lisFileInfo.Count; count++)    // 成果ファイル情報の数だけ loop
                        {
                            // The file name is used as written in the XML; unlike the folder
                            // names, it is not upper-cased.
                            itemSurveyFileName = XmlUtil.SelectNodesValue(lisFileInfo[count], "測量成果ファイル名")[0];

                            if (!string.IsNullOrEmpty(strsubDir))
                            {
                                // With a sub-division the path has four backslash-joined parts,
                                // for example KITEN\DATA\KTN_1\A.DAT.
                                strFolderName = itemSurvVnameDirName + "\\" + itemSurvRnameDirName + "\\" + strsubDir + "\\" + itemSurveyFileName;
                            }
                            else
                            {
                                // Without a sub-division the path has three parts, for example
                                // KITEN\OTHRS\A.DAT.
                                strFolderName = itemSurvVnameDirName + "\\" + itemSurvRnameDirName + "\\" + itemSurveyFileName;
                            }
                            // Collected in a local list and copied to the shared list only after
                            // the loop, so an exception in a later entry leaves the shared list
                            // unchanged.
                            SurvFileNmArr.Add(strFolderName);
                            // Reduces the joined path to its last segment. This equals the raw
                            // file name unless that name itself held a path separator, in which
                            // case only the part after the last separator is passed on.
                            itemSurveyFileName = Path.GetFileName(strFolderName);
                            // 測量成果名称チェック
                            // ファイル名と測量成果名称記号の対応表=一覧表（SLSS006）, チェック基準表＿状態区分（共通）の使用
                            // 測量区分フォルダ名、測量成果区分フォルダ名、測量細区分フォルダ名、測量成果名称、ファイル名
                            checkResult = SokuryouNameCheck(
                                itemSurvVnameDirName,
                                itemSurvRnameDirName,
                                strsubDir,
                                itemSurveyName,
                                itemSurveyFileFormat,
                                itemSurveyFileName
                            );

                            // sncrError selects an error code and sncrWarn a warning code. Each
                            // code has one form whose arguments include the sub-division and one
                            // form without it.
                            if ("sncrError".Equals(checkResult))
                            {
                                // A non-empty sub-division selects 3184 with five arguments;
                                // otherwise 3186 is used with the same arguments minus the
                                // sub-division.
                                if (strsubDir.Length != 0)
                                {
                                    string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                    // Err:3184:処理結果が「異常終了」だったとき、エラー出力する。
                                    ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3184", new string[] { itemSurvVnameDirName, itemSurvRnameDirName, strsubDir, itemSurveyName, itemSurveyFileName });
                                }
                                else
                                {
                                    string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                    // Err:3186:処理結果が「異常終了」、測量細区分フォルダ名が無い場合
                                    ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3186", new string[] { itemSurvVnameDirName, itemSurvRnameDirName, itemSurveyName, itemSurveyFileName });
                                }
                            }
                            else if ("sncrWarn".Equals(checkResult))
                            {
                                // 3185 and 3187 are the warning counterparts of 3184 and 3186,
                                // with the same argument lists.
                                if (strsubDir.Length != 0)
                                {
                                    string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                    // Err:3185:処理結果が「警告終了」だったとき、警告メッセージ出力する。
                                    ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3185", new string[] { itemSurvVnameDirName, itemSurvRnameDirName, strsubDir, itemSurveyName, itemSurveyFileName });
                                }
                                else
                                {
                                    string strFuncID = ComUtil.SetPathEcd14(1, folderSurvVnameDirName, "0");
                                    // Err:3187:処理結果が「警告終了」、測量細区分フォルダ名が無い場合
                                    ComUtil.ErrOutPut(intMedNo, folderSurvVnameDirName, strFuncID + "3187", new string[] { itemSurvVnameDirName, itemSurvRnameDirName, itemSurveyName, itemSurveyFileName });
                                }
                            }
                        }
                    }
                }
                // Appends to the existing list rather than replacing it, so paths from earlier
                // calls remain, and the same path can be added again by a later call.
                foreach (string i in SurvFileNmArr)
                {
                    BaseProperty.xmlFileProperty.ListSurveyFileName.Add(i);
                }
                // Stores this call's media number and replaces any value left by an earlier call.
                // It is reached only when no exception occurred.
                BaseProperty.xmlFileProperty.SurveyXmlMedNo = intMedNo;
            }
            catch (Exception e)
            {
                // Logs the failure with its exception, then the path and media number. The bare
                // throw; rethrows the original exception with its stack trace, and the END entry
                // is not written on this path.
                logger.Error("KITEN, SUIJUN, ROSEN, KASEN, YOUCHI のXMLの要素チェック処理でエラーが発生しました。", e);
                logger.Error("XMLのフルパス名：" + strXmlFileName);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }
            logger.Info("END");
        }


        /// <summary>
        /// 対象のサブサブフォルダ名が参照フォルダ名に含有するか判定を行う処理
        /// </summary>
        /// <param name="strSubSubFolderName">対象のサブサブフォルダ名</param>
        /// <param name="aryRefNames">参照するフォルダ名の配列</param>
        /// <returns>判定結果(true : サブサブフォルダ名が参照フォルダ名配列に含有、false : サブサブフォルダ名が参照フォルダに含有しない)</returns>
        public bool SubSubFolderNameCheck(string strSubSubFolderName, string[] aryRefNames)
        {
            logger.Info("START");
            try
            {
                bool hasResult = false;
                // A null pattern array skips the loop and returns false; an empty array gives
                // false the same way.
                if (aryRefNames != null)
                {
                    // Patterns are tried in array order, and the result does not depend on that
                    // order, since any single match is enough.
                    for (int i = 0; i < aryRefNames.Length; i++)
                    {
                        // The first pattern that matches returns true at once, so the END log
                        // entry is written only when no pattern matched.
                        if (SubSubFolderBasicNameCheck(strSubSubFolderName, aryRefNames[i]))
                        {
                            hasResult = true;
                            return hasResult;
                        }
                    }
                }
                logger.Info("END");
                return hasResult;
            }
            catch (Exception e)
            {
                // Before rethrowing, logs the folder name and a description of the pattern array:
                // [null] for a null or empty array, otherwise one entry per item, with null items
                // shown as [null].
                logger.Error("フォルダ名が測量成果細区分の形式になっているかチェックする処理でエラーが発生しました。" + e);
                logger.Error("サブサブフォルダ名：" + strSubSubFolderName);
                StringBuilder strB = new StringBuilder();
                if (aryRefNames == null || !aryRefNames.Any())
                {
                    strB.Append("フォルダ名の配列=[null] ");
                }
                else
                {
                    foreach (var item in aryRefNames)
                    {
                        if (item != null)
                        {

                            strB.Append("フォルダ名の配列[i]=[" + item + "], ");
                        }
                        else
                        {

                            strB.Append("フォルダ名の配列[i]=[null], ");
                        }
                    }
                }
                logger.Error(strB.ToString());
                throw;
            }
        }

        /// <summary>
        /// フォルダ名が測量成果細区分の形式になっているかチェックする処理
        /// </summary>
        /// <param name="strSubSubFolderName">対象のサブサブフォルダ名</param>
        /// <param name="strRefName">参照するフォルダ名</param>
        /// <returns>判定結果(true : 判定OK、false : 判定NG)</returns>
        public bool SubSubFolderBasicNameCheck(string strSubSubFolderName, string strRefName)
        {
            logger.Info("START");
            try
            {
                bool hasResult = false;
                // Null or empty inputs return false, as do inputs of different lengths, because
                // the pattern's last character stands for exactly one character of the name. For
                // example, KTN_12 (six characters) against KTN_* (five) fails here.
                if (string.IsNullOrEmpty(strSubSubFolderName) || string.IsNullOrEmpty(strRefName) || strSubSubFolderName.Length != strRefName.Length)
                {
                    return hasResult;
                }
                // Compares all characters except the last after upper-casing both with ja-JP
                // culture, so ktn_1 and KTN_* both reduce to KTN_ and pass this step. The
                // pattern's final character itself is never examined; only its position counts.
                if (string.Compare(strSubSubFolderName.Substring(0, strSubSubFolderName.Length - 1).ToUpper(new CultureInfo("ja-JP")),
                    strRefName.Substring(0, strRefName.Length - 1).ToUpper(new CultureInfo("ja-JP"))
                ) != 0)
                {
                    return hasResult;
                }
                // The name's last character, upper-cased, is passed to
                // StringUtil.IsHalfAlphaDigits; for KTN_1 this tests 1. If that call returns
                // false, the whole check fails.
                if (!StringUtil.IsHalfAlphaDigits(strSubSubFolderName.Substring(strSubSubFolderName.Length - 1, 1).ToUpper(new CultureInfo("ja-JP"))))
                {
                    return hasResult;
                }
                // Reached only when the length, prefix and last-character tests all passed. Each
                // earlier false return skips the END log entry.
                hasResult = true;
                logger.Info("END");
                return hasResult;
            }
            catch (Exception e)
            {
                // Logs the exception, the folder name and the pattern, then rethrows with the
                // original stack trace for SubSubFolderNameCheck's own catch to log as well.
                logger.Error("フォルダ名が測量成果細区分の形式になっているかチェックする処理でエラーが発生しました。" + e);
                logger.Error("サブサブフォルダ名：" + strSubSubFolderName);
                logger.Error("フォルダ名：" + strRefName);
                throw;
            }
        }

    }
}
