/*
 * Holds one saved-file entry, made of a sequence number, a media number, a subfolder and a file
 * name. GetObjectToString writes these four values in that order, with a label before each one.
 */
using System.Text;

namespace Nouhin.Src.Prop.Check
{
    /// <summary>
    /// 保存ファイル情報1.xmlに記載されて居る情報を持つクラス
    /// </summary>
    public class HozonFileProperty
    {
        /// <summary>
        /// <para>Function Name: GetObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string GetObjectToString()
        {
            // The output is one line with ", " between fields and none after FileName.
            StringBuilder OutputString = new StringBuilder();

            OutputString.Append("HozonFileProperty内容:");
            // Num and MedNo are ints with a default of 0, so in this output an unset entry looks
            // the same as an entry whose value really is 0.
            OutputString.Append("連番=[" + Num.ToString() + "], ");
            OutputString.Append("メディア番号=[" + MedNo.ToString() + "], ");
            OutputString.Append("フォルダ名=[" + Folder + "], ");
            // FileName is the last field, so the line ends here.
            OutputString.Append("ファイル名=[" + FileName + "]");

            return OutputString.ToString();
        }
        #region プロパティ
        /// <summary>保存ファイル情報1.xmlに記載されて居る、保存されている各ファイルに対する通し番号</summary>
        public int Num { get; set; } = 0;
        /// <summary>保存ファイル情報1.xmlに記載されて居る、保存されているCD-ROMごとのメディア番号</summary>
        public int MedNo { get; set; } = 0;
        /// <summary>保存ファイル情報1.xmlに記載されて居る、保存されているファイルのある下位フォルダ名</summary>
        public string Folder { get; set; } = "";
        /// <summary>保存ファイル情報1.xmlに記載されて居る、保存されているファイル名</summary>
        public string FileName { get; set; } = "";
        #endregion
    }
}
