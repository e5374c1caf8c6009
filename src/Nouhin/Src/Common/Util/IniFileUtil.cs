/*
 * Reads and writes INI-style sections in Shift_JIS. GetAllKeyValue scans the file line by line,
 * tracks the current section header and collects key=value pairs from the requested section. Read
 * maps those pairs onto the writable string properties of a new object. Write rebuilds the whole
 * file: it keeps every line outside the target section and appends a fresh copy of that section at
 * the end.
 */
using log4net;
using Nouhin.Src.Common.Definitions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Nouhin.Src.Common.Util
{
    /// <summary>
    /// INIファイルの読み書きクラス
    /// </summary>
    public class IniFileUtil
    {
        internal static ILog logger = LogManager.GetLogger(Constant.DebugLog);

        /// <summary>INIファイルパス</summary>
        private readonly string filePath;

        /// <summary>
        /// INIファイルパスを指定して初期化する
        /// </summary>
        /// <param name="filePath">INIファイルパス</param>
        public IniFileUtil(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// セクション内のキーと値をファイルの順に取得する
        /// </summary>
        /// <param name="section">セクション</param>
        /// <returns>キーと値</returns>
        public IDictionary<string, string> GetAllKeyValue(string section)
        {
            logger.Info("START");
            var map = new Dictionary<string, string>();
            // Lines before the first header belong to no section and are never collected.
            string current = null;
            foreach (var raw in File.ReadAllLines(filePath, Encoding.GetEncoding(Constant.CharacterCodeShiftJis)))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // The brackets are cut off but inner spaces are kept, so "[ A ]" names the
                    // section " A ".
                    current = line.Substring(1, line.Length - 2);
                }
                else if (section.Equals(current) && line.Contains("=") && !line.StartsWith(";"))
                {
                    // Splits at the first '=', so "a=b=c" gives key "a" and value "b=c". A
                    // repeated key keeps its last value, also when the same section header appears
                    // more than once.
                    var index = line.IndexOf('=');
                    map[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                }
            }
            logger.Info("END");
            return map;
        }

        /// <summary>
        /// セクションの値をプロパティ名と同じキーから読み込む
        /// </summary>
        /// <typeparam name="T">プロパティクラス</typeparam>
        /// <param name="section">セクション</param>
        /// <param name="path">INIファイルパス</param>
        /// <returns>値を設定したプロパティ</returns>
        public static T Read<T>(string section, string path) where T : new()
        {
            var map = new IniFileUtil(path).GetAllKeyValue(section);
            var result = new T();
            // Only writable string properties are filled, matched by exact, case-sensitive name.
            // Properties with no matching key keep their default value.
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite && p.PropertyType == typeof(string)))
            {
                if (map.TryGetValue(property.Name, out string value))
                {
                    property.SetValue(result, value);
                }
            }
            return result;
        }

        /// <summary>
        /// プロパティの値をセクションに書き込む（他のセクションは残す）
        /// </summary>
        /// <param name="section">セクション</param>
        /// <param name="obj">プロパティ</param>
        /// <param name="path">INIファイルパス</param>
        public static void Write(string section, object obj, string path)
        {
            logger.Info("START");
            var lines = new List<string>();
            // Starts false so that lines before any header are copied through.
            bool skip = false;
            if (File.Exists(path))
            {
                foreach (var raw in File.ReadAllLines(path, Encoding.GetEncoding(Constant.CharacterCodeShiftJis)))
                {
                    var line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        // Each header turns skipping on for the target section (an exact match
                        // after trimming) and off for any other. This drops every occurrence of
                        // the target section, including its comment lines.
                        skip = line.Equals("[" + section + "]");
                    }
                    if (!skip)
                    {
                        // Kept lines are written back untrimmed.
                        lines.Add(raw);
                    }
                }
            }
            // The section is always re-added at the end of the file, so its position moves after
            // each write.
            lines.Add("[" + section + "]");
            foreach (var property in obj.GetType().GetProperties().Where(p => p.CanRead && p.PropertyType == typeof(string)))
            {
                // A null property value is written as an empty value, for example "Name=".
                lines.Add(property.Name + "=" + property.GetValue(obj));
            }
            // Overwrites the whole file, and the folder must already exist.
            File.WriteAllLines(path, lines, Encoding.GetEncoding(Constant.CharacterCodeShiftJis));
            logger.Info("END");
        }
    }
}
