/*
 * Gathers the program's fixed values into one class of public constants: INI section and key
 * names, the Shift_JIS encoding name, file and folder names, dialog filters and titles, screen ids
 * and return codes, check progress messages, error codes and registration-form settings. Every
 * field is a compile-time const except KeiyakuNumFirst2, a static readonly list split from
 * InputTermsValidValue100 when the class is first used. Const values are copied into each caller
 * when it is compiled, so changing one means rebuilding every assembly that reads it. Path
 * constants such as KeyFolderPath and HtmlError hold rootless fragments starting with a backslash,
 * relative to the folder their summaries name.
 */
namespace Nouhin.Src.Common.Definitions
{
  #region 定義文 
  /// <summary>
  /// Every field is const or static, so members are read through the type, e.g. Constant.Kaigyo,
  /// and an instance holds nothing of its own.
  /// </summary>
  public class Constant
  {
    public Constant()
    {
    }

    #region 共通
    /// <summary>デバッグログのロガー名</summary>
    public const string DebugLog = "DebugLogAppender";
    /// <summary>一時フォルダの環境変数名</summary>
    public const string EnvPathTemp = "TEMP";
    /// <summary>App.configの環境設定ファイルパスのキー</summary>
    public const string AppKeyConfigrationFilePath = "ConfigrationFilePath";
    /// <summary>環境設定ファイルのセクション</summary>
    public const string IniFileSectionConfigration = "Configration";
    /// <summary>ウィザード情報ファイルのセクション</summary>
    public const string IniFileSectionWizard = "Wizard";
    /// <summary>文字コード（Shift_JIS）</summary>
    public const string CharacterCodeShiftJis = "Shift_JIS";
    /// <summary>16進2桁の書式</summary>
    public const string CharacterFormatX2 = "X2";
    /// <summary>数値0</summary>
    public const int INTEGER_ZERO = 0;
    /// <summary>改行の置換元</summary>
    public const string KaigyoMark = "\\n";
    /// <summary>改行</summary>
    public const string Kaigyo = "\r\n";
    /// <summary>成果品チェック未終了</summary>
    public const string CheckEndFlgNG = "0";
    /// <summary>成果品チェック終了</summary>
    public const string CheckEndFlgOK = "1";
    /// <summary>ウィザードの確認済み（登録票確認、納品データ情報確認）</summary>
    public const string WizardKakuninZumi = "1";
    #endregion

