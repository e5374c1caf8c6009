namespace Nouhin.Src.Prop.Config
{
    /// <summary>
    /// 登録票コンボボックスの情報を持つクラス
    /// </summary>
    public class TourokuCombProperty
    {
        #region プロパティ
        /// <summary>タイプ番号</summary>
        public string TypeNo {get;set;} = "";
        /// <summary>項目タイプ</summary>
        public string KomokuType { get; set; } = "";
        /// <summary>項目コード</summary>
        public string KomokuCode {get;set;} = "";
        /// <summary>項目名</summary>
        public string KomokuName {get;set;} = "";
        /// <summary>表示項目名</summary>
        public string DispKomokuName {get;set;} = "";
        /// <summary>セルの位置</summary>
        public int CellNo {get;set;} = 0;
        /// <summary>行の位置</summary>
        public int RowNo {get;set;} = 0;
        /// <summary>登録票頭定義の情報</summary>
        public TourokudefProperty TourokudefProperty { get; set; } = null;
        #endregion
    }
}
