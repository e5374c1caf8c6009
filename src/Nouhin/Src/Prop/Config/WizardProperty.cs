/*
 * Holds values read from the wizard information: a restart screen ID, two confirmation values, the
 * folders to check, an abort count and a check-end flag. Flags and counts are strings that default
 * to "0"; Folder is a read-only list of paths. ObjectToString is a property, so each read builds a
 * new string, with one indexed entry for each folder.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Nouhin.Src.Prop.Config
{
    /// <summary>
    /// Wizard情報を読み込んで固有に使うデータを保存するクラス
    /// </summary>
    public class WizardProperty
    {
        #region プロパティ
        /// <summary>再開画面ＩＤ</summary>
        public string REStart { get; set; } = "";
        /// <summary>登録票確認の値</summary>
        public string TourokuInfo { get; set; } = "0";
        /// <summary>納品データ情報確認の値</summary>
        public string NouhinDataInfo { get; set; } = "0";
        /// <summary>チェック対象フォルダ</summary>
        public IReadOnlyList<string> Folder { get; set; } = new List<string>();
        /// <summary>最大エラーメッセージ件数</summary>
        public string AbortCount { get; set; } = "0";
        /// <summary>成果品のメディア数に対して検査終了のタグが足りている属性</summary>
        public string CheckEndFlg { get; set; } = "0";
        #endregion

        /// <summary>
        /// <para>Function Name: ObjectToString</para>
        /// <para>概　　　　要: プロパティの情報を文字列に格納して返す</para>
        /// <para>戻　　り　値: プロパティ内容の文字列</para>
        /// </summary>
        public string ObjectToString
        {
            // This getter runs on every access and changes no state.
            get
            {
                StringBuilder OutputString = new StringBuilder();

                OutputString.Append("WizardStruct内容:");
                OutputString.Append("再開画面ＩＤ=[" + REStart + "], ");
                OutputString.Append("登録票確認=[" + TourokuInfo + "], ");
                OutputString.Append("納品データ情報確認=[" + NouhinDataInfo + "], ");
                // A null list and an empty list print the same thing: "[null]".
                if (Folder == null || !Folder.Any()) { OutputString.Append("チェック対象フォルダ=[null], "); }
                else
                {
                    // Numbering starts at 1 because index is increased before it is used; the
                    // first folder prints as "[1]".
                    int index = 0;

                    foreach (var item in Folder)
                    {
                        index++;

                        // A null item prints "[null]" but still uses up its number, so the numbers
                        // match positions in the list.
                        if (item != null) { OutputString.Append("チェック対象フォルダ[" + index.ToString() + "]=[" + item + "], ");}
                        else { OutputString.Append("チェック対象フォルダ[" + index.ToString() + "]=[null], ");}
                    }
                }
                OutputString.Append("最大エラーメッセージ件数=[" + AbortCount + "]");
                // No separator comes before this field, so it directly follows the bracket of
                // AbortCount.
                OutputString.Append("成果品チェックフラグ=[" + CheckEndFlg + "]");

                return OutputString.ToString();
            }
        }
    }
}
