/*
 * Carries what was entered on the wizard page to the initial screen and to dialogs, as six strings
 * that all default to "". ObjectToString writes them into one labelled line. Unlike
 * WizardProperty, Folder here is one string rather than a list, and the flags default to ""
 * instead of "0".
 */
using System.Text;

namespace Nouhin.Src.Prop.Config
{
    /// <summary>
    /// wizardページの入力内容を納品初期画面および個別のダイヤログへ情報を渡すためのクラス
    /// </summary>
    public class WizardReadProperty
    {
        /// <summary>
        /// <para>Function Name: ObjectToString()</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string ObjectToString()
        {
            // Each call builds a new line; fields are separated by ", " except where noted below.
            StringBuilder OutputString = new StringBuilder();

            OutputString.Append("WizardStruct内容:");
            OutputString.Append("再開画面ＩＤ=[" + REStart + "], ");
            OutputString.Append("登録票確認=[" + TourokuInfo + "], ");
            OutputString.Append("納品データ情報確認=[" + NouhinDataInfo + "], ");
            // Folder is written as a single value, without the per-item numbering used when the
            // folders are held in a list.
            OutputString.Append("チェック対象フォルダ=[" + Folder + "], ");
            OutputString.Append("最大エラーメッセージ件数=[" + AbortCount + "]");
            // No separator comes before this label, so the flag directly follows the AbortCount
            // bracket.
            OutputString.Append("成果品チェックフラグ=[" + CheckEndFlg + "]");

            return OutputString.ToString();
        }
        #region プロパティ
        /// <summary>再開画面ＩＤ</summary>
        public string REStart { get; set; } = "";
        /// <summary>登録票確認</summary>
        public string TourokuInfo { get; set; } = "";
        /// <summary>納品データ情報確認</summary>
        public string NouhinDataInfo { get; set; } = "";
        /// <summary>チェック対象フォルダ</summary>
        public string Folder { get; set; } = "";
        /// <summary>最大エラーメッセージ件数</summary>
        public string AbortCount { get; set; } = "";
        /// <summary>エラー検査終了フラグ</summary>
        public string CheckEndFlg { get; set; } = "";
        #endregion
    }
}