    #region ファイル・フォルダパス
    /// <summary>鍵ファイルの展開フォルダ（TEMP配下）</summary>
    public const string KeyFolderPath = "\\NouhinKey";
    /// <summary>作業フォルダ（TEMP配下）</summary>
    public const string TempFolderPath = "\\NouhinTemp";
    /// <summary>業務情報ファイル</summary>
    public const string TemplateFilePath = "\\template.dat";
    /// <summary>業務情報ファイル（復号後）</summary>
    public const string TemplateXmlFilePath = "\\template.xml";
    /// <summary>案件個別処理制御ファイル</summary>
    public const string CkdefFilePath = "\\ckdef.dat";
    /// <summary>案件個別処理制御ファイル（復号後）</summary>
    public const string CkdefTextFilePath = "\\ckdef.xml";
    /// <summary>案件番号情報ファイル</summary>
    public const string CcdefFilePath = "\\CCDEF.FES";
    /// <summary>登録票ファイル名</summary>
    public const string TourokuXmlFileName = "TOUROKU.XML";
    /// <summary>鍵ファイルの分割定義ファイル（実行フォルダ配下）</summary>
    public const string MergeFilePath = "\\Config\\merge.txt";
    /// <summary>エラーメッセージ一覧ファイル（実行フォルダ配下）</summary>
    public const string ErrorMessageFilePath = "\\Config\\Message.txt";
    /// <summary>ウィザード情報フォルダ（実行フォルダ配下）</summary>
    public const string WizardFolderPath = "\\Wizard";
    /// <summary>エラー通知ファイル（実行フォルダ配下）</summary>
    public const string HtmlError = "\\Html\\err.xml";
    /// <summary>登録票環境ファイル（実行フォルダ配下）</summary>
    public const string TourokuEnvFilePath = "\\Config\\TourokuEnv.ini";
    /// <summary>登録票定義ファイル（実行フォルダ配下）</summary>
    public const string TourokudefFilePath = "\\Config\\tourokudef.csv";
    /// <summary>登録票スタイルファイル（実行フォルダ配下）</summary>
    public const string TourokuStyleFilePath = "\\Config\\TourokuStyle.xml";
    /// <summary>INDEX_D.XMLのスタイルファイル（実行フォルダ配下）</summary>
    public const string IndexStyleFilePath = "\\Config\\JH_CI02.XSL";
    /// <summary>JH_CI02.XSL（成果品フォルダ配下）</summary>
    public const string JhciFilePath = "\\JH_CI02.XSL";
    /// <summary>INDEX_D.XML（成果品フォルダ配下）</summary>
    public const string IndexFilePath = "\\INDEX_D.XML";
    /// <summary>INDEX_D.XMLのDTD</summary>
    public const string IndexDtdFilePath = "\\INDE_D03.DTD";
    /// <summary>JHREFフォルダ（成果品フォルダ配下）</summary>
    public const string JhrefFolderPath = "\\JH\\JHREF";
    /// <summary>XSLの拡張子</summary>
    public const string ExtensionXsl = ".XSL";
    /// <summary>フォルダ名</summary>
    public const string FolderNameJH = "JH";
    /// <summary>
    /// Folder names are upper-case, and these four equal the DATA_FOLDER_ keys further down, e.g.
    /// FolderNameReport and DATA_FOLDER_REPORT are both "REPORT".
    /// </summary>
    public const string FolderNameReport = "REPORT";
    public const string FolderNameDrawing = "DRAWING";
    public const string FolderNameBoring = "BORING";
    public const string FolderNameSurvey = "SURVEY";
    #endregion

    #region 鍵ファイル
    /// <summary>鍵ファイル内の各ファイルサイズのバイト数</summary>
    public const int ByteNumLength = 10;
    /// <summary>電子納品要領基準の切替日</summary>
    public const string StandardDate = "2017-09-01";
    /// <summary>
    /// The switch dates use the fixed-width yyyy-MM-dd form, so ordinal string comparison orders
    /// them the same way as the dates: StandardDate &lt; StandardDate2 &lt; StandardDate3 &lt;
    /// StandardDate4.
    /// </summary>
    public const string StandardDate2 = "2021-07-01";
    public const string StandardDate3 = "2022-07-01";
    public const string StandardDate4 = "2025-07-01";
    /// <summary>電子納品要領基準</summary>
    public const string DenshiyouryouStandard1 = "201507";
    /// <summary>
    /// These requirement codes are six-digit yyyyMM strings; 201709 and 202107 share year and month
    /// with StandardDate and StandardDate2, and 201507 lies before every switch date.
    /// </summary>
    public const string DenshiyouryouStandard2 = "201709";
    public const string DenshiyouryouStandard3 = "202107";
    #endregion

