using System.Text;

namespace Nouhin.Src.Prop.Pdf
{
    /// <summary>
    /// 各ページの画像情報
    /// </summary>
    public class ImageProperty
    {
        /// <summary>
        /// <para>Function Name: GetObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string GetObjectToString()
        {
            StringBuilder OutputString = new StringBuilder();
            OutputString.Append("ImageProperty内容:");
            return OutputString.ToString();
        }
    }
}
