/*
 * Holds the attributes of a check result template as 38 strings that all default to "". These
 * cover the check period, contract, orderer and contractor, the work, TECRIS, the start and
 * finish, the deliverable type, two report-size error attributes, item fields such as kind,
 * specification, unit and quantity, the program name and version, and result fields: date, time,
 * judgement, media number, path, five deliverable entries, classification, message and passcode.
 * GetObjectToString writes all 38 in the order they are declared. HasAllAttributes requires 14 of
 * them to be non-empty.
 */
using System.Text;

namespace Nouhin.Src.Prop.Key
{
    /// <summary>
    /// チェック結果のテンプレートファイルの属性を持つクラス
    /// </summary>
    public class TemplateProperty
    {
        /// <summary>
        /// <para>Function Name: GetObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string GetObjectToString()
        {
            // The result is one line with ", " between fields and no separator after Passcode.
            StringBuilder OutputString = new StringBuilder();

            OutputString.Append("TemplateProperty内容:");
            OutputString.Append("開始=[" + Start + "], ");
            OutputString.Append("終了=[" + End + "], ");
            OutputString.Append("契約番号=[" + KeiyakuNo + "], ");
            OutputString.Append("契約日=[" + KeiyakuDate + "], ");
            OutputString.Append("発注者名称=[" + HachushaName + "], ");
            OutputString.Append("発注者コード=[" + HachushaCode + "], ");
            OutputString.Append("受注者名称=[" + JuchushaName + "], ");
            OutputString.Append("受注者コード=[" + JuchushaCode + "], ");
            // GyomuShubetsu is written under the label 業務種別; the same label appears again later
            // for ChkPGName.
            OutputString.Append("業務種別=[" + GyomuShubetsu + "], ");
            OutputString.Append("業務件名=[" + GyomuKenmei + "], ");
            OutputString.Append("TECRIS=[" + Tecris + "], ");
            OutputString.Append("着手=[" + Chakushu + "], ");
            OutputString.Append("完了=[" + Kanryo + "], ");
            OutputString.Append("成果品タイプ=[" + SeikahinType + "], ");
            OutputString.Append("成果品タイプ名=[" + SeikahinTypeName + "], ");
            // Both report-size attributes use the same label, so in the output they can be told
            // apart only by position: the warning value comes first and the error value second.
            OutputString.Append("報告書サイズエラー属性=[" + HokokushoSizeErrWarrning + "], ");
            OutputString.Append("報告書サイズエラー属性=[" + HokokushoSizeErrError + "], ");
            OutputString.Append("種別=[" + Shubetsu + "], ");
            OutputString.Append("規格=[" + Kikaku + "], ");
            OutputString.Append("単位=[" + Tani + "], ");
            OutputString.Append("数量=[" + Suryo + "], ");
            OutputString.Append("作成=[" + Sakusei + "], ");
            OutputString.Append("備考=[" + Biko + "], ");
            // This second 業務種別 entry holds ChkPGName, not GyomuShubetsu.
            OutputString.Append("業務種別=[" + ChkPGName + "], ");
            OutputString.Append("バージョン=[" + Version + "], ");
            OutputString.Append("date=[" + Date + "], ");
            OutputString.Append("time=[" + Time + "], ");
            OutputString.Append("judge=[" + Judge + "], ");
            OutputString.Append("media_no=[" + MediaNo + "], ");
            OutputString.Append("path=[" + Path + "], ");
            OutputString.Append("NohinReport=[" + NohinReport + "], ");
            OutputString.Append("NohinDrawing=[" + NohinDrawing + "], ");
            OutputString.Append("NohinBoring=[" + NohinBoring + "], ");
            OutputString.Append("NohinSurvey=[" + NohinSurvey + "], ");
            OutputString.Append("NohinJhjhRef=[" + NohinJhjhRef + "], ");
            OutputString.Append("classification=[" + Classification + "], ");
            OutputString.Append("message=[" + Message + "], ");
            // Passcode is the last field, so the line ends at its bracket.
            OutputString.Append("passcode=[" + Passcode + "]");

            return OutputString.ToString();
        }