    #region 画面
    /// <summary>画面ID</summary>
    public const string FormIdWizard01A = "Wizard01A";
    /// <summary>
    /// Each screen id equals its constant's name without the FormId prefix, e.g. FormIdWizard02A is
    /// "Wizard02A".
    /// </summary>
    public const string FormIdWizard02A = "Wizard02A";
    public const string FormIdWizard03A = "Wizard03A";
    public const string FormIdWizard04A = "Wizard04A";
    public const string FormIdWizard05A = "Wizard05A";
    public const string FormIdWizard06A = "Wizard06A";
    /// <summary>画面戻り値コード</summary>
    public const int FormRtnCodeCancel = 0;
    /// <summary>
    /// These return codes overlap with the selection codes below: 1 is Back here but First there,
    /// and 0 is Cancel in both, so a returned value can only be read together with the kind of
    /// screen that returned it.
    /// </summary>
    public const int FormRtnCodeBack = 1;
    public const int FormRtnCodeNext = 2;
    /// <summary>選択画面戻り値コード</summary>
    public const int FormSelectRtnCodeCancel = 0;
    public const int FormSelectRtnCodeFirst = 1;
    public const int FormSelectRtnCodeLast = 2;
    /// <summary>ボタン名</summary>
    public const string ButtonNameCheckSet = "チェック設定から再開";
    /// <summary>メッセージボックスのタイトル</summary>
    public const string MsgBoxTitleError = "エラー";
    public const string MsgBoxTitleStartUpError = "起動エラー";
    public const string MsgBoxTitleTourokuError = "登録票エラー";
    /// <summary>ダイアログ</summary>
    public const string FileOpenDialogTypeCri = "鍵ファイル(*.cri)|*.cri|すべてのファイル(*.*)|*.*";
    /// <summary>
    /// Filter strings are label|pattern pairs joined by "|", the form FileDialog.Filter takes; the
    /// .cri filter adds an all-files pair as a second choice, and the open and save XML filters are
    /// the same string.
    /// </summary>
    public const string FileOpenDialogTypeXml = "XMLファイル(*.xml)|*.xml";
    public const string FileSaveDialogTypeXml = "XMLファイル(*.xml)|*.xml";
    public const string FileSaveDialogTypeCsv = "CSVファイル(*.csv)|*.csv";
    public const string FileOpenDialogTitle = "ファイルを開く";
    public const string FileSaveDialogTitle = "名前を付けて保存";
    public const string FolderOpenDialogTitle = "成果品フォルダを選択してください。";
    #endregion

