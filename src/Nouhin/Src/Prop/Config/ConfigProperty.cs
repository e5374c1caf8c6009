/*
 * Holds the common settings as five strings and provides two helpers: ObjectToString writes them
 * into one line for logging, and HasAllAttributes reports whether all five are set. Values are
 * stored as text; MaxErrorMessageCount is not parsed to a number here. Because every field
 * defaults to "", a new instance fails HasAllAttributes until each field is filled in.
 */
using System.Text;

namespace Nouhin.Src.Prop.Config
{
    /// <summary>
    /// 納品チェックシステムの共通設定をまとめて管理するためのクラス
    /// </summary>
    public class ConfigProperty
    {
        /// <summary>
        /// <para>Function Name: ObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string ObjectToString()
        {
            // The fields are joined with ", " except for the last two, as the next lines show.
            StringBuilder OutputString = new StringBuilder();

            OutputString.Append("ConfigurationStruct内容:");
            OutputString.Append("エラー上限値=[" + MaxErrorMessageCount + "], ");
            OutputString.Append("チェックシステムバージョン=[" + Version + "], ");
            OutputString.Append("プログラム種別=[" + ChkpgName + "], ");
            // No separator follows ChkpgRev, so the release date comes straight after its bracket,
            // as in "...=[a]プログラムリリース日付=[b]".
            OutputString.Append("プログラムバージョン=[" + ChkpgRev + "]");
            OutputString.Append("プログラムリリース日付=[" + Update + "]");

            return OutputString.ToString();
        }
        /// <summary>
        /// <para>Function Name: HasAllAttributes()</para>
        /// <para>概　　　　要: 各属性のいずれかがnullまたは空ならfalseを返す</para>
        /// <para>戻　　り　値: 全属性が設定されていればtrue</para>
        /// </summary>
        public bool HasAllAttributes()
        {
            // Any one null or empty field makes the result false. For example, if four fields are
            // set and Update is "", the method returns false; it returns true only when all five
            // are non-empty.
            if (string.IsNullOrEmpty(MaxErrorMessageCount) ||
                string.IsNullOrEmpty(Version) ||
                string.IsNullOrEmpty(ChkpgName) ||
                string.IsNullOrEmpty(ChkpgRev) ||
                string.IsNullOrEmpty(Update)) 
            { return false; }
            else { return true; }
        }
        #region プロパティ
        /// <summary>指摘の最大表示上限数</summary>
        public string MaxErrorMessageCount { get; set; } = "";
        /// <summary>チェックシステムの認可バージョン</summary>
        public string Version { get; set; } = "";
        /// <summary>チェックのプログラム種別</summary>
        public string ChkpgName { get; set; } = "";
        /// <summary>チェックのプログラムバージョン</summary>
        public string ChkpgRev { get; set; } = "";
        /// <summary>最終リリース日付</summary>
        public string Update { get; set; } = "";
        #endregion
    }
}
