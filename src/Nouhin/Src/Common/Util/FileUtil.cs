/*
 * Reads, writes and deletes text files in Shift_JIS, logging START and END around each call.
 * ReadLineFile builds on ReadFile, so a missing file reads as empty text and gives an empty line
 * list rather than an error. Read and write failures are logged with the path and rethrown.
 */
using log4net;
using Nouhin.Src.Common.Definitions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Nouhin.Src.Common.Util
{
    /// <summary>
    /// ファイル操作の共通クラス（Shift_JISで読み書きする）
    /// </summary>
    public static class FileUtil
    {
        internal static ILog logger = LogManager.GetLogger(Constant.DebugLog);

        /// <summary>
        /// ファイルの内容を読み込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>ファイルの内容（ファイルがない場合は空文字）</returns>
        public static string ReadFile(string filePath)
        {
            logger.Info("START");
            try
            {
                // A missing file is not an error here: the caller gets an empty string.
                if (!File.Exists(filePath))
                {
                    logger.Info("END");
                    return "";
                }
                logger.Info("END");
                return File.ReadAllText(filePath, Encoding.GetEncoding(Constant.CharacterCodeShiftJis));
            }
            catch (Exception ex)
            {
                logger.Error("ファイルの読み込みでエラーが発生しました。ファイルパス：" + filePath, ex);
                throw;
            }
        }

        /// <summary>
        /// ファイルを行ごとに読み込む（空行は除く）
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>行のリスト</returns>
        public static List<string> ReadLineFile(string filePath)
        {
            logger.Info("START");
            var lines = new List<string>();
            // Splitting on \r\n before \n keeps Windows line ends from leaving a trailing \r. A
            // missing file gives one empty piece, which the blank check below drops.
            foreach (var line in ReadFile(filePath).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                // Blank and whitespace-only lines are dropped and the rest are trimmed, so
                // "a\r\n\r\n b \n" gives ["a", "b"].
                if (!string.IsNullOrWhiteSpace(line))
                {
                    lines.Add(line.Trim());
                }
            }
            logger.Info("END");
            return lines;
        }

        /// <summary>
        /// ファイルを作成する（フォルダがない場合は作成する）
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="contents">内容</param>
        /// <returns>成否</returns>
        public static bool CreateFile(string filePath, string contents)
        {
            logger.Info("START");
            try
            {
                // Creates the folder chain first, and CreateDirectory does nothing if it already
                // exists. filePath needs a folder part, because a bare file name gives an empty
                // directory name, which CreateDirectory rejects.
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                File.WriteAllText(filePath, contents, Encoding.GetEncoding(Constant.CharacterCodeShiftJis));
            }
            catch (Exception ex)
            {
                logger.Error("ファイルの作成でエラーが発生しました。ファイルパス：" + filePath, ex);
                throw;
            }
            logger.Info("END");
            // Returns true on every path that does not throw, so failures surface as exceptions
            // and never as false.
            return true;
        }

        /// <summary>
        /// ファイルが存在する場合は削除する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public static void DeleteFile(string filePath)
        {
            logger.Info("START");
            // Deleting is skipped when the file is absent, so a second call for the same path does
            // nothing.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            logger.Info("END");
        }
    }
}
