/*
 * Holds totals for one PDF (file size, page count, image count) along with an array of per-page
 * data. GetObjectToString writes the totals and then each page, and each page writes its own
 * images, so one call produces a nested dump of the whole document. AllPageNum and AllImageNum are
 * separate fields and are printed separately from the array; nothing shown here checks them
 * against each other.
 */
using System.Text;

namespace Nouhin.Src.Prop.Pdf
{
    /// <summary>
    /// PDF毎の情報
    /// </summary>
    public class PdfProperty
    {
        #region プロパティ
        /// <summary>番号別PDFのサイズ</summary>
        public long FileSize { get; set; } = 0;
        /// <summary>番号別PDFの総ページ数</summary>
        public int AllPageNum { get; set; } = 0;
        /// <summary>番号別PDFの総画像数</summary>
        public int AllImageNum { get; set; } = 0;
        /// <summary>番号別のPdfプロパティ</summary>
        public PageProperty[] PageProperty { get; set; } = null;
        #endregion
        /// <summary>
        /// <para>Function Name: GetObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string GetObjectToString()
        {
            // The totals are written first, each followed by ", ", and then the page array.
            StringBuilder OutputString = new StringBuilder();

            OutputString.Append("PdfProperty内容:");
            OutputString.Append("ファイルサイズ=[" + FileSize.ToString() + "], ");
            OutputString.Append("総ページ数=[" + AllPageNum.ToString() + "], ");
            OutputString.Append("総画像数=[" + AllImageNum.ToString() + "], ");

            // Both a null array and an empty array print as "[null]", which ends the line with no
            // trailing separator.
            if (PageProperty == null || PageProperty.Length == 0) {OutputString.Append("PDFページプロパティ配列=[null]");}
            else
            {
                // Page indices start at 0 and match positions in the array.
                for (int i = 0; i < PageProperty.Length; i++)
                {
                    // A separator goes before every entry except the first, so the line has no
                    // trailing ", ".
                    if (i != 0) { OutputString.Append(", "); }
                    // A null page slot prints "[null]"; any other page puts its full nested string
                    // inside the brackets.
                    if (PageProperty[i] != null) { OutputString.Append("PDFページプロパティ配列[" + i + "]=[" + PageProperty[i].GetObjectToString() + "]"); }
                    else { OutputString.Append("PDFページプロパティ配列[" + i + "]=[null]");}
                }
            }

            return OutputString.ToString();
        }
    }
}