    #region 成果品チェック
    /// <summary>成果品タイプ</summary>
    public const string TypeA = "0";
    /// <summary>
    /// Deliverable types are the strings "0" and "1", not numbers, so they are compared with string
    /// equality.
    /// </summary>
    public const string TypeB = "1";
    /// <summary>納品物が必要</summary>
    public const string NouhinbutsuPathRequired = "要";
    /// <summary>判定レベル</summary>
    public const string HanteiLevelIzyo = "異常";
    /// <summary>
    /// The judgement levels are Japanese words, so a match needs exactly the same text.
    /// </summary>
    public const string HanteiLevelKekoku = "警告";
    /// <summary>場所がない場合の表示</summary>
    public const string BashoRoot = "/";
    /// <summary>個別エラー制御の種別（エラーコード）</summary>
    public const string ShubetsuErrorCode = "エラーコード";
    /// <summary>エラーコード</summary>
    public const string ErrorCode3115 = "XX0-3115";
    /// <summary>
    /// Each individual error code is a three-character prefix, a hyphen and four digits; two codes
    /// share "XX0" and two share "TR1", while the constant names keep only the digits.
    /// </summary>
    public const string ErrorCode3116 = "TR1-3116";
    public const string ErrorCode3204 = "TR1-3204";
    public const string ErrorCode3205 = "XX0-3205";
    /// <summary>XML構文エラーのガイダンス</summary>
    public const string MsgErrXmlPS = "XMLファイルの構文を修正してください。";
    /// <summary>ECD3桁目</summary>
    public const string Ecd3Error = "1";
    /// <summary>
    /// Ecd3Error and NOHIN_ZERO are the one-character strings "1" and "0", not ints.
    /// </summary>
    public const string NOHIN_ZERO = "0";
    /// <summary>ECD検索種別（ファイル）</summary>
    public const int SearchKindFile = 2;
    /// <summary>チェック種別（ckExact）</summary>
    public const int CKExact = 6;
    /// <summary>メディア総枚数の基準</summary>
    public const int MediaSumCountStandard = 1;
    /// <summary>測量フォルダの選択結果</summary>
    public const int SGDataError = -1;
    /// <summary>
    /// The survey-folder results are ints from -1 to 6: SGBothData (3) equals SGGroup1 (1) plus
    /// SGGroup2 (2), and each Selected value is its plain counterpart plus 3, e.g. SGGroup2Selected
    /// is 2 + 3 = 5.
    /// </summary>
    public const int SGNoData = 0;
    public const int SGGroup1 = 1;
    public const int SGGroup2 = 2;
    public const int SGBothData = 3;
    public const int SGGroup1Selected = 4;
    public const int SGGroup2Selected = 5;
    public const int SGBothSelected = 6;
    /// <summary>進捗メッセージ</summary>
    public const string CheckMessageRoot = "ルートフォルダをチェックしています。";
    /// <summary>
    /// Progress texts, one per checked folder plus the date, structure and generic folder steps.
    /// </summary>
    public const string CheckMessageJH = "JHフォルダをチェックしています。";
    public const string CheckMessageReport = "REPORTフォルダをチェックしています。";
    public const string CheckMessageDrawing = "DRAWINGフォルダをチェックしています。";
    public const string CheckMessageBoring = "BORINGフォルダをチェックしています。";
    public const string CheckMessageSurvey = "SURVEYフォルダをチェックしています。";
    public const string CheckMessageFolderDate = "フォルダ・ファイルの日付をチェックしています。";
    public const string CheckMessageStruct = "フォルダ構成をチェックしています。";
    public const string CheckMessageFolder = "フォルダをチェックしています。";
    /// <summary>フォルダ名（ファイル存在状態のキー）</summary>
    public const string DATA_FOLDER_REPORT = "REPORT";
    /// <summary>
    /// Folder keys are paths below the deliverable root; "BORING\\DATA" in source is the
    /// single-backslash path BORING\DATA at run time.
    /// </summary>
    public const string DATA_FOLDER_DRAWING = "DRAWING";
    public const string DATA_FOLDER_BORING = "BORING";
    public const string DATA_FOLDER_BORING_DATA = "BORING\\DATA";
    public const string DATA_FOLDER_BORING_LOG = "BORING\\LOG";
    public const string DATA_FOLDER_BORING_DRA = "BORING\\DRA";
    public const string DATA_FOLDER_BORING_PIC = "BORING\\PIC";
    public const string DATA_FOLDER_BORING_TEST = "BORING\\TEST";
    public const string DATA_FOLDER_BORING_OTHRS = "BORING\\OTHRS";
    public const string DATA_FOLDER_SURV = "SURVEY";
    /// <summary>
    /// The survey sub-folder keys are bare names, not SURVEY\ paths, and equal the Folder values
    /// that SurveyModel.SokuryouNameCheck matches against, such as "KITEN" and "YOUCHI".
    /// </summary>
    public const string DATA_FOLDER_SURV_KTN = "KITEN";
    public const string DATA_FOLDER_SURV_SJN = "SUIJUN";
    public const string DATA_FOLDER_SURV_CHI = "CHIKEI";
    public const string DATA_FOLDER_SURV_RSN = "ROSEN";
    public const string DATA_FOLDER_SURV_KSN = "KASEN";
    public const string DATA_FOLDER_SURV_YCH = "YOUCHI";
    /// <summary>フォルダ名（保存ファイルのフォルダ）</summary>
    public const string PATH_FOLDER_REPORT = "REPORT";
    /// <summary>
    /// PATH_FOLDER_ values repeat the REPORT and BORING keys above and add REPORT\ORG; no survey
    /// folder is in this set.
    /// </summary>
    public const string PATH_FOLDER_REPORT_ORG = "REPORT\\ORG";
    public const string PATH_FOLDER_DRAWING = "DRAWING";
    public const string PATH_FOLDER_BORING = "BORING";
    public const string PATH_FOLDER_BORING_DATA = "BORING\\DATA";
    public const string PATH_FOLDER_BORING_LOG = "BORING\\LOG";
    public const string PATH_FOLDER_BORING_DRA = "BORING\\DRA";
    public const string PATH_FOLDER_BORING_PIC = "BORING\\PIC";
    public const string PATH_FOLDER_BORING_TEST = "BORING\\TEST";
    public const string PATH_FOLDER_BORING_OTHRS = "BORING\\OTHRS";
    /// <summary>ファイル名</summary>
    public const string DATA_FILE_REP_XML = "REPORT.XML";
    public const string DATA_FILE_REP_DTD = "REP03.DTD";
    public const string DATA_FILE_DRAW_XML = "DRAWING.XML";
    public const string DATA_FILE_DRAW_DTD = "DRAW04.DTD";
    public const string DATA_FILE_BOR_XML = "BORING.XML";
    public const string DATA_FILE_BOR_BED0210_DTD = "BED0210.DTD";
    public const string DATA_FILE_BOR_COREPIC_XML = "COREPIC.XML";
    public const string DATA_FILE_BOR_CPIC0110_DTD = "CPIC0110.DTD";
    public const string DATA_FILE_BOR_GRNDTST_XML = "GRNDTST.XML";
    public const string DATA_FILE_BOR_GTST0120_DTD = "GTST0120.DTD";
    public const string DATA_FILE_BOR_STLIST_XML = "STLIST.XML";
    public const string DATA_FILE_BOR_ST0210_DTD = "ST0210.DTD";
    public const string DATA_FILE_STLIST_PDF = "STLIST.PDF";
    public const string DATA_FILE_T_IND_02_DTD = "T_IND_02.DTD";
    public const string DATA_FILE_T_GRP_02_DTD = "T_GRP_02.DTD";
    public const string DATA_FILE_BOR_OTHRFLS_XML = "OTHRFLS.XML";
    public const string DATA_FILE_BOR_OTHRS_OTHR0110_DTD = "OTHR0110.DTD";
    public const string DATA_FILE_SURV_XML = "SURVEY.XML";
    /// <summary>
    /// DATA_FILE_SURV_SURVEY_XML holds the same "SURVEY.XML" as DATA_FILE_SURV_XML, so either name
    /// yields that file.
    /// </summary>
    public const string DATA_FILE_SURV_SURVEY_XML = "SURVEY.XML";
    public const string DATA_FILE_SURV_DTD = "SURVEY02.DTD";
    public const string DATA_FILE_SURV_KTN_XML = "SURV_KTN.XML";
    public const string DATA_FILE_SURV_SJN_XML = "SURV_SJN.XML";
    public const string DATA_FILE_SURV_CHI_XML = "SURV_CHI.XML";
    public const string DATA_FILE_SURV_RSN_XML = "SURV_RSN.XML";
    public const string DATA_FILE_SURV_KSN_XML = "SURV_KSN.XML";
    public const string DATA_FILE_SURV_YCH_XML = "SURV_YCH.XML";
    /// <summary>エラー出力の場所</summary>
    public const string XML_PATH_REPORT = "REPORT/";
    /// <summary>
    /// Error locations use forward slashes and end with a slash, unlike the backslash folder keys:
    /// XML_PATH_BORING_DATA is "BORING/DATA/" where DATA_FOLDER_BORING_DATA is BORING\DATA;
    /// BashoRoot "/" is the location shown when there is none.
    /// </summary>
    public const string XML_PATH_REPORT_ORG = "REPORT/ORG/";
    public const string XML_PATH_DRAWING = "DRAWING/";
    public const string XML_PATH_BORING = "BORING/";
    public const string XML_PATH_BORING_DATA = "BORING/DATA/";
    public const string XML_PATH_BORING_LOG = "BORING/LOG/";
    public const string XML_PATH_BORING_DRA = "BORING/DRA/";
    public const string XML_PATH_BORING_PIC = "BORING/PIC/";
    public const string XML_PATH_BORING_TEST = "BORING/TEST/";
    public const string XML_PATH_BORING_OTHRS = "BORING/OTHRS/";
    public const string XML_PATH_SURVEY = "SURVEY/";
    /// <summary>
    /// Survey locations nest under "SURVEY/", while the matching DATA_FOLDER_SURV_ keys are bare
    /// names.
    /// </summary>
    public const string XML_PATH_SURVEY_KTN = "SURVEY/KITEN/";
    public const string XML_PATH_SURVEY_SJN = "SURVEY/SUIJUN/";
    public const string XML_PATH_SURVEY_CHI = "SURVEY/CHIKEI/";
    public const string XML_PATH_SURVEY_RSN = "SURVEY/ROSEN/";
    public const string XML_PATH_SURVEY_KSN = "SURVEY/KASEN/";
    public const string XML_PATH_SURVEY_YCH = "SURVEY/YOUCHI/";
    /// <summary>フォルダ構成チェックのエラーコード</summary>
    public const string ERR_CHECK_REPORT_REPORT_XML_VERIFY_ERR = "3133";
    /// <summary>
    /// Folder-structure error codes are four-digit strings, ascending but not contiguous, e.g. 3133
    /// then 3135; each constant's name pairs the code with a folder and a check.
    /// </summary>
    public const string ERR_CHECK_REPORT_FILE_DIR_VERIFY_ERR = "3135";
    public const string ERR_CHECK_DRAWING_DRAWING_XML_VERIFY_ERR = "3136";
    public const string ERR_CHECK_DRAWING_FILE_DIR_VERIFY_ERR = "3138";
    public const string ERR_CHECK_BORING_PIC_PATTERN_VERIFY_ERR = "3139";
    public const string ERR_CHECK_BORING_PIC_FILE_DIR_VERIFY_ERR = "3140";
    public const string ERR_CHECK_BORING_TEST_GRND_VERIFY_ERR = "3141";
    public const string ERR_CHECK_BORING_TEST_GRND_FILE_DIR_VERIFY_ERR = "3142";
    public const string ERR_CHECK_BORING_TEST_STLIST_VERIFY_ERR = "3143";
    public const string ERR_CHECK_BORING_TEST_STLIST_FILE_DIR_VERIFY_ERR = "3144";
    public const string ERR_CHECK_BORING_OTHRS_VERIFY_ERR = "3145";
    public const string ERR_CHECK_BORING_OTHERS_FILE_DIR_VERIFY_ERR = "3146";
    public const string ERR_CHECK_BORING_BORING_XML_VERIFY_ERR = "3148";
    public const string ERR_CHECK_BORING_FILE_DIR_VERIFY_ERR = "3150";
    public const string ERR_CHECK_STRUCT_DIR_NOT_EXIST = "3152";
    public const string ERR_CHECK_SURVEY_MAIN_VERIFY_ERR = "3154";
    public const string ERR_CHECK_SURVEY_MAIN_FILE_DIR_VERIFY_ERR = "3155";
    public const string ERR_CHECK_SURVEY_KTN_VERIFY_ERR = "3157";
    public const string ERR_CHECK_SURVEY_KTN_FILE_DIR_VERIFY_ERR = "3158";
    public const string ERR_CHECK_SURVEY_SJN_VERIFY_ERR = "3160";
    public const string ERR_CHECK_SURVEY_SJN_FILE_DIR_VERIFY_ERR = "3161";
    public const string ERR_CHECK_SURVEY_CHI_VERIFY_ERR = "3163";
    public const string ERR_CHECK_SURVEY_CHI_FILE_DIR_VERIFY_ERR = "3164";
    public const string ERR_CHECK_SURVEY_RSN_VERIFY_ERR = "3166";
    public const string ERR_CHECK_SURVEY_RSN_FILE_DIR_VERIFY_ERR = "3167";
    public const string ERR_CHECK_SURVEY_KSN_VERIFY_ERR = "3169";
    public const string ERR_CHECK_SURVEY_KSN_FILE_DIR_VERIFY_ERR = "3170";
    public const string ERR_CHECK_SURVEY_YCH_VERIFY_ERR = "3172";
    public const string ERR_CHECK_SURVEY_YCH_FILE_DIR_VERIFY_ERR = "3173";
    #endregion

