/*
 * Reads a registration management XML file from a fixed location under the temp folder and copies
 * its element values into a new TourokuMgntProperty. That object is then stored in the static
 * BaseProperty.tourokuMgntProperty, where other code can read it. The static field is only
 * replaced once every value has been read. On any failure the error is logged and the exception is
 * rethrown, so LoadTouroku either returns true or throws; it never returns false.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Key;
using System;
using System.Xml.Linq;

namespace Nouhin.Src.Model
{
    /// <summary>
    /// Holds no state of its own; the result of LoadTouroku goes to the shared static property
    /// instead of a field on this model.
    /// </summary>
    public class Wizard01AModel : BaseModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Wizard01AModel()
        {
        }

        /// <summary>
        /// 登録票管理ファイル読み込み処理
        /// </summary>
        /// <returns>読み込み成功可否</returns>
        public bool LoadTouroku()
        {
            // END is logged only on success, because the catch block rethrows before reaching it.
            logger.Info("START");

            try
            {
                // XMLファイルパスの取得
                string tmpFolderPath = Environment.GetEnvironmentVariable(Constant.EnvPathTemp);
                // The path is built by plain concatenation with a backslash before the file name.
                // If the environment variable is unset, GetEnvironmentVariable returns null and
                // concatenation treats it as empty, so the path no longer starts at the temp
                // folder.
                string xmlPath = tmpFolderPath + Constant.KeyFolderPath + "\\" + Constant.TourokuXmlFileName;

                // XDocument.Load throws if the file is missing or not well-formed XML. If the root
                // is not named insidedata, Element returns null, and the first member access below
                // throws NullReferenceException.
                var xmlele = XDocument.Load(xmlPath).Element("insidedata");

                // 登録票管理情報プロパティの作成
                TourokuMgntProperty property = new TourokuMgntProperty();
                // Element returns null for a missing child, so reading .Value on it throws; in
                // effect every tag read this way is required. Values are copied as raw strings
                // with no conversion or validation, and an empty element yields an empty string.
                property.TourokuNumYear = xmlele.Element("登録番号").Element("登録番号_登録年").Value;
                property.TourokuNumOrder = xmlele.Element("登録番号").Element("登録番号_登録順").Value;
                property.TourokuNum2 = xmlele.Element("登録番号").Element("登録番号_補助番号").Value;
                property.TourokuKeitaiNum = xmlele.Element("登録資料形態").Element("登録形態数").Value;
                // Form slots 1 to 4 are optional and checked independently. A slot is copied only
                // when 形態N exists and is non-empty; the matching 数量N is then required. For
                // example, if 形態1 holds text and 形態2 is empty, Keitai1 and Suuryou1 are set, slot
                // 2 is skipped, and slots 3 and 4 are still checked.
                if (xmlele.Element("登録資料形態").Element("形態1") != null &&
                    !string.IsNullOrEmpty(xmlele.Element("登録資料形態").Element("形態1").Value))
                {
                    property.Keitai1 = xmlele.Element("登録資料形態").Element("形態1").Value;
                    property.Suuryou1 = xmlele.Element("登録資料形態").Element("数量1").Value;
                }
                if (xmlele.Element("登録資料形態").Element("形態2") != null &&
                    !string.IsNullOrEmpty(xmlele.Element("登録資料形態").Element("形態2").Value))
                {
                    property.Keitai2 = xmlele.Element("登録資料形態").Element("形態2").Value;
                    property.Suuryou2 = xmlele.Element("登録資料形態").Element("数量2").Value;
                }
                if (xmlele.Element("登録資料形態").Element("形態3") != null &&
                    !string.IsNullOrEmpty(xmlele.Element("登録資料形態").Element("形態3").Value))
                {
                    property.Keitai3 = xmlele.Element("登録資料形態").Element("形態3").Value;
                    property.Suuryou3 = xmlele.Element("登録資料形態").Element("数量3").Value;
                }
                if (xmlele.Element("登録資料形態").Element("形態4") != null &&
                    !string.IsNullOrEmpty(xmlele.Element("登録資料形態").Element("形態4").Value))
                {
                    property.Keitai4 = xmlele.Element("登録資料形態").Element("形態4").Value;
                    property.Suuryou4 = xmlele.Element("登録資料形態").Element("数量4").Value;
                }
                property.Shiryoumei = xmlele.Element("基本情報").Element("資料名").Value;
                property.KeiyakuNum = xmlele.Element("基本情報").Element("契約番号").Value;
                property.TecrisNum = xmlele.Element("基本情報").Element("TECRIS登録番号").Value;
                property.CorinsNum = xmlele.Element("基本情報").Element("CORINS登録番号").Value;
                property.Year = xmlele.Element("基本情報").Element("発生年").Value;
                property.Month = xmlele.Element("基本情報").Element("発生月").Value;
                property.IraiKubun = xmlele.Element("基本情報").Element("依頼区分").Value;
                // Organisation codes and names sit one level deeper than the other 基本情報 values,
                // under 資料発生組織 or 資料登録組織.
                property.HasseiSoshikiCode = xmlele.Element("基本情報").Element("資料発生組織").Element("発生組織コード_本社支社等").Value;
                property.HasseiSoshikiMei = xmlele.Element("基本情報").Element("資料発生組織").Element("発生組織名_本社支社等").Value;
                property.HasseiSoshikiCodeKA = xmlele.Element("基本情報").Element("資料発生組織").Element("発生組織コード_本社支社等課").Value;
                property.HasseiSoshikiMeiKA = xmlele.Element("基本情報").Element("資料発生組織").Element("発生組織名_本社支社等課").Value;
                property.HasseiSoshikiCodeJimusyo = xmlele.Element("基本情報").Element("資料発生組織").Element("発生組織コード_事務所").Value;
                property.HasseiSoshikiMeiJimusyo = xmlele.Element("基本情報").Element("資料発生組織").Element("発生組織名_事務所").Value;
                property.TourokuSoshikiCode = xmlele.Element("基本情報").Element("資料登録組織").Element("登録組織コード_本社支社等").Value;
                property.TourokuSoshikiMei = xmlele.Element("基本情報").Element("資料登録組織").Element("登録組織名_本社支社等").Value;
                property.TourokuSoshikiCodeKA = xmlele.Element("基本情報").Element("資料登録組織").Element("登録組織コード_本社支社等課").Value;
                property.TourokuSoshikiMeiKA = xmlele.Element("基本情報").Element("資料登録組織").Element("登録組織名_本社支社等課").Value;
                property.TourokuSoshikiCodeJimusyo = xmlele.Element("基本情報").Element("資料登録組織").Element("登録組織コード_事務所").Value;
                property.TourokuSoshikiMeiJimusyo = xmlele.Element("基本情報").Element("資料登録組織").Element("登録組織名_事務所").Value;
                property.SakuseiKikanKubun = xmlele.Element("基本情報").Element("資料作成組織").Element("作成機関区分").Value;
                property.UkeoigyousyaMei = xmlele.Element("基本情報").Element("資料作成組織").Element("請負業者等名").Value;
                property.ToriatsukaKubun = xmlele.Element("基本情報").Element("取扱区分").Value;
                property.Riyuu = xmlele.Element("基本情報").Element("社外秘理由").Value;
                property.TaisyouDouroNum = xmlele.Element("道路詳細区分").Element("対象道路数").Value;
                property.BunyaKubun = xmlele.Element("業務区分").Element("業務分野").Element("分野区分").Value;
                property.ShishinKubun1 = xmlele.Element("業務区分").Element("業務分野").Element("選別指針区分-1").Value;
                property.ShishinKubun2 = xmlele.Element("業務区分").Element("業務分野").Element("選別指針区分-2").Value;
                property.SagyouBunrui1 = xmlele.Element("業務区分").Element("業務分野").Element("作業分類-1").Value;
                property.SagyouBunrui2 = xmlele.Element("業務区分").Element("業務分野").Element("作業分類-2").Value;
                property.TaisyouBunruiNum = xmlele.Element("業務区分").Element("業務分野").Element("対象分類の数").Value;
                property.FreeTermNum = xmlele.Element("業務区分").Element("フリーターム").Element("フリータームの数").Value;
                // XElement.Value joins the text of all descendant nodes. If 備考 contains child
                // elements, their text is merged into one string.
                property.Bikou = xmlele.Element("備考").Value;
                property.KeiyakuNum2 = xmlele.Element("管理者メニュー").Element("契約番号の補助番号").Value;
                property.KanriTantousya = xmlele.Element("管理者メニュー").Element("資料管理担当者").Value;
                property.SoftwareName = xmlele.Element("管理者メニュー").Element("ソフトウェア情報").Element("ソフトウェア名").Value;
                property.Version = xmlele.Element("管理者メニュー").Element("ソフトウェア情報").Element("バージョン情報").Value;
                property.Maker = xmlele.Element("管理者メニュー").Element("ソフトウェア情報").Element("メーカ名").Value;
                property.MakerMail = xmlele.Element("管理者メニュー").Element("ソフトウェア情報").Element("メーカ連絡先").Value;
                property.MakerUser = xmlele.Element("管理者メニュー").Element("ソフトウェア情報").Element("ソフトメーカ用").Value;
                property.KanrisyaInput1 = xmlele.Element("管理者メニュー").Element("管理者補助入力1").Value;
                property.KanrisyaInput2 = xmlele.Element("管理者メニュー").Element("管理者補助入力2").Value;

                // 登録票管理情報のセット
                BaseProperty.tourokuMgntProperty = property;
            }
            catch (Exception e)
            {
                // The exception object is passed to the logger for detail. The bare throw then
                // rethrows it with its original stack trace, and the caller must handle it.
                // Because the assignment to BaseProperty.tourokuMgntProperty comes after every
                // read, a failure leaves the previously stored property unchanged.
                logger.Error("登録票管理ファイルの読み込みでエラーが発生しました。", e);
                throw;
            }
            logger.Info("END");
            // This is reached only after every read and the static assignment have succeeded, so
            // the returned value is always true.
            return true;
        }
    }
}
