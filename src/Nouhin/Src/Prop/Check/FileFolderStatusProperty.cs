/*
 * Holds the result of an existence or duplicate check on a file or folder, along with the file's
 * bytes, a media number count, the list of media numbers and a folder flag. FStatus starts as
 * feExists, not feNotExist, so a new instance reports that the target exists until the status is
 * set. FileByte starts null.
 */
using System.Collections;

namespace Nouhin.Src.Prop.Check
{
    /// <summary>
    /// 対象ファイルが存在するか確認するクラス
    /// </summary>
    public class FileFolderStatusProperty
    {
        /// <summary>
        /// Three states: missing, present, and present twice under the same name with different
        /// contents.
        /// </summary>
        public enum FileFolderExistsStatus
        {
            /// <summary>指定したファイル・フォルダが存在しない</summary>
            feNotExist,
            /// <summary>指定したファイル・フォルダが存在する</summary>
            feExists,
            /// <summary>指定したファイルが重複していて、内容も異なる</summary>
            feDuplicateAndDiffer
        }
        /// <summary>指定したファイル・フォルダの存在するか、重複かのステータスを格納する</summary>
        public FileFolderExistsStatus FStatus { get; set; } = FileFolderExistsStatus.feExists;
        /// <summary>byte型のファイルを集約する場所</summary>
        public byte[] FileByte { get; set; } = null;
        /// <summary>ファイル成果品移動先情報.xmlのmedia番号の数を格納する</summary>
        public int FMediaNum { get; set; } = 0;
        /// <summary>ファイル成果品移動先情報.xmlのmedia番号</summary>
        public ArrayList FMediaNums { get; set; } = new ArrayList();
        /// <summary>フォルダの存在するか</summary>
        public bool FIsFolder { get; set; } = false;
    }
}
