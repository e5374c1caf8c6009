/*
 * Holds one type, keyword and output triple for an individual check. GetObjectToString takes an
 * order number from the caller and puts it in the header, so order 3 gives
 * "KobetsuErrorProperty3内容:" followed by the three fields.
 */
using System.Text;

namespace Nouhin.Src.Prop.Key
{
    /// <summary>
    /// 個別チェックの固有エラー属性の値（warning || error）
    /// </summary>
    public class KobetsuErrorProperty
    {
        /// <summary>
        /// <para>Function Name: GetObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string GetObjectToString(int order)
        {
            // The line ends at the Output bracket with no separator, so a caller that chains
            // several entries gets them side by side.
            StringBuilder OutputString = new StringBuilder();

            // The number shown is whatever the caller passes in; CkdefProperty passes its list
            // index plus one.
            OutputString.Append("KobetsuErrorProperty" + order.ToString() + "内容:");
            OutputString.Append("種別=[" + Type + "], ");
            OutputString.Append("キーワード=[" + Keyword + "], ");
            OutputString.Append("出力=[" + Output + "]");

            return OutputString.ToString();
        }
        #region プロパティ
        /// <summary>確認種別の属性</summary>
        public string Type { get; set; } = "";
        /// <summary>確認文字列の属性</summary>
        public string Keyword { get; set; } = "";
        /// <summary>出力の属性</summary>
        public string Output { get; set; } = "";
        #endregion
    }
}