    #region 登録票
    /// <summary>登録票環境ファイルのセクション</summary>
    public const string TourokuEnvComb = "TourokuEnvComb";
    /// <summary>
    /// Section names of the registration environment file named by TourokuEnvFilePath.
    /// </summary>
    public const string TourokuEnvCombShibori = "TourokuEnvCombShibori";
    public const string TourokuEnvVisiableRange = "TourokuEnvVisiableRange";
    /// <summary>コンボの親項目</summary>
    public const string TourokuEnvCombParent = "parent";
    /// <summary>登録票定義ファイルの項目数</summary>
    public const int TourokuDefFileItemCount = 10;
    /// <summary>グリッドの列名</summary>
    public const string ColumnNameCategory = "項目";
    /// <summary>
    /// Column names are Japanese texts, one constant per grid column.
    /// </summary>
    public const string ColumnNameInput = "入力";
    public const string ColumnNameBiko = "備考";
    public const string ColumnNameTypeNo = "種別番号";
    public const string ColumnNameCode = "コード";
    public const string ColumnNameCategoryName = "項目名";
    public const string ColumnNameCategoryKeiyakuNo = "契約番号";
    /// <summary>コンボの表示・値メンバー</summary>
    public const string CombDispMember = "DispKomokuName";
    /// <summary>
    /// Property names for ComboBox DisplayMember and ValueMember, so the bound items must expose
    /// properties named DispKomokuName and KomokuCode.
    /// </summary>
    public const string CombValueMember = "KomokuCode";
    /// <summary>コンボの空コード</summary>
    public const string CombEmpCode = "";
    /// <summary>親子区分</summary>
    public const string ParentKbnParent = "1";
    /// <summary>
    /// Parent/child kinds are "1" for parent, "2" for child and "0" for none, compared as strings.
    /// </summary>
    public const string ParentKbnChild = "2";
    public const string ParentKbnNoParent = "0";
    /// <summary>種別番号</summary>
    public const string TypNoAsterisk = "*";
    /// <summary>
    /// TypNoAsterisk is the single character "*"; the numbered type codes are strings as well.
    /// </summary>
    public const string TypeNo2 = "2";
    public const string TypeNo15 = "15";
    public const string TypeNo16 = "16";
    /// <summary>文字色コード</summary>
    public const string ColorCode0 = "0";
    /// <summary>入力条件</summary>
    public const string InputTerms1 = "1";
    /// <summary>
    /// Input-condition codes are the strings "1" to "10", "90" and "100"; as strings "10" and "100"
    /// never equal "1", so each needs an exact match.
    /// </summary>
    public const string InputTerms2 = "2";
    public const string InputTerms3 = "3";
    public const string InputTerms4 = "4";
    public const string InputTerms5 = "5";
    public const string InputTerms6 = "6";
    public const string InputTerms7 = "7";
    public const string InputTerms8 = "8";
    public const string InputTerms9 = "9";
    public const string InputTerms10 = "10";
    public const string InputTerms90 = "90";
    public const string InputTerms100 = "100";
    public const string InputTermsValidValue10 = "半角英数大字（-符号可）";
    /// <summary>
    /// KeiyakuNumFirst2 is built from this value with Split(','), giving "10", "20" and "30"; the
    /// list is created once, when the class is first used, and editing this text changes the list
    /// with it.
    /// </summary>
    public const string InputTermsValidValue100 = "10,20,30";
    /// <summary>契約番号の先頭2桁</summary>
    public static readonly System.Collections.Generic.List<string> KeiyakuNumFirst2 = new System.Collections.Generic.List<string>(InputTermsValidValue100.Split(','));
    /// <summary>必須区分</summary>
    public const string RequierdTypeReq = "1";
    /// <summary>
    /// Required kinds and the required-term value, all one-character strings.
    /// </summary>
    public const string RequierdTypeTerms = "2";
    public const string RequierdTypeAllTerms = "3";
    public const string RequierdTermsReq = "1";
    /// <summary>文字数チェック区分</summary>
    public const string CheckTypeIka = "1";
    public const string CheckTypeEqual = "2";
    #endregion
  }
  #endregion
}
