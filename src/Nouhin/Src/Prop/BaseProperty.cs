using System.Collections.Generic;
using Nouhin.Src.Prop.Check;
using Nouhin.Src.Prop.Config;
using Nouhin.Src.Prop.Key;

namespace Nouhin.Src.Prop
{
    /// <summary>
    /// アプリケーション全体で共有する情報を保持するクラス
    /// </summary>
    public static class BaseProperty
    {
        /// <summary>環境設定情報</summary>
        public static ConfigProperty configProperty = new ConfigProperty();
        /// <summary>業務情報</summary>
        public static TemplateProperty templateProperty = new TemplateProperty();
        /// <summary>案件個別処理制御情報</summary>
        public static CkdefProperty ckDefProperty = new CkdefProperty();
        /// <summary>ウィザード情報</summary>
        public static WizardProperty wizardProperty = new WizardProperty();
        /// <summary>登録票情報</summary>
        public static TourokuMgntProperty tourokuMgntProperty = new TourokuMgntProperty();
        /// <summary>エラーメッセージ一覧（エラーコードがキー）</summary>
        public static Dictionary<string, CheckResultMessageProperty> ErrorMessageDic = new Dictionary<string, CheckResultMessageProperty>();
        /// <summary>電子納品要領基準</summary>
        public static string yoryoKijun = "";
        /// <summary>チェック結果</summary>
        public static ErrorXmlProperty errorXmlProperty = new ErrorXmlProperty();
        /// <summary>保存ファイル一覧</summary>
        public static List<HozonFileProperty> hozonFilePropertyList = new List<HozonFileProperty>();
        /// <summary>XMLに記載されたファイル情報</summary>
        public static XmlFileProperty xmlFileProperty = new XmlFileProperty();
        /// <summary>追加納品データ情報</summary>
        public static AddNouhinDataProperty addNouhinData = new AddNouhinDataProperty();
        /// <summary>測量の必須フォルダ一覧</summary>
        public static List<string> surveyHissuFlgList = new List<string>();
        /// <summary>サブフォルダの重複チェック一覧</summary>
        public static List<string> subSubFolderDuplicateCheckList = new List<string>();
        /// <summary>予備ファイル一覧</summary>
        public static List<string> yobiFileList = new List<string>();
    }
}
