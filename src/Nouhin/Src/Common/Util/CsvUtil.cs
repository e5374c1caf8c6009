/*
 * Reads a Shift_JIS text file as its non-empty lines and splits one line into fields at commas
 * outside double quotes, dropping the enclosing quotes and keeping one quote for each doubled
 * quote. The two methods share no state; lines from Read can be passed one at a time to
 * RemoveDoubleCort.
 */
using Nouhin.Src.Common.Definitions;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Nouhin.Src.Common.Util
{
    /// <summary>
    /// CSVファイルの読み込みクラス
    /// </summary>
    public static class CsvUtil
    {
        /// <summary>
        /// CSVファイルを行ごとに読み込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>行</returns>
        public static IEnumerable<string> Read(string filePath)
        {
            return File.ReadAllLines(filePath, Encoding.GetEncoding(Constant.CharacterCodeShiftJis)).Where(line => line.Length > 0);
        }

        /// <summary>
        /// 1行を項目に分け、項目を囲むダブルコーテーションを削除する
        /// </summary>
        /// <param name="line">行</param>
        /// <returns>項目</returns>
        public static IEnumerable<string> RemoveDoubleCort(string line)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            char previous = '\0';
            foreach (char c in line)
            {
                if (c == '"')
                {
                    // 囲み内の連続したダブルコーテーションは1文字として残す
                    if (!quoted && previous == '"')
                    {
                        // Reached on the first quote of a doubled pair: the quote before it closed
                        // the field, so this one is kept and reopens it; "a""b" gives a"b.
                        field.Append(c);
                    }
                    quoted = !quoted;
                }
                else if (c == ',' && !quoted)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
                previous = c;
            }
            // The last field is added after the loop, so an empty line yields one empty field and
            // "a," yields "a" and "".
            fields.Add(field.ToString());
            return fields;
        }
    }
}
