/*
 * Holds one PDF page: an array of its images, its text, and its height and width. ImageProperty
 * starts as null rather than an empty array. GetObjectToString treats null and empty the same way,
 * and writes each image using that image's own GetObjectToString.
 */
using System.Text;

namespace Nouhin.Src.Prop.Pdf
{
    /// <summary>
    /// 各ページ毎の情報
    /// </summary>
    public class PageProperty
    {
        #region プロパティ
        /// <summary>番号（ページ）毎の画像情報</summary>
        public ImageProperty[] ImageProperty { get; set; } = null;
        /// <summary>番号（ページ）毎の文字列情報</summary>
        public string TextContent { get; set; } = "";
        /// <summary>番号（ページ）毎の文書サイズ（高さ）</summary>
        public double PageHight { get; set; } = 0;
        /// <summary>番号（ページ）毎の文書サイズ（幅）</summary>
        public double PageWidth { get; set; } = 0;
        #endregion

        /// <summary>
        /// <para>Function Name: GetObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string GetObjectToString()
        {
            // The images come first, then the text, then the two size values.
            StringBuilder OutputString = new StringBuilder();

            OutputString.Append("PageProperty内容:");
            // Both a null array and a zero-length array print as "[null]".
            if (ImageProperty == null || ImageProperty.Length == 0) { OutputString.Append("画像プロパティ配列=[null], ");}
            else
            {
                // Image indices in the output start at 0 and follow array positions.
                for (int i = 0; i < ImageProperty.Length; i++)
                {
                    // A null slot prints "[null]" and keeps its index. Every image entry is
                    // followed by ", ", so the last one also leads straight into the text field.
                    if (ImageProperty[i] != null) { OutputString.Append("画像プロパティ配列[" + i + "]=[" + ImageProperty[i].GetObjectToString() + "], ");}
                    else { OutputString.Append("画像プロパティ配列[" + i + "]=[null], ");}
                }
            }
            OutputString.Append("テキスト内容=[" + TextContent + "], ");
            // double.ToString uses the current culture's number format, so the decimal separator
            // can differ between machines.
            OutputString.Append("ページ高さ=[" + PageHight.ToString() + "], ");
            OutputString.Append("ページ幅=[" + PageWidth.ToString() + "]");

            return OutputString.ToString();
        }
    }    
}
