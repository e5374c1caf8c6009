/*
 * Holds the lists read from one AddNouhinData section: kinds as code and resume pairs, subfolders
 * as name and resume pairs, and files, where each file carries its own Layer array. Every array
 * property starts as an empty array, not null, so a section with no entries can be looped over or
 * its Length read without a null check, unless a caller assigns null through the setter.
 */
using System;

namespace Nouhin.Src.Prop.Check
{
    /// <summary>
    /// 追加図面成果一品（納品データ情報.Xml）・<AddNouhinData>配下の情報を持つクラス
    /// </summary>
    public class AddNouhinDataProperty
    {
        #region プロパティ定義
        /// <summary>
        /// Each element pairs a Code with a Resume; if nothing is assigned, a loop over this array
        /// runs zero times.
        /// </summary>
        public TArrayOfAddKousyu[] AddKousyu { get; set; } = Array.Empty<TArrayOfAddKousyu>();
        /// <summary>
        /// Each element pairs a folder Name with a Resume; the empty default stands for no added
        /// subfolders.
        /// </summary>
        public TArrayOfAddSubFolder[] AddSubFolder { get; set; } = Array.Empty<TArrayOfAddSubFolder>();
        /// <summary>
        /// Each file entry also holds an AryLayer array, which defaults to empty in the same way as
        /// these lists.
        /// </summary>
        public TArrayOfAddFile[] AddFile { get; set; } = Array.Empty<TArrayOfAddFile>();
        #endregion
    }
    /// <summary>
    /// 追加図面成果一品（納品データ情報.Xml）・<AddNouhinData>配下の<AddKousyu>配下の情報を持つクラス
    /// </summary>
    public class TArrayOfAddKousyu
    {
        #region プロパティ定義
        /// <summary>図面の工種</summary>
        public string Code { get; set; } = "";
        /// <summary>図面の名前</summary>
        public string Resume { get; set; } = "";
        #endregion
    }
    /// <summary>
    /// 追加図面成果一品（納品データ情報.Xml）・<AddNouhinData>配下の<AddSubFolder>配下の情報を持つクラス
    /// </summary>
    public class TArrayOfAddSubFolder
    {
        #region プロパティ定義
        /// <summary>フォルダ名</summary>
        public string Name { get; set; } = "";
        /// <summary>フォルダの要約（追加図面）</summary>
        public string Resume { get; set; } = "";
        #endregion
    }
    /// <summary>
    /// 追加図面成果一品（納品データ情報.Xml）・<AddNouhinData>配下の<AddFile>配下の情報を持つクラス
    /// </summary>
    public class TArrayOfAddFile
    {
        #region プロパティ定義

        /// <summary>ファイル要約（青）</summary>
        public string FileKindR { get; set; } = "";
        /// <summary>ファイル要約（緑）</summary>
        public string FileKindG { get; set; } = "";
        /// <summary>レイヤー要約（略称・概要）</summary>
        public Layer[] AryLayer { get; set; } = Array.Empty<Layer>();
        /// <summary>図面内容の説明</summary>
        public string Explanation { get; set; } = "";
        /// <summary>図面番号</summary>
        public string FileNo { get; set; } = "";
        /// <summary>図面名</summary>
        public string FileName { get; set; } = "";
        /// <summary>図面ファイル名</summary>
        public string Name { get; set; } = "";
        #endregion
    }
}
