/*
 * Turns Base64 text taken from a key file back into a Shift_JIS string.
 */
using Nouhin.Src.Common.Definitions;
using System;
using System.Text;

namespace Nouhin.Src.Common.Util
{
    /// <summary>
    /// 鍵ファイルの復号クラス
    /// </summary>
    public class CryptUtil
    {
        /// <summary>
        /// 鍵ファイル内のファイルの内容（Base64）を復号する
        /// </summary>
        /// <param name="contents">復号前の内容</param>
        /// <returns>復号後の内容</returns>
        public string Decode(string contents)
        {
            // Surrounding whitespace is trimmed first, and text that is not valid Base64 makes
            // Convert.FromBase64String throw a FormatException.
            return Encoding.GetEncoding(Constant.CharacterCodeShiftJis).GetString(Convert.FromBase64String(contents.Trim()));
        }
    }
}
