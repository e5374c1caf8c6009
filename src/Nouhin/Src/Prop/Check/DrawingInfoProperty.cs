using System;

namespace Nouhin.Src.Prop.Check
{
    /// <summary>
    /// 追加図面成果一品（納品データ情報.Xml）・<AddNouhinData>配下の情報を持つクラスのうち、図面成果ファルダの情報を持つクラス
    /// </summary>
    public class DrawingInfoProperty
    {
        #region プロパティ定義
        /// <summary>先頭のフォルダ名</summary>
        public string HeaderFolderName { get; set; } = "";
        /// <summary>xmlファイルのパス</summary>
        public string ApplyPoint { get; set; } = "";
        /// <summary>親ファイル名（T3-1-１-1-1）など</summary>
        public string ParentFolder { get; set; } = "";
        /// <summary>出力先のフォルダ名</summary>
        public string OutputFolder { get; set; } = "";
        /// <summary>ファイル名</summary>
        public string FileName { get; set; } = "";
        /// <summary>縮尺</summary>
        public string ScaleSize { get; set; } = "";
        /// <summary>フォルダ名（フリータームの○○部分）</summary>
        public string FolderName { get; set; } = "";
        /// <summary>レイヤー要約・工種（設定なし）</summary>
        public string Kousyu { get; set; } = "";
        /// <summary>レイヤー要約・追加工種（追加図面）</summary>
        public string AddKousyu { get; set; } = "";
        /// <summary>レイヤー要約</summary>
        public Layer[] NewLayer { get; set; } = Array.Empty<Layer>();
        /// <summary>媒体番号</summary>
        public string MediaNo { get; set; } = "";
        #endregion
    }
    /// <summary>
    /// 追加図面成果一品（納品データ情報.Xml）・図面成果の<FILE>配下の<LAYER>配下の情報を持つクラス
    /// </summary>
    public class Layer
    {
        #region プロパティ定義
        /// <summary>レイヤーの略称</summary>
        public string Ryaku { get; set; } = "";
        /// <summary>レイヤーの概要</summary>
        public string Gaiyou { get; set; } = "";
        #endregion
    }
}
