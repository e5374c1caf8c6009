using System;

namespace Nouhin.Src.Common.CustomException
{
    /// <summary>
    /// 成果品チェックの中断（判定レベル3またはエラー件数超過）を表す例外
    /// </summary>
    public class CheckStopException : Exception
    {
        /// <summary>
        /// メッセージを指定して例外を初期化する
        /// </summary>
        /// <param name="message">メッセージ</param>
        public CheckStopException(string message) : base(message)
        {
        }
    }
}