        /// <summary>
        /// <para>Function Name: HasAllAttributes()</para>
        /// <para>概　　　　要: テンプレートの必須属性のいずれかがnullまたは空ならfalseを返す</para>
        /// <para>戻　　り　値: 必須属性が全て設定されていればtrue</para>
        /// </summary>
        public bool HasAllAttributes()
        {
            // The required fields are Start, End, KeiyakuNo, KeiyakuDate, HachushaName,
            // HachushaCode, JuchushaName, GyomuKenmei, Chakushu, Kanryo, SeikahinType,
            // SeikahinTypeName and both report-size attributes. JuchushaCode, GyomuShubetsu,
            // Tecris and every field from Shubetsu onward may be empty. For example, if everything
            // is set except JuchushaCode, the result is true; if Kanryo is "", the result is
            // false.
            if (string.IsNullOrEmpty(Start) ||
                string.IsNullOrEmpty(End) ||
                string.IsNullOrEmpty(KeiyakuNo) ||
                string.IsNullOrEmpty(KeiyakuDate) ||
                string.IsNullOrEmpty(HachushaName) ||
                string.IsNullOrEmpty(HachushaCode) ||
                string.IsNullOrEmpty(JuchushaName) ||
                string.IsNullOrEmpty(GyomuKenmei) ||
                string.IsNullOrEmpty(Chakushu) ||
                string.IsNullOrEmpty(Kanryo) ||
                string.IsNullOrEmpty(SeikahinType) ||
                string.IsNullOrEmpty(SeikahinTypeName) ||
                string.IsNullOrEmpty(HokokushoSizeErrWarrning) ||
                string.IsNullOrEmpty(HokokushoSizeErrError)
                //TECRISは入力なしでも登録可なので、チェックしない。
                ) { return false; }
            else { return true; }
        }
        #region プロパティ
        /// <summary>
        /// Start and End are the first two required fields checked by HasAllAttributes.
        /// </summary>
        public string Start {get;set;} = "";
        public string End {get;set;} = "";
        public string KeiyakuNo {get;set;} = "";
        public string KeiyakuDate {get;set;} = "";
        public string HachushaName {get;set;} = "";
        public string HachushaCode {get;set;} = "";
        public string JuchushaName {get;set;} = "";
        /// <summary>
        /// JuchushaCode is not required, unlike HachushaCode.
        /// </summary>
        public string JuchushaCode {get;set;} = "";
        public string GyomuShubetsu { get; set; } = "";
        public string GyomuKenmei {get;set;} = "";
        /// <summary>
        /// Tecris can be empty without HasAllAttributes returning false.
        /// </summary>
        public string Tecris {get;set;} = "";
        public string Chakushu {get;set;} = "";
        public string Kanryo {get;set;} = "";
        public string SeikahinType {get;set;} = "";
        public string SeikahinTypeName {get;set;} = "";
        /// <summary>
        /// Both the warning and the error report-size attributes must be non-empty for
        /// HasAllAttributes to return true.
        /// </summary>
        public string HokokushoSizeErrWarrning {get;set;} = "";
        public string HokokushoSizeErrError {get;set;} = "";
        /// <summary>
        /// From here to Biko, the fields appear only in the dump; HasAllAttributes does not check
        /// them.
        /// </summary>
        public string Shubetsu { get; set; } = "";
        public string Kikaku {get;set;} = "";
        public string Tani { get; set; } = "";
        public string Suryo { get; set; } = "";
        public string Sakusei {get;set;} = "";
        public string Biko {get;set;} = "";
        /// <summary>
        /// From ChkPGName through Passcode, the fields are likewise optional as far as
        /// HasAllAttributes is concerned.
        /// </summary>
        public string ChkPGName { get; set; } = "";
        public string Version {get;set;} = "";
        public string Date {get;set;} = "";
        public string Time {get;set;} = "";
        public string Judge {get;set;} = "";
        public string MediaNo {get;set;} = "";
        public string Path {get;set;} = "";
        /// <summary>
        /// The five Nohin values are written under their own property names rather than Japanese
        /// labels.
        /// </summary>
        public string NohinReport {get;set;} = "";
        public string NohinDrawing {get;set;} = "";
        public string NohinBoring {get;set;} = "";
        public string NohinSurvey {get;set;} = "";
        public string NohinJhjhRef {get;set;} = "";
        public string Classification {get;set;} = "";
        public string Message {get;set;} = "";
        public string Passcode {get;set;} = "";
        #endregion
    }
}
