/*
 * Holds one row of the form header definition table: category names, text colour as R, G and B
 * strings, type numbers, input and edit conditions, correlation, required flag, remark and a
 * parent/child division. GetObjectToString writes all fourteen fields in the order they are
 * declared, each after a Japanese label. The colour fields default to "0" and ParentKbn defaults
 * to "1"; every other field defaults to "".
 */
using System.Text;

namespace Nouhin.Src.Prop.Config
{
    /// <summary>
    /// 登録票頭定義テーブルの情報を持つクラス
    /// </summary>
    public class TourokudefProperty
    {
        /// <summary>
        /// <para>Function Name: GetObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string GetObjectToString()
        {
            // The result is one line with ", " between fields and none after the parent/child
            // division.
            StringBuilder OutputString = new StringBuilder();

            OutputString.Append("TourokudefProperty内容:");
            OutputString.Append("カテゴリ名=[" + CategoryName + "], ");
            OutputString.Append("カテゴリ名（表示）=[" + DispCategoryName + "], ");
            OutputString.Append("文字色（R）=[" + ColorR + "], ");
            OutputString.Append("文字色（G）=[" + ColorG + "], ");
            OutputString.Append("文字色（B）=[" + ColorB + "], ");
            OutputString.Append("コメント=[" + Comment + "], ");
            OutputString.Append("タイプ番号=[" + TypeNo + "], ");
            OutputString.Append("タイプ追加番号=[" + TypeAddNo + "], ");
            OutputString.Append("入力条件=[" + InputTerms + "], ");
            OutputString.Append("編集=[" + EditTerms + "], ");
            OutputString.Append("相関=[" + Which + "], ");
            OutputString.Append("必須=[" + Required + "], ");
            OutputString.Append("備考=[" + REMark + "], ");
            // The label spells out the division codes: 0 is child, 1 is parent, 2 is neither.
            OutputString.Append("親子区分（0：子、1：親、2：親子無し）=[" + ParentKbn + "]");

            return OutputString.ToString();
        }
        #region プロパティ
        public string CategoryName {get;set;} = "";
        public string DispCategoryName { get; set; } = "";
        /// <summary>
        /// The three colour parts default to "0", so a row with no colour set gives R, G and B all
        /// 0, which is black.
        /// </summary>
        public string ColorR { get; set; } = "0";
        public string ColorG { get; set; } = "0";
        public string ColorB { get; set; } = "0";
        public string Comment {get;set;} = "";
        public string TypeNo { get; set; } = "";
        public string TypeAddNo {get;set;} = "";
        public string InputTerms {get;set;} = "";
        public string EditTerms { get; set; } = "";
        public string Which { get; set; } = "";
        public string Required { get; set; } = "";
        public string REMark {get;set;} = "";
        /// <summary>
        /// The default of "1" means a new row counts as a parent under the codes listed in the
        /// output label.
        /// </summary>
        public string ParentKbn {get;set;} = "1";
        #endregion
    }
}
