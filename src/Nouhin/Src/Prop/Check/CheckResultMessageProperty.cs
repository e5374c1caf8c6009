/*
 * Holds one entry of the check result message file: its id, level, kind, message text and
 * guidance. Every property starts as an empty string, so an unset value reads as "" rather than
 * null.
 */
namespace Nouhin.Src.Prop.Check
{
    /// <summary>
    /// チェック結果ファイル（Message.txt）のプロパティ。
    /// </summary>
    public class CheckResultMessageProperty
    {
        /// <summary>ID</summary>
        public string Id
        {
            get; set;
        } = "";

        /// <summary>対応レベル</summary>
        public string Level
        {
            get; set;
        } = "";

        /// <summary>種類</summary>
        public string Shurui
        {
            get; set;
        } = "";

        /// <summary>メッセージ</summary>
        public string Message
        {
            get; set;
        } = "";

        /// <summary>ガイダンス</summary>
        public string Gaidansu
        {
            get; set;
        } = "";
    }
}
