/*
 * Validates the root folder of a delivery medium. It checks the INDEX_D.XML index against its DTD
 * and then its element values, then checks for the required files and the required subfolders
 * directly under the root. CheckRoot runs these three checks in order. Findings are reported
 * through ComUtil output calls rather than by throwing, so a failing check does not stop the ones
 * after it. The item checks read the document that XmlUtil.DocLoad leaves in the shared
 * XmlUtil.vntDoc. Several rules depend on the shared template and standard settings held in
 * BaseProperty.
 */
using System;
using System.IO;
using System.Linq;

using Nouhin.Src.Prop;
using Nouhin.Src.Model;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Common.Definitions;

namespace Nouhin.Src.Model.Check
{
    /// <summary>
    /// ルート直下の検査を行います。
    /// </summary>
    public class RootModel : BaseModel
    {
        /// <summary>
        /// Set only by the one-argument constructor; every check method takes its root path as a
        /// parameter instead of reading this field.
        /// </summary>
        string checkFolderPath = "";
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public RootModel()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// radiobutton選択のときのコンストラクタ
        /// </summary>
        public RootModel(string argFolderPath)
        {
            checkFolderPath = argFolderPath;
        }

        /// <summary>
        /// ルート直下の検査を行います。
        /// </summary>
        /// <param name="strPath">ルートフォルダのフルパス</param>
        /// <param name="intMedNo">メディア番号</param>
        public void CheckRoot(string strPath, int intMedNo)
        {
            // Each method writes START and END log lines; END is skipped when a method returns
            // early or throws.
            logger.Info("START");

            // The three checks run in this order, and a check that finds problems returns
            // normally, so the later checks still run; only an exception skips the remaining
            // steps.
            try
            {
                // INDEX_D.XMLファイルのチェック
                this.RootXmlCheck(strPath, intMedNo);

                // 指定されたフォルダ直下に必要なファイルが有るかチェック
                this.RootFileCheck(strPath, intMedNo);

                // ルート直下チェック
                this.RootFolderCheck(strPath, intMedNo);
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, the exception is appended to the message text instead
                // of being passed as a separate argument.
                logger.Error("ルートフォルダチェックでエラーが発生しました。" + ex);
                logger.Error("ルートフォルダのパス名：" + strPath);
                logger.Error("メディア番号：" + intMedNo);
                // 呼び出し元にスロー
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// INDEX_D.XMLファイルのチェック
        /// </summary>
        public void RootXmlCheck(string strPath, int intMedNo)
        {
            // Reports the DTD problem and stops, or hands off to IndexElementCheck when the
            // declaration is valid.
            logger.Info("START");

            try
            {
                // INDEX_Dファイルが改行から始まらない、またはドキュメントタイプ宣言が有効かチェック
                bool boolDtd = XmlUtil.IsDtd(strPath + @"\", "INDEX_D.XML", "INDE_D03.DTD");
                // A failed DTD check means the element checks cannot be trusted, so they are
                // skipped entirely.
                if (!boolDtd)
                {
                    string ecdOutPut;

                    // Builds the leading part of the error code with search kind 1, an empty path
                    // and flag "0"; the detail code from XmlUtil.strECD5_8 is appended below.
                    ecdOutPut = ComUtil.SetPathEcd14(1, "", "0");

                    // XmlUtil.strMsg is shared state left by the IsDtd call. A non-empty message
                    // is reported as an XML syntax error; otherwise a coded error is emitted with
                    // the parameters IsDtd collected.
                    if (!string.IsNullOrEmpty(XmlUtil.strMsg))
                    {
                        ComUtil.OutPut(intMedNo, "INDEX_D.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS, 2);
                    }
                    else
                    {
                        ComUtil.ErrOutPut(intMedNo, "", ecdOutPut + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray());
                    }

                    // The early return skips IndexElementCheck and the END log line, but CheckRoot
                    // still goes on to the file and folder checks.
                    return;
                }

                // インデックスの要素チェック
                IndexElementCheck(strPath, intMedNo);// INDEX_D.XML
            }
            catch (Exception ex)
            {
                logger.Error("ルートXMLチェックでエラーが発生しました。", ex);
                logger.Error("ルートフォルダのパス名：" + strPath);
                logger.Error("メディア番号：" + intMedNo);
                // 呼び出し元にスロー
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// インデックスの要素チェック
        /// </summary>
        public void IndexElementCheck(string strPath, int intMedNo)
        {
            logger.Info("START");

            try
            {
                // Constant.IndexFilePath is appended directly to the root path, so it must supply
                // its own separator.
                string strFullPath = strPath + Constant.IndexFilePath;//ルートフォルダのパス

                // XMLファイルをロードする
                bool boolRes = XmlUtil.DocLoad(strFullPath);
                // If the document cannot be loaded, the loader's message is reported as an XML
                // syntax error and none of the element checks run, because they all read
                // XmlUtil.vntDoc.
                if (!boolRes)
                {
                    ComUtil.OutPut(intMedNo, "INDEX_D.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS, 2);

                    return;
                }

                // メディア番号チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "メディア番号", false, "ckDigit", 0, 8, "", "", "");

                // メディア総枚数チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "メディア総枚数", false, "ckDigit", 0, 8, "", "", "");

                string strKijun;
                //標準仕様書ごとにチェックをかける
                if (Constant.DenshiyouryouStandard3.Equals(BaseProperty.yoryoKijun))
                {//外観・出来形　改定バージョン
                    // The dates are compared as strings, so the ordering holds only when both
                    // values use the same fixed-width form. The newest threshold is tested first,
                    // so a contract date at or after StandardDate4 picks 202507 even though it
                    // also passes the StandardDate3 test.
                    if (Constant.StandardDate4.CompareTo(BaseProperty.templateProperty.KeiyakuDate) <= 0)
                    {//202507以降の年月日
                        strKijun = "NEXCO共通編202507";
                    }
                    else if (Constant.StandardDate3.CompareTo(BaseProperty.templateProperty.KeiyakuDate) <= 0)
                    {//202207以降の年月日
                        strKijun = "NEXCO共通編202207";
                    }
                    else
                    {//その他
                        strKijun = "NEXCO共通編202107";
                    }
                    // ckExact requires the element to equal the chosen standard string exactly.
                    CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "適用要領基準", false, "ckExact", 0, 0, strKijun, "", "");
                }
                else
                {

                    // Any standard other than DenshiyouryouStandard3 expects the fixed 201507
                    // value, whatever the contract date.
                    CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "適用要領基準", false, "ckExact", 0, 0, "NEXCO共通編201507", "", "");
                }

                //報告書フォルダ名チェック　ファイル有無条件により必須項目をかえる
                if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinReport))
                {
                    // When the template marks the report deliverable as required, the fourth
                    // argument is false, the same value used for always-present items such as the
                    // media number. Otherwise it is true.
                    CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "報告書フォルダ名", false, "ckLHan", 0, 127, "sRr,sEe,sPp,sOo,sRr,sTt", "「 REPORT 」", "");
                }
                else
                {
                    CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "報告書フォルダ名", true, "ckLHan", 0, 127, "sRr,sEe,sPp,sOo,sRr,sTt", "「 REPORT 」", "");
                }
                //オリジナルファイルフォルダ名チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "報告書オリジナルファイルフォルダ名", true, "ckLHan", 0, 127, "sRr,sEe,sPp,sOo,sRr,sTt,s/,sOo,sRr,sGg", "「 REPORT/ORG 」", "");

                //図面フォルダ名チェック　ファイル有無条件により必須項目をかえる
                if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinDrawing))
                {
                    // The drawing folder follows the same rule as the report folder, keyed on
                    // NohinDrawing.
                    CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "図面フォルダ名", false, "ckLHan", 0, 127, "sDd,sRr,sAa,sWw,sIi,sNn,sGg", "「 DRAWING 」", "");
                }
                else
                {
                    CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "図面フォルダ名", true, "ckLHan", 0, 127, "sDd,sRr,sAa,sWw,sIi,sNn,sGg", "「 DRAWING 」", "");
                }

