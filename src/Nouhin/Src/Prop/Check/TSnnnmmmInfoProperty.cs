namespace Nouhin.Src.Prop.Check
{
    /// <summary>
    /// 追加図面成果一品（納品データ情報.Xml）・<AddNouhinData>配下の情報を持つクラスのうち、TSXXXファルダの情報を持つクラス
    /// </summary>
    public class TSnnnmmmInfoProperty
    {
        #region プロパティ定義
        /// <summary>親ファイル名</summary>
        public string ParentFolder { get; set; } = "";
        /// <summary>TSGnnnmmmのフォルダ名</summary>
        public string TSnnnmmmFolder { get; set; } = "";
        #endregion
    }
}
