/*
 * Holds one error or warning finding as ten string fields and writes them out as a single log
 * line. GetObjectToString reads the fields in a fixed order (No, Media, Basho, HanteiLevel,
 * ErrorCode, Shurui, Naiyo, NaiyoHelp, Shosai, ShosaiHelp) and wraps each value in brackets after
 * a Japanese label. Every field defaults to "", so an unset field prints as "[]".
 */
using System.Text;

namespace Nouhin.Src.Prop.Check
{
    /// <summary>
    /// XMLエラー情報ファイルにエラーまたはワーニングが検出された場合に出力する内容を格納する情報を持つクラス
    /// </summary>
    public class ErrorInfoProperty
    {
        /// <summary>
        /// <para>Function Name: GetObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string GetObjectToString()
        {
            // One builder collects the whole line; fields are separated by ", ", with a plain
            // prefix at the start and no separator after the last field.
            StringBuilder OutputString = new StringBuilder();

            OutputString.Append("ErrorInfoProperty内容:");
            // If a property has been set to null, string + treats it as empty, so it prints as
            // "[]" and does not throw.
            OutputString.Append("No=[" + No + "], ");
            OutputString.Append("メディア=[" + Media + "], ");
            OutputString.Append("場所=[" + Basho + "], ");
            OutputString.Append("判定レベル=[" + HanteiLevel + "], ");
            OutputString.Append("エラーコード=[" + ErrorCode + "], ");
            OutputString.Append("種類=[" + Shurui + "], ");
            OutputString.Append("内容=[" + Naiyo + "], ");
            OutputString.Append("内容Help=[" + NaiyoHelp + "], ");
            OutputString.Append("詳細=[" + Shosai + "], ");
            // ShosaiHelp is the last field, so the line ends at its closing bracket with no
            // trailing ", ".
            OutputString.Append("詳細Help=[" + ShosaiHelp + "]");

            // A new string is built on every call; nothing is cached between calls.
            return OutputString.ToString();
        }
        #region プロパティ定義
        /// <summary>指摘番号</summary>
        public string No { get; set; } = "";
        /// <summary>メディア番号</summary>
        public string Media { get; set; } = "";
        /// <summary>場所</summary>
        public string Basho { get; set; } = "";
        /// <summary>判定レベル（3：指摘、2：要確認、1：記録）</summary>
        public string HanteiLevel { get; set; } = "";
        /// <summary>エラーコード</summary>
        public string ErrorCode { get; set; } = "";
        /// <summary>指摘の種類</summary>
        public string Shurui { get; set; } = "";
        /// <summary>指摘の内容</summary>
        public string Naiyo { get; set; } = "";
        /// <summary>指摘の掘り下げ</summary>
        public string NaiyoHelp { get; set; } = "";
        /// <summary>指摘の詳細</summary>
        public string Shosai { get; set; } = "";
        /// <summary>指摘の詳細・掘り下げ</summary>
        public string ShosaiHelp { get; set; } = "";
        #endregion
    }
}