                //写真フォルダ名チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "写真フォルダ名", true, "ckLHan", 0, 127, "sPp,sHh,sOo,sTt,sOo", "「 PHOTO 」", "");

                //測量フォルダ名チェック　ファイル有無条件により必須項目をかえる
                if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinSurvey))
                {
                    // The survey folder follows the same rule, keyed on NohinSurvey.
                    CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "測量データフォルダ名", false, "ckLHan", 0, 127, "sSs,sUu,sRr,sVv,sEe,sYy", "「 SURVEY 」", "");
                }
                else
                {
                    CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "測量データフォルダ名", true, "ckLHan", 0, 127, "sSs,sUu,sRr,sVv,sEe,sYy", "「 SURVEY 」", "");
                }


                //地質フォルダ名チェック　ファイル有無条件により必須項目をかえる
                if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinBoring))
                {
                    // The boring folder follows the same rule, keyed on NohinBoring.
                    CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "地質データフォルダ名", false, "ckLHan", 0, 127, "sBb,sOo,sRr,sIi,sNn,sGg", "「 BORING 」", "");
                }
                else
                {
                    CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "地質データフォルダ名", true, "ckLHan", 0, 127, "sBb,sOo,sRr,sIi,sNn,sGg", "「 BORING 」", "");
                }

                //業務実績システムバージョン番号チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "業務実績システムバージョン番号", false, "ckNum", 0, 12, "", "", "");

                //業務実績システム登録番号チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "業務実績システム登録番号", false, "ckHan", 0, 11, "", "", "");

                //設計書コードがひとつも記入されていないかチェック
                string[] strContentsCode = XmlUtil.GetElement(XmlUtil.vntDoc, "設計書コード");
                // Passes if any design code has non-whitespace text. An empty result array, or one
                // holding only blank values, leaves the flag false.
                bool boolContentsCode = false;
                foreach (string strCode in strContentsCode)
                {
                    if (!string.IsNullOrEmpty(strCode.Trim()))
                    {
                        boolContentsCode = true;
                        break;
                    }
                }
                // Error 3123 is raised once for the whole document, separate from the per-value
                // checks on the codes that follow.
                if (!boolContentsCode)
                {
                    string ecdOutPut;
                    ecdOutPut = ComUtil.SetPathEcd14(Constant.SearchKindFile, "INDEX_D.XML", "1");
                    ComUtil.ErrOutPut(intMedNo, "INDEX_D.XML", ecdOutPut + "3123");
                }

                //設計書コードチェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "設計書コード", true, "ckHan", 0, 30, "", "", "");

                //業務名称チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "業務名称", false, "ckReg", 0, 254, "", "", "");

                //住所コードチェック（5桁）
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "住所コード", true, "ckDigit", 5, 5, "", "", "");

                //住所チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "住所", true, "ckReg", 0, 254, "", "", "");

                //L.住所情報 住所コードまたは住所タグ内のいずれかへ「_」半角アンダーバー（記述なし）のチェック
                bool boolCityCode = XmlUtil.CheckAtLeastOneNoneEmptyTextNode(XmlUtil.vntDoc, "住所情報", "住所コード");
                // Reports 3124 when no address code under the address information has text. The
                // address text itself is checked separately and reports 3125.
                if (!boolCityCode)
                {
                    string ecdOutPut;
                    ecdOutPut = ComUtil.SetPathEcd14(Constant.SearchKindFile, "INDEX_D.XML", "1");
                    ComUtil.ErrOutPut(intMedNo, "INDEX_D.XML", ecdOutPut + "3124");
                }
                // Same test as above for the address element.
                bool boolJush1 = XmlUtil.CheckAtLeastOneNoneEmptyTextNode(XmlUtil.vntDoc, "住所情報", "住所");
                if (!boolJush1)
                {
                    string ecdOutPut;
                    ecdOutPut = ComUtil.SetPathEcd14(Constant.SearchKindFile, "INDEX_D.XML", "1");
                    ComUtil.ErrOutPut(intMedNo, "INDEX_D.XML", ecdOutPut + "3125");
                }

                //契約履行期間・着手チェック（半角数字英記号）
                bool boolChakushu = CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "履行期間-着手", false, "ckHan", 0, 10, "x1,x1,x1,x1,s-,x1,x1,s-,x1,x1", "「yyyy-mm-dd」形式", "");
                // The date is compared with the template only when the format check passed, so a
                // malformed date produces a single format error and no mismatch error.
                if (boolChakushu)
                {
                    string[] strChakushu = XmlUtil.GetElement(XmlUtil.vntDoc, "履行期間-着手");
                    // Only the first occurrence is compared, as an exact string match against the
                    // template value. For example, 2023-04-01 in the file against 2023-04-02 in
                    // the template gives error 3126.
                    if (strChakushu[0] != BaseProperty.templateProperty.Chakushu)
                    {
                        string ecdOutPut;
                        ecdOutPut = ComUtil.SetPathEcd14(Constant.SearchKindFile, "INDEX_D.XML", "1");
                        ComUtil.ErrOutPut(intMedNo, "INDEX_D.XML", ecdOutPut + "3126");
                    }
                }

                //契約履行期間・完了チェック（半角数字英記号）
                bool boolKanryo = CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "履行期間-完了", false, "ckHan", 0, 10, "x1,x1,x1,x1,s-,x1,x1,s-,x1,x1", "「yyyy-mm-dd」形式", "");
                // Same rule as the start date, compared with the template Kanryo value and
                // reporting 3127.
                if (boolKanryo)
                {
                    string[] strKanryo = XmlUtil.GetElement(XmlUtil.vntDoc, "履行期間-完了");
                    if (strKanryo[0] != BaseProperty.templateProperty.Kanryo)
                    {
                        string ecdOutPut;
                        ecdOutPut = ComUtil.SetPathEcd14(Constant.SearchKindFile, "INDEX_D.XML", "1");
                        ComUtil.ErrOutPut(intMedNo, "INDEX_D.XML", ecdOutPut + "3127");
                    }
                }

                // 測地系チェック必須入力 半角検査
                bool boolSokuchi = CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "測地系", false, "ckDigit", 2, 2, "", "", "");
                // The allowed values are checked only after the two-digit format passes. Only the
                // first occurrence is tested, and anything other than 00, 01 or 99 reports 3128.
                if (boolSokuchi)
                {
                    string[] strSokuchi;
                    strSokuchi = XmlUtil.GetElement(XmlUtil.vntDoc, "測地系");
                    string[] strPatternSokuchi = { "00", "01", "99" };
                    if (!strPatternSokuchi.Contains(strSokuchi[0]))
                    {
                        string ecdOutPut = ComUtil.SetPathEcd14(Constant.SearchKindFile, "INDEX_D.XML", "1");
                        ComUtil.ErrOutPut(intMedNo, "INDEX_D.XML", ecdOutPut + "3128");
                    }
                }

                //対象水系路線コード（5桁）
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "対象水系路線コード", true, "ckDigit", 5, 5, "", "", "");

                //対象水系路線名チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "対象水系路線名", true, "ckReg", 0, 254, "", "", "");

                //現道-旧道区分チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "現道-旧道区分", true, "ckDigit", 1, 1, "s0123", "「現道:1」、「旧道:2」、「新道:3」、「未調査:0」のいずれかに", "");

                //対象河川コード
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "対象河川コード", true, "ckDigit", 0, 10, "", "", "");

                //左右岸上下線コード
                bool boolright = CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "左右岸上下線コード", true, "ckDigit", 2, 2, "", "", "");
                // Every occurrence is tested, not just the first. Blank values are skipped, and
                // each non-blank value outside the list adds its own 3129 error, so two bad values
                // give two errors.
                if (boolright)
                {
                    string[] strRight;
                    strRight = XmlUtil.GetElement(XmlUtil.vntDoc, "左右岸上下線コード");
                    string[] strPatternRight = { "01", "02", "03", "99", "10", "20", "30", "99" };
                    for (int i = 0; i < strRight.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(strRight[i].Trim()) && !strPatternRight.Contains(strRight[i]))
                        {
                            string ecdOutPut = ComUtil.SetPathEcd14(Constant.SearchKindFile, "INDEX_D.XML", "1");
                            ComUtil.ErrOutPut(intMedNo, "INDEX_D.XML", ecdOutPut + "3129");
                        }
                    }
                }

                //起点側測点-n
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "起点側測点-n", true, "ckDigit", 4, 4, "", "", "");

                //起点側測点-m
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "起点側測点-m", true, "ckDigit", 3, 3, "", "", "");

                //終点側測点-n
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "終点側測点-n", true, "ckDigit", 4, 4, "", "", "");

                //終点側測点-m
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "終点側測点-m", true, "ckDigit", 3, 3, "", "", "");

                //起点側距離標-n
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "起点側距離標-n", true, "ckDigit", 3, 3, "", "", "");

                //起点側距離標-m
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "起点側距離標-m", true, "ckDigit", 3, 3, "", "", "");

                //終点側距離標-n
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "終点側距離標-n", true, "ckDigit", 3, 3, "", "", "");

                //終点側距離標-m
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "終点側距離標-m", true, "ckDigit", 3, 3, "", "", "");

                //西側境界座標経度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "西側境界座標経度", false, "ckCoordinate", 7, 8, "", "", "");

                //東側境界座標経度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "東側境界座標経度", false, "ckCoordinate", 7, 8, "", "", "");

                //北側境界座標緯度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "北側境界座標緯度", false, "ckCoordinate", 7, 8, "", "", "");

                //南側境界座標緯度
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "南側境界座標緯度", false, "ckCoordinate", 7, 8, "", "", "");

                //施設名称チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "施設名称", true, "ckReg", 0, 254, "", "", "");

                //発注者機関コードチェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "発注者機関コード", false, "ckDigit", 0, 8, "", "", "");

                //発注者機関事務所名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "発注者機関事務所名", false, "ckReg", 0, 254, "", "", "");

                //受注者名
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "受注者名", false, "ckReg", 0, 254, "", "", "");

                //受注者コード
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "受注者コード", false, "ckHan", 0, 10, "", "", "");

                //主な業務の内容
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "主な業務の内容", false, "ckDigit", 1, 1, "s1234", "1～4 の数字", "");

                //業務分野コード
                bool boolGyomu = CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "業務分野コード", true, "ckHan", 7, 7, "", "", "");

                //業務キーワード
                bool boolKey = CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "業務キーワード", true, "ckReg", 0, 20, "", "", "");

                //L.業務情報 業務分野コードまたは業務キーワードタグ内のいずれかへ「_」半角アンダーバー（記述なし）のチェック
                bool boolGyomuCode = XmlUtil.CheckAtLeastOneNoneEmptyTextNode(XmlUtil.vntDoc, "業務情報", "業務分野コード");
                // Reports 3130 when no business-field code under the business information has
                // text, and 3131 below when no keyword does. These are separate from the per-value
                // ItemCheck results above.
                if (!boolGyomuCode)
                {
                    string ecdOutPut;
                    ecdOutPut = ComUtil.SetPathEcd14(Constant.SearchKindFile, "INDEX_D.XML", "1");
                    ComUtil.ErrOutPut(intMedNo, "INDEX_D.XML", ecdOutPut + "3130");
                }
                // Same test as above for the business keywords.
                bool boolGyomuKey = XmlUtil.CheckAtLeastOneNoneEmptyTextNode(XmlUtil.vntDoc, "業務情報", "業務キーワード");
                if (!boolGyomuKey)
                {
                    string ecdOutPut;
                    ecdOutPut = ComUtil.SetPathEcd14(Constant.SearchKindFile, "INDEX_D.XML", "1");
                    ComUtil.ErrOutPut(intMedNo, "INDEX_D.XML", ecdOutPut + "3131");
                }

                //業務概要
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "業務概要", false, "ckReg", 0, 600, "", "", "");

                //予備チェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "予備", true, "ckReg", 0, 254, "", "", "");

                //ソフトメーカ用タグチェック
                CheckUtil.ItemCheck(XmlUtil.vntDoc, intMedNo, "INDEX_D.XML", "ソフトメーカ用TAG", true, "ckReg", 0, 254, "", "", "");

            }
            catch (Exception ex)
            {
                logger.Error("INDEX_D.XMLの内容チェックでエラーが発生しました。", ex);
                logger.Error("ルートフォルダのパス名：" + strPath);
                logger.Error("メディア番号：" + intMedNo);
                // 呼び出し元にスロー
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// ファイルチェック
        /// </summary>
        public void RootFileCheck(string strPath, int intMedNo)
        {
            // Media number 1 must carry the full set of five root files; any other medium needs
            // only the index and its DTD.
            logger.Info("START");

            try
            {
                // 指定されたフォルダ直下にINDEX_D.XML、INDE_D03.DTD、CCDEF.FES、NOUHIN.XML、KEIKOKU.XMLファイルが有るかチェック
                string[] strFileList1 = { "INDEX_D.XML", "INDE_D03.DTD", "CCDEF.FES", "NOUHIN.XML", "KEIKOKU.XML" };
                string[] strFileList2 = { "INDEX_D.XML", "INDE_D03.DTD" };
                // The equality is on the number alone; a media number of 0 or less also takes the
                // shorter list.
                if (intMedNo == 1)
                {
                    ComUtil.IsFile(strPath, "", strFileList1, intMedNo, 1);
                }
                else
                {
                    ComUtil.IsFile(strPath, "", strFileList2, intMedNo, 1);
                }
            }
            catch (Exception ex)
            {
                logger.Error("ルートファイルチェックでエラーが発生しました。", ex);
                logger.Error("ルートフォルダのパス名：" + strPath);
                logger.Error("メディア番号：" + intMedNo);
                // 呼び出し元にスロー
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// ルート直下チェック
        /// </summary>
        public void RootFolderCheck(string strPath, int intMedNo)
        {
            // Creates the JH folder if it is missing, then verifies all six expected subfolders.
            logger.Info("START");

            try
            {
                // 指定されたフォルダ直下にJH、REPORT、DRAWING、PHOTO、SURVEY、BORINGフォルダが有るかチェック
                string[] strFolderList = { "JH", "REPORT", "DRAWING", "PHOTO", "SURVEY", "BORING" };
                // JHフォルダが存在なかったら、JHフォルダを作成します
                if (Directory.Exists(strPath) && !Directory.Exists(strPath + @"\" + "JH"))
                {
                    // JH is created before the existence check, so whenever the root exists it is
                    // never reported missing. This check writes to the medium as well as reading
                    // it.
                    Directory.CreateDirectory(strPath + @"\" + "JH");
                }
                // If the root does not exist, nothing is created, and the folder check does the
                // reporting.
                ComUtil.IsFolder(strPath, "", strFolderList, intMedNo, 0);
            }
            catch (Exception ex)
            {
                logger.Error("ルートフォルダチェックでエラーが発生しました。", ex);
                logger.Error("ルートフォルダのパス名：" + strPath);
                logger.Error("メディア番号：" + intMedNo);
                // 呼び出し元にスロー
                throw;
            }

            logger.Info("END");
        }

    }
}
