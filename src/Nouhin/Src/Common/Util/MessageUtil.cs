/*
 * Supplies user-facing text. GetMessage formats a resource string chosen by MessageId.
 * LoadErrorMessage reads the tab-separated error list from the working folder into a dictionary
 * keyed by error ID. A missing list file gives an empty dictionary, while read errors are logged
 * and rethrown.
 */
using log4net;
using Nouhin.Properties;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Prop.Check;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Nouhin.Src.Common.Util
{
    /// <summary>
    /// メッセージの取得クラス
    /// </summary>
    public static class MessageUtil
    {
        internal static ILog logger = LogManager.GetLogger(Constant.DebugLog);

        /// <summary>
        /// メッセージIDに対応するメッセージを取得する
        /// </summary>
        /// <param name="messageId">メッセージID</param>
        /// <param name="args">埋め込む値</param>
        /// <returns>メッセージ</returns>
        public static string GetMessage(MessageId messageId, params string[] args)
        {
            // Drops the "Msg" prefix, so Msg0023 becomes the key "MSG-0023".
            var message = Resources.ResourceManager.GetString("MSG-" + messageId.ToString().Substring(3), Resources.Culture);
            // The arguments fill {0}, {1} and so on, in order. A key missing from the resources
            // gives a null format, which string.Format rejects.
            return string.Format(message, args);
        }

        /// <summary>
        /// エラーメッセージ一覧ファイル（Message.txt：ID、対応レベル、種類、メッセージ、ガイダンスのタブ区切り）を読み込む
        /// </summary>
        /// <returns>エラーコードをキーとしたエラーメッセージ</returns>
        public static Dictionary<string, CheckResultMessageProperty> LoadErrorMessage()
        {
            logger.Info("START");
            var dic = new Dictionary<string, CheckResultMessageProperty>();
            try
            {
                // The constant is appended by plain string concatenation, not Path.Combine.
                var path = Environment.CurrentDirectory + Constant.ErrorMessageFilePath;
                if (!File.Exists(path))
                {
                    logger.Error("エラーメッセージ一覧ファイルがありません。パス：" + path);
                    return dic;
                }
                // Read as UTF-8, unlike the Shift_JIS used by the other file helpers.
                foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    var items = line.Split('\t');
                    // Lines starting with # and lines with fewer than five fields are skipped.
                    // Fields after the fifth are ignored.
                    if (items.Length < 5 || line.StartsWith("#"))
                    {
                        continue;
                    }
                    // A repeated ID overwrites the earlier entry.
                    dic[items[0]] = new CheckResultMessageProperty
                    {
                        Id = items[0],
                        Level = items[1],
                        Shurui = items[2],
                        Message = items[3],
                        Gaidansu = items[4]
                    };
                }
            }
            catch (Exception ex)
            {
                logger.Error("エラーメッセージ一覧ファイルの読み込みでエラーが発生しました。", ex);
                throw;
            }
            logger.Info("END");
            return dic;
        }
    }
}
