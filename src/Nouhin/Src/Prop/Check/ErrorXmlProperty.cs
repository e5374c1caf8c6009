using System.Collections.Generic;

namespace Nouhin.Src.Prop.Check
{
    /// <summary>
    /// エラー情報ファイル.Xmlの情報を保存するクラス
    /// </summary>
    public class ErrorXmlProperty
    {
        #region プロパティ定義

        /// <summary>エラーに関する情報を持つListクラス</summary>
        public List<ErrorInfoProperty> ErrorInfoList { get; set; } = new List<ErrorInfoProperty>();
        /// <summary>ワーニングに関する情報を持つListクラス</summary>
        public List<ErrorInfoProperty> WarrningInfoList { get; set; } = new List<ErrorInfoProperty>();
        #endregion
    }
}
