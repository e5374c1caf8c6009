namespace Nouhin.Src.Prop
{
    /// <summary>
    /// メディア選択画面に渡すメディア情報
    /// </summary>
    public class MediaProperty
    {
        /// <summary>メディアの枚数目</summary>
        public int MediaCount { get; set; } = 1;
        /// <summary>前回選択したフォルダパス</summary>
        public string LastFolderPath { get; set; } = "";
        /// <summary>選択したフォルダパス</summary>
        public string FolderPath { get; set; } = "";
    }
}
