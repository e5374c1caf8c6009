/*
 * Holds the attributes of a registration form as 54 strings that all default to "".
 * GetObjectToString writes each one after a Japanese label, in the order they are declared. There
 * is no completeness check here, so an unset field and a field set to "" look the same. The fields
 * cover the registration number parts, four form and quantity pairs, the document name, contract
 * and external registration numbers, year and month, issuing and registering organisations at
 * three levels each, creator and contractor details, handling and reason fields, classification
 * counts and codes, remarks, the person in charge, media information, software details and two
 * admin input fields.
 */
using System.Text;

namespace Nouhin.Src.Prop.Key
{
    /// <summary>
    /// 登録票ファイルの属性を持つクラス
    /// </summary>
    public class TourokuMgntProperty
    {
        /// <summary>
        /// <para>Function Name: GetObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string GetObjectToString()
        {
            // The result is one line with ", " between fields and none after the final admin input
            // field.
            StringBuilder OutputString = new StringBuilder();

            // The header text reads "CheckResultProperty内容:", so log lines from this class begin
            // with that prefix rather than with this class's own name.
            OutputString.Append("CheckResultProperty内容:");
            OutputString.Append("登録番号_登録年=[" + TourokuNumYear + "], ");
            OutputString.Append("登録番号_登録順=[" + TourokuNumOrder + "], ");
            OutputString.Append("登録番号_補助番号=[" + TourokuNum2 + "], ");
            // TourokuKeitaiNum is written as a value only; it does not limit how many form and
            // quantity pairs are written, so all four pairs always appear, even when they are
            // empty.
            OutputString.Append("登録形態数=[" + TourokuKeitaiNum + "], ");
            OutputString.Append("形態1=[" + Keitai1 + "], ");
            OutputString.Append("数量1=[" + Suuryou1 + "], ");
            OutputString.Append("形態2=[" + Keitai2 + "], ");
            OutputString.Append("数量2=[" + Suuryou2 + "], ");
            OutputString.Append("形態3=[" + Keitai3 + "], ");
            OutputString.Append("数量3=[" + Suuryou3 + "], ");
            OutputString.Append("形態4=[" + Keitai4 + "], ");
            OutputString.Append("数量4=[" + Suuryou4 + "], ");
            OutputString.Append("資料名=[" + Shiryoumei + "], ");
            OutputString.Append("契約番号=[" + KeiyakuNum + "], ");
            OutputString.Append("TECRIS登録番号=[" + TecrisNum + "], ");
            OutputString.Append("CORINS登録番号=[" + CorinsNum + "], ");
            OutputString.Append("発生年=[" + Year + "], ");
            OutputString.Append("発生月=[" + Month + "], ");
            OutputString.Append("依頼区分=[" + IraiKubun + "], ");
            // The issuing organisation is written at three levels (head or branch office, section,
            // then office), with each code followed by its name.
            OutputString.Append("発生組織コード_本社支社等=[" + HasseiSoshikiCode + "], ");
            OutputString.Append("発生組織名_本社支社等=[" + HasseiSoshikiMei + "], ");
            OutputString.Append("発生組織コード_本社支社等課=[" + HasseiSoshikiCodeKA + "], ");
            OutputString.Append("発生組織名_本社支社等課=[" + HasseiSoshikiMeiKA + "], ");
            OutputString.Append("発生組織コード_事務所=[" + HasseiSoshikiCodeJimusyo + "], ");
            OutputString.Append("発生組織名_事務所=[" + HasseiSoshikiMeiJimusyo + "], ");
            // The registering organisation follows the same three-level, code-then-name order as
            // the issuing organisation.
            OutputString.Append("登録組織コード_本社支社等=[" + TourokuSoshikiCode + "], ");
            OutputString.Append("登録組織名_本社支社等=[" + TourokuSoshikiMei + "], ");
            OutputString.Append("登録組織コード_本社支社等課=[" + TourokuSoshikiCodeKA + "], ");
            OutputString.Append("登録組織名_本社支社等課=[" + TourokuSoshikiMeiKA + "], ");
            OutputString.Append("登録組織コード_事務所=[" + TourokuSoshikiCodeJimusyo + "], ");
            OutputString.Append("登録組織名_事務所=[" + TourokuSoshikiMeiJimusyo + "], ");
            OutputString.Append("作成機関区分=[" + SakuseiKikanKubun + "], ");
            OutputString.Append("請負業者等名=[" + UkeoigyousyaMei + "], ");
            OutputString.Append("取扱区分=[" + ToriatsukaKubun + "], ");
            // Riyuu appears under the label for the reason something is kept internal (社外秘理由).
            OutputString.Append("社外秘理由=[" + Riyuu + "], ");
            OutputString.Append("対象道路数=[" + TaisyouDouroNum + "], ");
            OutputString.Append("分野区分=[" + BunyaKubun + "], ");
            OutputString.Append("選別指針区分-1=[" + ShishinKubun1 + "], ");
            OutputString.Append("選別指針区分-2=[" + ShishinKubun2 + "], ");
            OutputString.Append("作業分類-1=[" + SagyouBunrui1 + "], ");
            OutputString.Append("作業分類-2=[" + SagyouBunrui2 + "], ");
            OutputString.Append("対象分類の数=[" + TaisyouBunruiNum + "], ");
            OutputString.Append("フリータームの数=[" + FreeTermNum + "], ");
            OutputString.Append("備考=[" + Bikou + "], ");
            OutputString.Append("契約番号の補助番号=[" + KeiyakuNum2 + "], ");
            OutputString.Append("資料管理担当者=[" + KanriTantousya + "], ");
            OutputString.Append("媒体情報=[" + MediaInfo + "], ");
            OutputString.Append("ソフトウェア名=[" + SoftwareName + "], ");
            OutputString.Append("バージョン情報=[" + Version + "], ");
            OutputString.Append("メーカ名=[" + Maker + "], ");
            OutputString.Append("メーカ連絡先=[" + MakerMail + "], ");
            OutputString.Append("ソフトメーカ用=[" + MakerUser + "], ");
            OutputString.Append("管理者補助入力1=[" + KanrisyaInput1 + "], ");
            // The last field has no separator after it; the label text is printed exactly as
            // written.
            OutputString.Append("理者補助入力2=[" + KanrisyaInput2 + "]");

            return OutputString.ToString();
        }
        #region プロパティ
        /// <summary>
        /// The registration number is kept as three separate strings: year, order and a sub-number.
        /// </summary>
        public string TourokuNumYear { get; set; } = "";
        public string TourokuNumOrder { get; set; } = "";
        public string TourokuNum2 { get; set; } = "";
        /// <summary>
        /// This count is stored as text and is not compared here with how many of the
        /// Keitai/Suuryou pairs are filled.
        /// </summary>
        public string TourokuKeitaiNum { get; set; } = "";
        /// <summary>
        /// The four form slots each pair with the Suuryou field of the same number.
        /// </summary>
        public string Keitai1 { get; set; } = "";
        public string Suuryou1 { get; set; } = "";
        public string Keitai2 { get; set; } = "";
        public string Suuryou2 { get; set; } = "";
        public string Keitai3 { get; set; } = "";
        public string Suuryou3 { get; set; } = "";
        public string Keitai4 { get; set; } = "";
        public string Suuryou4 { get; set; } = "";
        public string Shiryoumei { get; set; } = "";
        public string KeiyakuNum { get; set; } = "";
        public string TecrisNum { get; set; } = "";
        public string CorinsNum { get; set; } = "";
        /// <summary>
        /// Year and Month are stored as text with no range or format check in this class.
        /// </summary>
        public string Year { get; set; } = "";
        public string Month { get; set; } = "";
        public string IraiKubun { get; set; } = "";
        /// <summary>
        /// Issuing organisation fields come in code and name pairs; KA marks the section level and
        /// Jimusyo the office level.
        /// </summary>
        public string HasseiSoshikiCode { get; set; } = "";
        public string HasseiSoshikiMei { get; set; } = "";
        public string HasseiSoshikiCodeKA { get; set; } = "";
        public string HasseiSoshikiMeiKA { get; set; } = "";
        public string HasseiSoshikiCodeJimusyo { get; set; } = "";
        public string HasseiSoshikiMeiJimusyo { get; set; } = "";
        /// <summary>
        /// The registering organisation uses the same suffix pattern as the issuing organisation.
        /// </summary>
        public string TourokuSoshikiCode { get; set; } = "";
        public string TourokuSoshikiMei { get; set; } = "";
        public string TourokuSoshikiCodeKA { get; set; } = "";
        public string TourokuSoshikiMeiKA { get; set; } = "";
        public string TourokuSoshikiCodeJimusyo { get; set; } = "";
        public string TourokuSoshikiMeiJimusyo { get; set; } = "";
        public string SakuseiKikanKubun { get; set; } = "";
        public string UkeoigyousyaMei { get; set; } = "";
        public string ToriatsukaKubun { get; set; } = "";
        public string Riyuu { get; set; } = "";
        /// <summary>
        /// Counts such as this one are strings and are not parsed here.
        /// </summary>
        public string TaisyouDouroNum { get; set; } = "";
        public string BunyaKubun { get; set; } = "";
        public string ShishinKubun1 { get; set; } = "";
        public string ShishinKubun2 { get; set; } = "";
        public string SagyouBunrui1 { get; set; } = "";
        public string SagyouBunrui2 { get; set; } = "";
        public string TaisyouBunruiNum { get; set; } = "";
        /// <summary>
        /// FreeTermNum is a count kept as text, like the other count fields.
        /// </summary>
        public string FreeTermNum { get; set; } = "";
        public string Bikou { get; set; } = "";
        public string KeiyakuNum2 { get; set; } = "";
        public string KanriTantousya { get; set; } = "";
        /// <summary>
        /// From here on, the fields record media, software and maker details.
        /// </summary>
        public string MediaInfo { get; set; } = "";
        public string SoftwareName { get; set; } = "";
        public string Version { get; set; } = "";
        public string Maker { get; set; } = "";
        public string MakerMail { get; set; } = "";
        public string MakerUser { get; set; } = "";
        /// <summary>
        /// The two admin input fields close the list and are the last two values in the dump.
        /// </summary>
        public string KanrisyaInput1 { get; set; } = "";
        public string KanrisyaInput2 { get; set; } = "";

        #endregion
    }
}
