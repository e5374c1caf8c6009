/*
 * Holds the settings for one execution kind from the ckdef definition file: a list of individual
 * error attributes plus display text, setting date, setter affiliation and name, reason, version,
 * default value, the folder and file date-check controls and the approved form version.
 * GetObjectToString writes the list entries first, then the scalar fields. HasAllAttributes checks
 * nine of the scalar fields; Hyojibun and the list are not part of that check, so an empty display
 * text or an empty list can still return true.
 */
using System.Collections.Generic;
using System.Text;

namespace Nouhin.Src.Prop.Key
{
    /// <summary>
    /// ckdef定義ファイルの実行種別別の情報を持つクラス
    /// </summary>
    public class CkdefProperty
    {
        /// <summary>
        /// <para>Function Name: GetObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string GetObjectToString()
        {
            // One builder holds the header, every list entry and then the scalar fields, all on
            // one line.
            StringBuilder OutputString = new StringBuilder();

            OutputString.Append("CkDefProperty内容:");
            // With an empty list the loop adds nothing, and the display text comes straight after
            // the header.
            for (int i = 0;i < KobetsuErrorPropertyList.Count; i++)
            {
                // i+1 makes the numbering start at 1, so the first entry's header reads
                // "KobetsuErrorProperty1内容:". Entries are joined with no separator, so one entry's
                // closing bracket is followed directly by the next header.
                OutputString.Append(KobetsuErrorPropertyList[i].GetObjectToString(i+1));
            }
            // Only after the list do the scalar fields follow, starting with the display text; the
            // last fields ends the line with no trailing ", ".
            OutputString.Append("表示文=[" + Hyojibun + "], ");
            OutputString.Append("設定日時=[" + SeteiDate + "], ");
            OutputString.Append("設定者所属=[" + SeteishaShozoku + "], ");
            OutputString.Append("設定者名称=[" + SeteishaMeisho + "], ");
            OutputString.Append("設定理由=[" + SeteiRiyu + "], ");
            OutputString.Append("ckdef_ver=[" + CkdefVer + "], ");
            OutputString.Append("ckdef_default=[" + CkdefDefault + "], ");
            OutputString.Append("フォルダ作成日チェック制御=[" + FolderDateChk + "], ");
            OutputString.Append("ファイル作成日チェック制御=[" + FileDateChk + "], ");
            // The approved form version is the last field, so the line ends at its bracket.
            OutputString.Append("登録票の認可バージョン=[" + TourokuXmlVer + "]");

            return OutputString.ToString();
        }

        /// <summary>
        /// <para>Function Name: HasAllAttributes()</para>
        /// <para>概　　　　要: ckdefの属性のいずれかがnullまたは空ならfalseを返す</para>
        /// <para>戻　　り　値: 全属性が設定されていればtrue</para>
        /// </summary>
        public bool HasAllAttributes()
        {
            // The result is false as soon as any of the nine fields is null or empty. For example,
            // CkdefVer "" gives false even if all the others are set, while an empty Hyojibun does
            // not change the result.
            if (string.IsNullOrEmpty(FolderDateChk) ||
                string.IsNullOrEmpty(FileDateChk) ||
                string.IsNullOrEmpty(TourokuXmlVer) ||
                string.IsNullOrEmpty(SeteiDate) ||
                string.IsNullOrEmpty(SeteishaShozoku) ||
                string.IsNullOrEmpty(SeteishaMeisho) ||
                string.IsNullOrEmpty(SeteiRiyu) ||
                string.IsNullOrEmpty(CkdefVer) ||
                string.IsNullOrEmpty(CkdefDefault)

                ) { return false; }
            else {return true; }
        }
        #region プロパティ
        /// <summary>エラー属性の値</summary>
        public List<KobetsuErrorProperty> KobetsuErrorPropertyList { get; set; } = new List<KobetsuErrorProperty>();
        /// <summary>表示文の文言</summary>
        public string Hyojibun { get; set; } = "";
        /// <summary>設定日時</summary>
        public string SeteiDate { get; set; } = "";
        /// <summary>設定者所属の内容</summary>
        public string SeteishaShozoku { get; set; } = "";
        /// <summary>設定者名称の内容</summary>
        public string SeteishaMeisho { get; set; } = "";
        /// <summary>設定理由</summary>
        public string SeteiRiyu { get; set; } = "";
        /// <summary>バージョン[x.y.z]・・xは必須</summary>
        public string CkdefVer { get; set; } = "";
        /// <summary>ckdef_defaultの値</summary>
        public string CkdefDefault { get; set; } = "";
        /// <summary>フォルダー作成が登録票作成以前に作成されていたかどうかを確認制御の属性</summary>
        public string FolderDateChk { get; set; } = "";
        /// <summary>ファイル作成が登録票作成以前に作成されていたかどうかを確認制御の属性</summary>
        public string FileDateChk { get; set; } = "";
        /// <summary>登録票認可バージョンの属性</summary>
        public string TourokuXmlVer { get; set; } = "";
        #endregion
    }
}
