namespace Nouhin.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Nouhin.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup
        ///   操作の現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Cancel {
            get {
                object obj = ResourceManager.GetObject("Cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon に類似した型 (Icon) のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon Download {
            get {
                object obj = ResourceManager.GetObject("Download", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Error {
            get {
                object obj = ResourceManager.GetObject("Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon に類似した型 (Icon) のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon Help {
            get {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   共通メッセージ 
        ///「システムエラーが発生しました。(エラー内容：{0})」 
        ///「({1}が入力されていません。)」 
        ///「({1}が{2}桁ではありません。)」 
        ///「({1}が{2}桁未満ではありません。)」 
        ///「({1}が{2}桁超ではありません。)」 
        ///「({1}が{2}桁以下ではありません。)」 
        ///「({1}が{2}桁以上ではありません。)」 
        ///「({1}が{2}桁～{3}桁ではありません。)」 
        ///「({1}が半角数字ではありません。)」 
        ///「({1}が全角数字ではありません。)」 
        ///「({1}が半角数字または全角数字ではありません。)」 
        ///「({1}が0～9、-以外の文字です。)」 
        ///「({1}が指定リストに存在しません。)」 
        ///「({1}が取り得る値を超えています。)」 
        ///「({1}が指定文字列から始まっていません。)」 
        ///「({1}が指定文字列で終わっていません。)」 
        ///「({1}が指定文字列で終わっていません。)」 
        ///「({1}が以下日付ではありません。)」 
        ///「({1}が以上日付ではありません。)」 
        ///「({1}が<={0})」 
        ///「({1}が>={0})」 
        ///「({2}が翌{3}日以内ではありません。)」 
        ///「続行しますか？」 
        ///「この処理は取り消せないため、
        ///よろしいですか？」 
        ///「{0}」 
        ///「初期化を実行してください。」 
        ///「{0} {1}」 
        ///「{0}の出力を実行してください。」 
        ///「РｅＳｔａｒｔでは引越し機能はご利用できません。」 
        ///「{0}件のデータを作成しました。」 
        ///「{0}件の台課データを作成しました。」 
        ///「{0}件のデータを出力しました。」 
        ///「{0}件MT集計値を更新しました。」 
        ///「Copy of {0}」 
        ///「ファイルのインポートが完了しました。」 
        ///「ファイルの出力が完了しました。」 
        ///「ウィンドウが既に起動されています。」 
        ///「{0}の新規登録が完了しました。」 
        ///「{0}の更新が完了しました。」 
        ///「ファイルの出力が完了しました。」 
        ///「台課ハッシュ値を更新しました。」 
        ///「インストール中に問題が発生しました。」 
        ///「{0}インストーラがありません。着店設定の利用に著店設定インストーラが必要です。」 
        ///「アップデートが完了したため、PrimeStartを終了します。」 
        ///「情報を設定しました。」 
        ///「接続が完了しました。」 
        ///「接続に失敗しました。」 
        ///「連携に失敗しました。」 
        ///「達成度計算データ名は1～30文字で入力してください。」 
        ///「ファイルコピーに失敗しました。」 
        ///「もう一度実行するとどういう結果になるかわかりませんが、よろしいでしょうか？」 
        ///「DB環境が取れませんでした。」 
        ///「メンテナンス等によりデータの取得に失敗しました。」 
        ///「{0}のアップデートを検知しました。」 
        ///「キャ [残りの文字列をすべて表示するには、]
        /// </summary>
        public static string MSG {
            get {
                return ResourceManager.GetString("MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムエラーが発生しました。(エラー内容：{0}) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0001 {
            get {
                return ResourceManager.GetString("MSG-0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が入力されていません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0002 {
            get {
                return ResourceManager.GetString("MSG-0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が{2}桁ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0003 {
            get {
                return ResourceManager.GetString("MSG-0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が{2}桁未満ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0004 {
            get {
                return ResourceManager.GetString("MSG-0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が{2}桁超ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0005 {
            get {
                return ResourceManager.GetString("MSG-0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が{2}桁以下ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0006 {
            get {
                return ResourceManager.GetString("MSG-0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が{2}桁以上ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0007 {
            get {
                return ResourceManager.GetString("MSG-0007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が{2}桁～{3}桁ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0008 {
            get {
                return ResourceManager.GetString("MSG-0008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が半角数字ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0009 {
            get {
                return ResourceManager.GetString("MSG-0009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が全角数字ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0010 {
            get {
                return ResourceManager.GetString("MSG-0010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が半角数字または全角数字ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0011 {
            get {
                return ResourceManager.GetString("MSG-0011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が0～9、-以外の文字です。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0012 {
            get {
                return ResourceManager.GetString("MSG-0012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が指定リストに存在しません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0013 {
            get {
                return ResourceManager.GetString("MSG-0013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が取り得る値を超えています。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0014 {
            get {
                return ResourceManager.GetString("MSG-0014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が指定文字列から始まっていません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0015 {
            get {
                return ResourceManager.GetString("MSG-0015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が指定文字列で終わっていません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0016 {
            get {
                return ResourceManager.GetString("MSG-0016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が以下日付ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0017 {
            get {
                return ResourceManager.GetString("MSG-0017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が以上日付ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0018 {
            get {
                return ResourceManager.GetString("MSG-0018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が&lt;={0}) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0019 {
            get {
                return ResourceManager.GetString("MSG-0019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({1}が&gt;={0}) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0020 {
            get {
                return ResourceManager.GetString("MSG-0020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({2}が翌{3}日以内ではありません。) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0021 {
            get {
                return ResourceManager.GetString("MSG-0021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   続行しますか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0022 {
            get {
                return ResourceManager.GetString("MSG-0022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   この処理は取り消せないため、
        ///よろしいですか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0023 {
            get {
                return ResourceManager.GetString("MSG-0023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0024 {
            get {
                return ResourceManager.GetString("MSG-0024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   初期化を実行してください。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0025 {
            get {
                return ResourceManager.GetString("MSG-0025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} {1} に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0026 {
            get {
                return ResourceManager.GetString("MSG-0026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}の出力を実行してください。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0027 {
            get {
                return ResourceManager.GetString("MSG-0027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   РｅＳｔａｒｔでは引越し機能はご利用できません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0028 {
            get {
                return ResourceManager.GetString("MSG-0028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}件のデータを作成しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0029 {
            get {
                return ResourceManager.GetString("MSG-0029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}件の台課データを作成しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0030 {
            get {
                return ResourceManager.GetString("MSG-0030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}件のデータを出力しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0031 {
            get {
                return ResourceManager.GetString("MSG-0031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}件MT集計値を更新しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0032 {
            get {
                return ResourceManager.GetString("MSG-0032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Copy of {0} に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0033 {
            get {
                return ResourceManager.GetString("MSG-0033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルのインポートが完了しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0034 {
            get {
                return ResourceManager.GetString("MSG-0034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの出力が完了しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0035 {
            get {
                return ResourceManager.GetString("MSG-0035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ウィンドウが既に起動されています。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0036 {
            get {
                return ResourceManager.GetString("MSG-0036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}の新規登録が完了しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0037 {
            get {
                return ResourceManager.GetString("MSG-0037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}の更新が完了しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0038 {
            get {
                return ResourceManager.GetString("MSG-0038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの出力が完了しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0039 {
            get {
                return ResourceManager.GetString("MSG-0039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   台課ハッシュ値を更新しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0040 {
            get {
                return ResourceManager.GetString("MSG-0040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インストール中に問題が発生しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0041 {
            get {
                return ResourceManager.GetString("MSG-0041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}インストーラがありません。着店設定の利用に著店設定インストーラが必要です。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0042 {
            get {
                return ResourceManager.GetString("MSG-0042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップデートが完了したため、PrimeStartを終了します。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0043 {
            get {
                return ResourceManager.GetString("MSG-0043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   情報を設定しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0044 {
            get {
                return ResourceManager.GetString("MSG-0044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続が完了しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0045 {
            get {
                return ResourceManager.GetString("MSG-0045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続に失敗しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0046 {
            get {
                return ResourceManager.GetString("MSG-0046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   連携に失敗しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0047 {
            get {
                return ResourceManager.GetString("MSG-0047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   達成度計算データ名は1～30文字で入力してください。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0048 {
            get {
                return ResourceManager.GetString("MSG-0048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルコピーに失敗しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0049 {
            get {
                return ResourceManager.GetString("MSG-0049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   もう一度実行するとどういう結果になるかわかりませんが、よろしいでしょうか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0050 {
            get {
                return ResourceManager.GetString("MSG-0050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DB環境が取れませんでした。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0051 {
            get {
                return ResourceManager.GetString("MSG-0051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メンテナンス等によりデータの取得に失敗しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0052 {
            get {
                return ResourceManager.GetString("MSG-0052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}のアップデートを検知しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0053 {
            get {
                return ResourceManager.GetString("MSG-0053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンパス子店を選択して下さい。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0054 {
            get {
                return ResourceManager.GetString("MSG-0054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証に失敗しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0055 {
            get {
                return ResourceManager.GetString("MSG-0055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取引先情報が存在しません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0056 {
            get {
                return ResourceManager.GetString("MSG-0056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   利用可能な店舗がありません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0057 {
            get {
                return ResourceManager.GetString("MSG-0057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カレンダーが存在しません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0058 {
            get {
                return ResourceManager.GetString("MSG-0058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公開日が未来日です。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0059 {
            get {
                return ResourceManager.GetString("MSG-0059", resourceCulture);
            }
        }
        
        /// <summary>
        ///   汎用梱包情報が存在しません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0060 {
            get {
                return ResourceManager.GetString("MSG-0060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーが発生しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0061 {
            get {
                return ResourceManager.GetString("MSG-0061", resourceCulture);
            }
        }
        
        /// <summary>
        ///   無効な入力値です。(取引先ｺｰﾄﾞ) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0062 {
            get {
                return ResourceManager.GetString("MSG-0062", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon に類似した型 (Icon) のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon Nouhin {
            get {
                object obj = ResourceManager.GetObject("Nouhin", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon に類似した型 (Icon) のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon Select {
            get {
                object obj = ResourceManager.GetObject("Select", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Success {
            get {
                object obj = ResourceManager.GetObject("Success", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap バー情ロゴ {
            get {
                object obj = ResourceManager.GetObject("バー情ロゴ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap 起動画面 {
            get {
                object obj = ResourceManager.GetObject("起動画面", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
