/*
 * Validates the SURVEY folder of each delivery media and the contents of its SURVEY.XML, reporting
 * every finding through ComUtil and continuing rather than stopping at the first error.
 * CheckSurvey is the entry point: it resets two shared BaseProperty lists on media 1, then runs
 * SurveyFileCheck before SurveyFolderCheck on the path given to the constructor. SurveyFileCheck
 * records SURVEY.XML, reports a missing SURVEY02.DTD, and only when the DTD exists and the current
 * media matches the one GetFirstMediaNum returns for SURVEY.XML does it call SurveyXmlCheck.
 * SurveyXmlCheck validates the file against the DTD and only then calls SurveyElementCheck, which
 * works on the static XmlUtil.vntDoc loaded by DocLoad and also appends to
 * BaseProperty.surveyHissuFlgList and yobiFileList. Every method logs its arguments on failure and
 * rethrows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;

namespace Nouhin.Src.Model.Check
{
    /// <summary>
    /// SurveyModel
    /// </summary>
    public partial class SurveyModel : BaseModel
    {
        /// <summary>チェック対象フォルダパス</summary>
        private string checkFolderPath = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SurveyModel()
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="argFolderPath">メディアのパス</param>
        public SurveyModel(string argFolderPath)
        {
            // CheckSurvey always works on this stored path; an instance built with the
            // parameterless constructor keeps the empty string and passes it on as the folder to
            // check.
            this.checkFolderPath = argFolderPath;
        }

        /// <summary>
        /// Surveyフォルダチェック
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        public void CheckSurvey(int intMedNo)
        {
            logger.Info("START");
            try
            {
                // 1回目
                if (intMedNo == 1)
                {
                    // Media 1 starts a new check, so entries recorded while checking earlier media
                    // are dropped; later media append to the same lists. yobiFileList is filled
                    // from the 予備 elements in SurveyElementCheck.
                    BaseProperty.subSubFolderDuplicateCheckList.Clear();
                    BaseProperty.yobiFileList.Clear();
                }

                // Both checks receive the same folder and media number; the file check runs first,
                // and an exception from it skips the folder check because it is rethrown below.
                this.SurveyFileCheck(this.checkFolderPath, intMedNo);
                this.SurveyFolderCheck(this.checkFolderPath, intMedNo);
            }
            catch (Exception ex)
            {
                logger.Error("Surveyフォルダチェックでエラーが発生しました。" + ex);
                logger.Error("メディア番号：" + intMedNo);
                // A bare throw rethrows the same exception with its original stack trace after the
                // media number has been logged.
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// SURVEYフォルダのファイルチェック
        /// </summary>
        /// <param name="strSurveyPath">Surveyフォルダパス</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyFileCheck(string strSurveyPath, int intMedNo)
        {
            logger.Info("START");
            try
            {
                // An empty result, or a first entry that is null or empty, is treated as a folder
                // with no files, and the method returns before any check, including the IsFile
                // call at the end; the END log line is skipped too.
                var aryFile = ComUtil.GetFile(strSurveyPath);

                if (aryFile.Length == 0 || string.IsNullOrEmpty(aryFile[0]))
                {
                    return;
                }

                // SURVEY.XML存在チェック
                if (System.IO.File.Exists(strSurveyPath + "\\SURVEY.XML"))
                {
                    // SURVEY.XMLをリストに追加
                    FileFolderExistsCheckUtil.Add(strSurveyPath + "\\SURVEY.XML", intMedNo, false);

                    // SURVEY02.DTD存在チェック
                    bool fileFlag = System.IO.File.Exists(strSurveyPath + "\\SURVEY02.DTD");
                    // A missing DTD is reported with code 3033 behind the prefix from
                    // SetPathEcd14, and the DTD name is passed as the message parameter; the
                    // content check below is then skipped because fileFlag is false.
                    if (!fileFlag)
                    {
                        string strPostECD = ComUtil.SetPathEcd14(1, "SURVEY/", "0");
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/", strPostECD + "3033", new string[] { "SURVEY02.DTD" });
                    }

                    // SURVEY.XMLが1回目の場合
                    if (FileFolderExistsCheckUtil.GetFirstMediaNum("SURVEY.XML") == intMedNo && fileFlag)
                    {
                        // Receives the folder path, not the file path; SurveyXmlCheck joins the
                        // file name itself.
                        SurveyXmlCheck(strSurveyPath, intMedNo);
                    }
                }

                // 直下にファイルチェック(文言設定ファイル読み込み)
                string[] aryElement = { "SURVEY.XML", "SURVEY02.DTD" };
                // Passes the two names expected directly under SURVEY/ together with the media
                // number; this runs whether or not SURVEY.XML exists, and only the early return
                // above skips it.
                ComUtil.IsFile(strSurveyPath, "SURVEY/", aryElement, intMedNo, 1);
            }
            catch (Exception ex)
            {
                logger.Error("SURVEYフォルダのファイルチェックでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// SURVEY.XMLのチェック
        /// </summary>
        /// <param name="strSurveyPath">Surveyフォルダパス</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyXmlCheck(string strSurveyPath, int intMedNo)
        {
            logger.Info("START");
            try
            {
                // XML構文チェック
                if (XmlUtil.IsDtd(strSurveyPath + "\\", "SURVEY.XML", "SURVEY02.DTD") == false)
                {
                    string strPostECD = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/SURVEY.XML", "0");
                    // When XmlUtil.strMsg holds text, that text is reported as an XML syntax error
                    // through OutPut; otherwise an error code is built from the prefix plus
                    // XmlUtil.strECD5_8 with XmlUtil.arystrParam as parameters. Both are static
                    // XmlUtil fields read straight after IsDtd.
                    if (!string.IsNullOrEmpty(XmlUtil.strMsg))
                    {
                        ComUtil.OutPut(intMedNo, "SURVEY/SURVEY.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS, 2);
                    }
                    else
                    {
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/SURVEY.XML", strPostECD + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                    }

                    return;
                }

                // The folder path and file name are joined with a backslash to form the full path
                // that DocLoad opens.
                SurveyElementCheck(strSurveyPath + "\\SURVEY.XML", intMedNo);
            }
            catch (Exception ex)
            {
                logger.Error("SURVEY.XML のチェックでエラーが発生しました。", ex);
                logger.Error("チェック対象フォルダパス：" + strSurveyPath);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }
            logger.Info("END");
        }
        /// <summary>
        /// SURVEY.XMLの要素チェック
        /// </summary>
        /// <param name="strFileName">SURVEY.XMLのファイルパス</param>
        /// <param name="intMedNo">メディア番号</param>
        public void SurveyElementCheck(string strFileName, int intMedNo)
        {
            logger.Info("START");
            try
            {
                List<XElement> lstElement = new List<XElement>();
                // DocLoad puts the parsed document in the static XmlUtil.vntDoc, and every later
                // check in this method reads that shared field, so no other document may be loaded
                // while this method runs.
                XmlUtil.DocLoad(strFileName);

                // Each ItemCheck call names the element, a flag, a check kind and a length range,
                // followed by three extra values; here the ckExact kind gets a fixed text as its
                // first extra value.
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "適用要領基準", false, "ckExact", 0, 30, "NEXCO測量編201507", "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "助言番号", false, "ckHan", 0, 8, "", "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "製品仕様書名または作業規程名", false, "ckReg", 0, 254, "", "", "");

                // For these folder-name items the comma list spells the displayed folder name
                // letter by letter, each letter in upper and lower case, and the next argument
                // holds that name in brackets.
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "基準点測量成果格納用フォルダ名", true, "ckLHan", 0, 8, "sKk,sIi,sTt,sEe,sNn", "「 KITEN 」", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "水準測量成果格納用フォルダ名", true, "ckLHan", 0, 8, "sSs,sUu,sIi,sJj,sUu,sNn", "「 SUIJUN 」", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "地形測量成果格納用フォルダ名", true, "ckLHan", 0, 8, "sCc,sHh,sIi,sKk,sEe,sIi", "「 CHIKEI 」", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "路線測量成果格納用フォルダ名", true, "ckLHan", 0, 8, "sRr,sOo,sSs,sEe,sNn", "「 ROSEN 」", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "河川測量成果格納用フォルダ名", true, "ckLHan", 0, 8, "sKk,sAa,sSs,sEe,sNn", "「 KASEN 」", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "用地測量成果格納用フォルダ名", true, "ckLHan", 0, 8, "sYy,sOo,sUu,sCc,sHh,sIi", "「 YOUCHI 」", "");

                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "ドキュメント格納用フォルダ名", true, "ckLHan", 0, 8, "sDd,sOo,sCc", "「 DOC 」", "");

                // Only when the template's NohinSurvey setting equals NouhinbutsuPathRequired are
                // folder tags collected. For each of six folder-name elements, the first
                // occurrence is upper-cased with the ja-JP culture and compared with its fixed
                // name; a match appends "sh" plus that name, e.g. "kiten" becomes "KITEN" and adds
                // "shKITEN". The DOC folder is not included.
                if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinSurvey))
                {
                    lstElement = XmlUtil.GetElementsByTagName(XmlUtil.vntDoc, "基準点測量成果格納用フォルダ名");
                    // The Count check avoids indexing into an empty list when the element is
                    // absent; any second occurrence is never looked at.
                    if (lstElement.Count > 0 && "KITEN".Equals(lstElement[0].Value.ToUpper(new CultureInfo("ja-JP", false))))
                    {
                        BaseProperty.surveyHissuFlgList.Add("shKITEN");
                    }
                    lstElement = XmlUtil.GetElementsByTagName(XmlUtil.vntDoc, "水準測量成果格納用フォルダ名");
                    if (lstElement.Count > 0 && "SUIJUN".Equals(lstElement[0].Value.ToUpper(new CultureInfo("ja-JP", false))))
                    {
                        BaseProperty.surveyHissuFlgList.Add("shSUIJUN");
                    }
                    lstElement = XmlUtil.GetElementsByTagName(XmlUtil.vntDoc, "地形測量成果格納用フォルダ名");
                    if (lstElement.Count > 0 && "CHIKEI".Equals(lstElement[0].Value.ToUpper(new CultureInfo("ja-JP", false))))
                    {
                        BaseProperty.surveyHissuFlgList.Add("shCHIKEI");
                    }
                    lstElement = XmlUtil.GetElementsByTagName(XmlUtil.vntDoc, "路線測量成果格納用フォルダ名");
                    if (lstElement.Count > 0 && "ROSEN".Equals(lstElement[0].Value.ToUpper(new CultureInfo("ja-JP", false))))
                    {
                        BaseProperty.surveyHissuFlgList.Add("shROSEN");
                    }
                    lstElement = XmlUtil.GetElementsByTagName(XmlUtil.vntDoc, "河川測量成果格納用フォルダ名");
                    if (lstElement.Count > 0 && "KASEN".Equals(lstElement[0].Value.ToUpper(new CultureInfo("ja-JP", false))))
                    {
                        BaseProperty.surveyHissuFlgList.Add("shKASEN");
                    }
                    lstElement = XmlUtil.GetElementsByTagName(XmlUtil.vntDoc, "用地測量成果格納用フォルダ名");
                    if (lstElement.Count > 0 && "YOUCHI".Equals(lstElement[0].Value.ToUpper(new CultureInfo("ja-JP", false))))
                    {
                        BaseProperty.surveyHissuFlgList.Add("shYOUCHI");
                    }
                }

                // A slash path selects 測量区域番号 under 場所情報; 測量区域番号 is read again through this path
                // before the 測量区域No check.
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "場所情報/測量区域番号", false, "ckDigit", 0, 2, "", "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "測量区域名", true, "ckReg", 0, 128, "", "", "");

                // The four latitude and longitude bounds use the ckCoordinate kind, while the
                // plane rectangular bounds below use ckReal with up to 11 characters and the
                // coordinate system number uses ckDigit with up to 2.
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "西側境界座標経度", true, "ckCoordinate", 0, 8, "",  "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "東側境界座標経度", true, "ckCoordinate", 0, 8, "",  "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "北側境界座標緯度", true, "ckCoordinate", 0, 8, "",  "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "南側境界座標緯度", true, "ckCoordinate", 0, 8, "",  "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "平面直角座標系" , true, "ckDigit", 0, 2, "", "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "西側境界平面直角座標", true, "ckReal", 0, 11, "", "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "東側境界平面直角座標", true, "ckReal", 0, 11, "", "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "北側境界平面直角座標", true, "ckReal", 0, 11, "", "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "南側境界平面直角座標", true, "ckReal", 0, 11, "", "", "");

                // 座標を入力しているか
                lstElement = XmlUtil.GetElementsByTagName(XmlUtil.vntDoc, "区域情報");

                for (int i = 0; i < lstElement.Count; i++)
                {
                    // 緯度経度が入力されているか
                    string[] strW_KEIDO = XmlUtil.SelectNodesValue(lstElement[i], "西側境界座標経度");
                    string[] strE_KEIDO = XmlUtil.SelectNodesValue(lstElement[i], "東側境界座標経度");
                    string[] strN_IDO = XmlUtil.SelectNodesValue(lstElement[i], "北側境界座標緯度");
                    string[] strS_IDO = XmlUtil.SelectNodesValue(lstElement[i], "南側境界座標緯度");

                    // 平面直角座標が入力されているか
                    string[] strHEIMEN_ZAHYO = XmlUtil.SelectNodesValue(lstElement[i], "平面直角座標系");
                    string[] strW_X = XmlUtil.SelectNodesValue(lstElement[i], "西側境界平面直角座標");
                    string[] strE_X = XmlUtil.SelectNodesValue(lstElement[i], "東側境界平面直角座標");
                    string[] strN_Y = XmlUtil.SelectNodesValue(lstElement[i], "北側境界平面直角座標");
                    string[] strS_Y = XmlUtil.SelectNodesValue(lstElement[i], "南側境界平面直角座標");

                    // Only the first value of each element counts, and it must be non-empty. For
                    // example, three longitude and latitude bounds plus an empty plane set fails,
                    // while an empty longitude and latitude set plus a full plane set passes.
                    if ((strW_KEIDO.Length > 0 && !string.IsNullOrEmpty(strW_KEIDO[0])
                        && strE_KEIDO.Length > 0 && !string.IsNullOrEmpty(strE_KEIDO[0])
                        && strN_IDO.Length > 0 && !string.IsNullOrEmpty(strN_IDO[0])
                        && strS_IDO.Length > 0 && !string.IsNullOrEmpty(strS_IDO[0]))
                        || (strHEIMEN_ZAHYO.Length > 0 && !string.IsNullOrEmpty(strHEIMEN_ZAHYO[0])
                        && strW_X.Length > 0 && !string.IsNullOrEmpty(strW_X[0])
                        && strE_X.Length > 0 && !string.IsNullOrEmpty(strE_X[0])
                        && strN_Y.Length > 0 && !string.IsNullOrEmpty(strN_Y[0])
                        && strS_Y.Length > 0 && !string.IsNullOrEmpty(strS_Y[0])))
                    {
                        continue;
                    }
                    else
                    {
                        // The failing area is reported with code 3191 and no parameter, once per
                        // incomplete 区域情報, and the loop goes on to the next area.
                        string strPostECD = ComUtil.SetPathEcd14(1, "SURVEY/SURVEY.XML", "1");
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/SURVEY.XML", strPostECD + "3191");
                    }

                }
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "測量区分", false, "ckReg", 0, 64, "", "", "");
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "測量細区分", false, "ckReg", 0, 64, "", "", "");

                string[] aryValue;
                // This one-element array is reused for every value below, because ElementCheck
                // takes an array; each loop overwrites slot 0 before calling it.
                string[] aryStrValue = new string[1];

                // 測量記録格納用フォルダパス名
                aryValue = XmlUtil.GetElement(XmlUtil.vntDoc, "測量記録フォルダパス名");
                // Each 測量記録フォルダパス名 value is checked on its own; only a value ElementCheck accepts
                // goes on to the path check, and a rejected path is reported with code 3192 and
                // the value as parameter.
                for (int j = 0; j < aryValue.Length; j++)
                {
                    aryStrValue[0] = aryValue[j];

                    // 要素チェック
                    bool blResCD = CheckUtil.ElementCheck(intMedNo, "SURVEY/SURVEY.XML", "測量記録フォルダパス名", aryStrValue, false, "ckLHan", 0, 64, "", "", "");
                    if (blResCD)
                    {
                        // SokuryoKirokuFolderNameCheck returns true for an accepted path, so the
                        // error is written when it returns false.
                        if (!SokuryoKirokuFolderNameCheck(aryStrValue[0]))
                        {
                            string strPostECD = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/SURVEY.XML", "1");
                            ComUtil.ErrOutPut(intMedNo, "SURVEY/SURVEY.XML", strPostECD + "3192", aryStrValue[0]);
                        }
                    }
                }

                // 測量成果格納用フォルダパス名
                aryValue = XmlUtil.GetElement(XmlUtil.vntDoc, "測量成果フォルダパス名");
                // Same pattern for 測量成果フォルダパス名, passing true as the flag where the record loop
                // passes false, with SokuryoSeikaFolderNameCheck and code 3193.
                for (int j = 0; j < aryValue.Length; j++)
                {
                    aryStrValue[0] = aryValue[j];

                    // 要素チェック
                    bool blResCD = CheckUtil.ElementCheck(intMedNo, "SURVEY/SURVEY.XML", "測量成果フォルダパス名", aryStrValue, true, "ckLHan", 0, 64, "", "", "");
                    if (blResCD)
                    {
                        if (!SokuryoSeikaFolderNameCheck(aryStrValue[0]))
                        {
                            string strPostECD = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/SURVEY.XML", "1");
                            ComUtil.ErrOutPut(intMedNo, "SURVEY/SURVEY.XML", strPostECD + "3193", aryStrValue[0]);
                        }
                    }
                }

                // その他データ格納用フォルダパス名
                aryValue = XmlUtil.GetElement(XmlUtil.vntDoc, "その他データフォルダパス名");
                // Same pattern for その他データフォルダパス名 with SokuryoSonotaFolderNameCheck and code 3194.
                for (int j = 0; j < aryValue.Length; j++)
                {
                    aryStrValue[0] = aryValue[j];

                    // 要素チェック
                    bool blResCD = CheckUtil.ElementCheck(intMedNo, "SURVEY/SURVEY.XML", "その他データフォルダパス名", aryStrValue, true, "ckLHan", 0, 64, "", "", "");
                    if (blResCD)
                    {
                        if (!SokuryoSonotaFolderNameCheck(aryStrValue[0]))
                        {
                            string strPostECD = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/SURVEY.XML", "1");
                            ComUtil.ErrOutPut(intMedNo, "SURVEY/SURVEY.XML", strPostECD + "3194", aryStrValue[0]);
                        }
                    }
                }

                // 測量情報/測量区域No
                aryValue = XmlUtil.GetElement(XmlUtil.vntDoc, "測量情報/測量区域No");
                string[] aryMesSections = XmlUtil.GetElement(XmlUtil.vntDoc, "場所情報/測量区域番号");

                // When the first 測量区域番号 entry is null or empty, the list is replaced by an empty
                // array, so every 測量区域No that passes ElementCheck then fails the Contains test.
                if (string.IsNullOrEmpty(aryMesSections[0]))
                {
                    aryMesSections = new string[] { };
                }

                for (int j = 0; j < aryValue.Length; j++)
                {
                    aryStrValue[0] = aryValue[j];

                    // 要素チェック
                    bool blResCD = CheckUtil.ElementCheck(intMedNo, "SURVEY/SURVEY.XML", "測量区域No", aryStrValue, false, "ckDigit", 0, 2, "", "", "");
                    if (blResCD)
                    {
                        // Contains compares whole strings exactly, so each No must match one of
                        // the area numbers as written. For example, with area numbers "01" and
                        // "02", the No "03" is reported with code 3195, and so is "1".
                        if (!aryMesSections.Contains(aryStrValue[0]))
                        {
                            string strPostECD = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/SURVEY.XML", "1");
                            ComUtil.ErrOutPut(intMedNo, "SURVEY/SURVEY.XML", strPostECD + "3195");
                        }
                    }
                }

                // 等級
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "等級", true, "ckDigit", 2, 2, "", "", "");
                // 地図情報レベル
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "地図情報レベル", true, "ckDigit", 0, 32, "", "", "");

                // 等級地図情報対選択チェック
                lstElement = XmlUtil.GetElementsByTagName(XmlUtil.vntDoc, "等級精度");

                // CheckSelectionTags reports which of 等級 and 地図情報レベル an 等級精度 element carries. Only
                // the group-1, group-2 and both-selected results pass; any other result is
                // reported with code 3196 for that element.
                for (int i = 0; i < lstElement.Count; i++)
                {
                    // 等級・地図情報レベル選択チェック
                    int intResCD = XmlUtil.CheckSelectionTags(lstElement[i], "等級", "地図情報レベル");

                    if (intResCD != Constant.SGGroup1Selected
                        && intResCD != Constant.SGGroup2Selected
                        && intResCD != Constant.SGBothSelected)
                    {
                        string strPostECD = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/SURVEY.XML", "1");
                        ComUtil.ErrOutPut(intMedNo, "SURVEY/SURVEY.XML", strPostECD + "3196");
                    }
                }

                // 画像種別
                aryValue = XmlUtil.GetElement(XmlUtil.vntDoc, "画像種別");
                // A single empty value means nothing was entered, so nothing is checked. Otherwise
                // each value must pass ElementCheck and, when non-empty, be exactly "1" or "2";
                // for example "3" gives code 3197. The same pattern follows for アナログデジタル区分 (3198)
                // and 新規修正区分 (3199).
                if (aryValue.Length == 1 && string.IsNullOrEmpty(aryValue[0]))
                {
                }
                else
                {
                    for (int j = 0; j < aryValue.Length; j++)
                    {
                        aryStrValue[0] = aryValue[j];

                        // 要素チェック
                        bool blResCD = CheckUtil.ElementCheck(intMedNo, "SURVEY/SURVEY.XML", "画像種別", aryStrValue, true, "ckDigit", 0, 2, "", "", "");
                        if (blResCD)
                        {
                            if (!string.IsNullOrEmpty(aryStrValue[0])
                                && !"1".Equals(aryStrValue[0])
                                && !"2".Equals(aryStrValue[0]))
                            {
                                string strPostECD = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/SURVEY.XML", "1");
                                ComUtil.ErrOutPut(intMedNo, "SURVEY/SURVEY.XML", strPostECD + "3197");
                            }
                        }
                    }
                }

                // 画像解像度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "解像度", true, "ckNum", 0, 7, "", "", "");

                // アナログデジタル区分
                aryValue = XmlUtil.GetElement(XmlUtil.vntDoc, "アナログデジタル区分");
                // Unlike 画像種別, which allows up to 2 digits, this ElementCheck call passes a length
                // range of 1 to 1.
                if (aryValue.Length == 1 && string.IsNullOrEmpty(aryValue[0]))
                {
                }
                else
                {
                    for (int j = 0; j < aryValue.Length; j++)
                    {
                        aryStrValue[0] = aryValue[j];

                        // 要素チェック
                        bool blResCD = CheckUtil.ElementCheck(intMedNo, "SURVEY/SURVEY.XML", "アナログデジタル区分", aryStrValue, true, "ckDigit", 1, 1, "", "", "");
                        if (blResCD)
                        {
                            if (!string.IsNullOrEmpty(aryStrValue[0])
                                && !"1".Equals(aryStrValue[0])
                                && !"2".Equals(aryStrValue[0]))
                            {
                                string strPostECD = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/SURVEY.XML", "1");
                                ComUtil.ErrOutPut(intMedNo, "SURVEY/SURVEY.XML", strPostECD + "3198");
                            }
                        }
                    }
                }

                // 新規修正区分
                aryValue = XmlUtil.GetElement(XmlUtil.vntDoc, "新規修正区分");
                // Same rule as above: values must be exactly "1" or "2" when present, and
                // otherwise code 3199 is written.
                if (aryValue.Length == 1 && string.IsNullOrEmpty(aryValue[0]))
                {
                }
                else
                {
                    for (int j = 0; j < aryValue.Length; j++)
                    {
                        aryStrValue[0] = aryValue[j];

                        // 要素チェック
                        bool blResCD = CheckUtil.ElementCheck(intMedNo, "SURVEY/SURVEY.XML", "新規修正区分", aryStrValue, true, "ckDigit", 1, 1, "", "", "");
                        if (blResCD)
                        {
                            if (!string.IsNullOrEmpty(aryStrValue[0])
                                && !"1".Equals(aryStrValue[0])
                                && !"2".Equals(aryStrValue[0]))
                            {
                                string strPostECD = ComUtil.SetPathEcd14(Constant.SearchKindFile, "SURVEY/SURVEY.XML", "1");
                                ComUtil.ErrOutPut(intMedNo, "SURVEY/SURVEY.XML", strPostECD + "3199");
                            }
                        }
                    }
                }

                // 図面面積
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "面積", true, "ckNum", 0, 6, "", "", "");

                // 図面距離
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "距離", true, "ckNum", 0, 6, "", "", "");

                // 点数
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "点数", true, "ckDigit", 0, 4, "", "", "");

                // モデル数
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "モデル数", true, "ckDigit", 0, 4, "", "", "");

                // 受注者説明文
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "受注者説明文", true, "ckReg", 0, 254, "", "", "");

                // 予備
                aryValue = XmlUtil.GetElement(XmlUtil.vntDoc, "予備");
                // Each 予備 value is trimmed and upper-cased with the ja-JP culture before it is
                // appended to yobiFileList. Because the list is cleared only on media 1, it keeps
                // values from every media, and values are added before the ItemCheck below, so a
                // value that check rejects is still listed.
                if (aryValue.Length == 1 && string.IsNullOrEmpty(aryValue[0]))
                {
                }
                else
                {
                    for (int j = 0; j < aryValue.Length; j++)
                    {
                        BaseProperty.yobiFileList.Add(aryValue[j].Trim().ToUpper(new CultureInfo("ja-JP", false)));
                    }
                }

                // The 予備 values are still checked as ckReg text of up to 254 characters after they
                // have been collected.
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "予備", true, "ckReg", 0, 254, "", "", "");

                // ソフトメーカ用TAG
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "SURVEY/SURVEY.XML", "ソフトメーカ用TAG", true, "ckReg", 0, 128, "", "", "");
            }
            catch (Exception ex)
            {
                // The exception is passed as a separate argument here, whereas CheckSurvey appends
                // it to the message text.
                logger.Error("SURVEY.XML の要素チェックでエラーが発生しました。", ex);
                logger.Error("チェック対象ファイル：" + strFileName);
                logger.Error("メディア番号：" + intMedNo);
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// 測量記録フォルダー名チェック処理
        /// </summary>
        /// <param name="strFolderName">フォルダー名</param>
        /// <returns>True : OK False : NG</returns>
        public bool SokuryoKirokuFolderNameCheck(string strFolderName)
        {
            // Despite the variable name isErr, the method returns true when the path is accepted
            // and false otherwise.
            logger.Info("START");
            try
            {
                bool isErr = false;
                // A null or empty name is rejected at once; this early return, like the next one,
                // skips the END log line.
                if (string.IsNullOrEmpty(strFolderName))
                {
                    return false;
                }

                // Upper-casing with the ja-JP culture lets the comparison ignore case, so
                // "survey/kiten/work/ktn_1" is treated as "SURVEY/KITEN/WORK/KTN_1".
                string strName = strFolderName.ToUpper(new CultureInfo("ja-JP", false));

                // 半角英数チェック
                if (!StringUtil.IsHalfAlphaDigits(strName.Substring(strName.Length - 1, 1)))
                {
                    return false;
                }

                // The remaining prefix must equal one of 21 fixed paths, written with forward
                // slashes. For example, "SURVEY/KITEN/WORK/KTN_12" leaves
                // "SURVEY/KITEN/WORK/KTN_1", which matches none of them, so it is rejected.
                string strPath = strName.Substring(0, strName.Length - 1);
                if (strPath.Equals("SURVEY/KITEN/WORK/KTN_")
                    || strPath.Equals("SURVEY/SUIJUN/WORK/SJN_")
                    || strPath.Equals("SURVEY/CHIKEI/WORK/HETS_")
                    || strPath.Equals("SURVEY/CHIKEI/WORK/SATU_")
                    || strPath.Equals("SURVEY/CHIKEI/WORK/KUSAN_")
                    || strPath.Equals("SURVEY/CHIKEI/WORK/ZUKA_")
                    || strPath.Equals("SURVEY/CHIKEI/WORK/ZUHEN_")
                    || strPath.Equals("SURVEY/CHIKEI/WORK/MPDG_")
                    || strPath.Equals("SURVEY/CHIKEI/WORK/ORTH_")
                    || strPath.Equals("SURVEY/CHIKEI/WORK/OCHK_")
                    || strPath.Equals("SURVEY/ROSEN/WORK/RCYUSN_")
                    || strPath.Equals("SURVEY/ROSEN/WORK/RZYUO_")
                    || strPath.Equals("SURVEY/ROSEN/WORK/RSYOS_")
                    || strPath.Equals("SURVEY/ROSEN/WORK/RHABA_")
                    || strPath.Equals("SURVEY/KASEN/WORK/WSINS_")
                    || strPath.Equals("SURVEY/YOUCHI/WORK/YSIRYO_")
                    || strPath.Equals("SURVEY/YOUCHI/WORK/YKYOK_")
                    || strPath.Equals("SURVEY/YOUCHI/WORK/YKYOS_")
                    || strPath.Equals("SURVEY/YOUCHI/WORK/YTENKN_")
                    || strPath.Equals("SURVEY/YOUCHI/WORK/YMENSK_")
                    || strPath.Equals("SURVEY/YOUCHI/WORK/YZISKZ_"))
                {
                    isErr = true;
                }

                logger.Info("END");
                // True only when the last character passed the check and the prefix matched one of
                // the listed paths.
                return isErr;
            }
            catch (Exception ex)
            {
                logger.Error("測量記録フォルダー名のチェックでエラーが発生しました。" + ex);
                logger.Error("測量記録フォルダー名：" + strFolderName);
                // The name is logged before rethrowing, so the caller's own catch block logs the
                // failure as well.
                throw;
            }
        }
    }
}
