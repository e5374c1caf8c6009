using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Model;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Config;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Nouhin.Src.View
{
    /// <summary>
    /// 登録票編集画面
    /// </summary>
    public class Touroku : BaseForm
    {
        /// <summary>
        /// 登録票プロパティコンボボックス
        /// </summary>
        private List<TourokuCombProperty> arrayTourokuCombProperty = null;

        /// <summary>
        /// コンボボックス絞り込みマップ
        /// </summary>
        private IDictionary<string, string> combShiboriMap = null;

        /// <summary>
        /// 行非表示設定マップ
        /// </summary>
        private IDictionary<string, string> visiableMap = null;

        /// <summary>
        /// 入力チェックマップ
        /// </summary>
        private IDictionary<string, string> checkTypeMap = null;

        /// <summary>
        /// コンボボックスエディット
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox = null;

        /// <summary>
        /// セル値
        /// </summary>
        private string cellValue = "";

        /// <summary>
        /// コードリスト
        /// </summary>
        private List<string> codeList = new List<string>();

        /// <summary>
        /// 登録票表示設定プロパティ
        /// </summary>
        private List<TourokudefProperty> arrayTorokudefProperty = null;

        /// <summary>
        /// XMLファイルパス
        /// </summary>
        private string xmlFilePath = "";

        /// <summary>
        /// XML読み込みエラーフラグ
        /// </summary>
        private bool readXmlErrorFlg = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Touroku()
        {
            logger.Info("START");
            // InitializeComponent creates the controls and subscribes Init to the Load event, so
            // no file is read and the grid stays empty until the form is first shown.
            InitializeComponent();

            logger.Info("END");
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void Init(object sender, EventArgs e)
        {
            logger.Info("START");

            // The calls run in a fixed order. The combo list and the INI maps must exist before
            // the grid is built, because CreateCmBox and ControlVisiableRow read them, and
            // GetTourokudefList must fill arrayTorokudefProperty before CreateDataGridTable adds
            // one row per definition. The XML path is the folder named by the EnvPathTemp
            // environment variable plus KeyFolderPath and the XML file name. A missing file is
            // reported by GetTourokuData with a message box rather than thrown.
            try
            {
                // 登録票コンボボックスプロパティ作成
                CreateCombProperty();

                // 登録票関連MAP作成
                CreateMap();

                // 登録票ファイル取得
                GetTourokudefList();

                // 画面制御
                ControlFormLayout();

                // 登録票XMLファイルパス取得
                string xmlFilePath = System.Environment.GetEnvironmentVariable(Constant.EnvPathTemp) + Constant.KeyFolderPath + "\\" + Constant.TourokuXmlFileName;

                // データグリッド作成
                CreateDataGridTable(xmlFilePath);
            }
            catch (Exception ex)
            {
                // Every step logs its own message and rethrows, so any failure while loading ends
                // up here; the exception's type name is passed to ExitApp, and the grid is left as
                // far as it got.
                logger.Error("初期処理でエラーが発生しました。", ex);

                // アプリ終了
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// 登録票コンボボックスプロパティ作成
        /// </summary>
        private void CreateCombProperty()
        {
            logger.Info("START");
            try
            {
                // Reads every key and value of the TourokuEnvComb section from the INI file,
                // resolved against the process's current working directory rather than the
                // executable's folder.
                IniFileUtil iniFile = new IniFileUtil(Environment.CurrentDirectory + Constant.TourokuEnvFilePath);
                IDictionary<string, string> combMap = iniFile.GetAllKeyValue(Constant.TourokuEnvComb);

                // The list is rebuilt on each call, and a key with an empty value adds no items.
                arrayTourokuCombProperty = new List<TourokuCombProperty>();

                // 登録票コンボボックスプロパティ
                foreach (string key in combMap.Keys)
                {
                    // 値がある場合、登録票表示プロパティ作成
                    if (!string.IsNullOrEmpty(combMap[key]))
                    {
                        // The first comma-separated element is the item type, which is copied to
                        // KomokuType of every item made from this value; the remaining elements
                        // are the items themselves.
                        string[] arrayComb = combMap[key].Split(',');

                        // When the type equals TourokuEnvCombParent, the rest is read as code,name
                        // pairs: elements [that type, 01, A, 02, B] give two items with codes 01
                        // and 02, names A and B, and display texts "01 A" and "02 B". The space in
                        // the display text is what DataGridViewComboBox_SelectedIndexChanged later
                        // splits on for type numbers 15 and 16.
                        if (Constant.TourokuEnvCombParent.Equals(arrayComb[0]))
                        {
                            // Steps by two. A trailing code with no name makes arrayComb[i + 1]
                            // throw IndexOutOfRangeException, which the catch below logs and
                            // rethrows.
                            for (int i = 1; i < arrayComb.Length; i = i + 2)
                            {
                                TourokuCombProperty prop = new TourokuCombProperty();

                                prop.TypeNo = key;
                                prop.KomokuType = arrayComb[0];
                                prop.KomokuCode = arrayComb[i];
                                prop.KomokuName = arrayComb[i + 1];
                                prop.DispKomokuName = arrayComb[i] + " " + arrayComb[i + 1];

                                arrayTourokuCombProperty.Add(prop);
                            }
                        }
                        else
                        {
                            // Any other type gives one item per element, whose code, name and
                            // display text are all that element; for example, [type, X, Y] yields
                            // items X and Y.
                            for (int i = 1; i < arrayComb.Length; i++)
                            {
                                TourokuCombProperty prop = new TourokuCombProperty();

                                prop.TypeNo = key;
                                prop.KomokuType = arrayComb[0];
                                prop.KomokuCode = arrayComb[i];
                                prop.KomokuName = arrayComb[i];
                                prop.DispKomokuName = arrayComb[i];

                                arrayTourokuCombProperty.Add(prop);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("登録票コンボボックスプロパティ作成でエラーが発生しました。", ex);
                // Rethrown so that Init's handler logs it once more and calls ExitApp.
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// 登録票関連MAP作成
        /// </summary>
        private void CreateMap()
        {
            logger.Info("START");

            try
            {
                // Opens the same INI file as CreateCombProperty, this time for the lookup maps
                // used later by CreateCmBox and ControlVisiableRow.
                IniFileUtil iniFile = new IniFileUtil(Environment.CurrentDirectory + Constant.TourokuEnvFilePath);
                // Keys have the form "TypeNo_subNo" and values are a type number; CreateCmBox uses
                // the map to narrow a child combo to the items of another type number.
                combShiboriMap = iniFile.GetAllKeyValue(Constant.TourokuEnvCombShibori);
                // Keys have the form "TypeNo_code" and values are four comma-separated row
                // offsets; ControlVisiableRow reads them to hide or show rows below a combo row.
                visiableMap = iniFile.GetAllKeyValue(Constant.TourokuEnvVisiableRange);
                checkTypeMap = iniFile.GetAllKeyValue(Constant.TourokuEnvVisiableRange);
            }
            catch (Exception ex)
            {
                logger.Error("登録票関連MAPの作成でエラーが発生しました。", ex);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// 画面表示制御
        /// </summary>
        private void ControlFormLayout()
        {
            logger.Info("START");
            try
            {
                // Type A gets a read-only confirmation screen, with the XML buttons and the path
                // box hidden. Any other type sees the buttons, but update stays disabled until
                // BtnXMLLoad_Click has loaded a file, because only then is there a path to write
                // back to.
                if (Constant.TypeA.Equals(BaseProperty.templateProperty.SeikahinType))
                {
                    lblTorokuHyo.Text = "登録票の確認\r\n【タイプA用】";
                    lblTorokuHyoSetsumei.Text = "以下の登録票（技術関係資料登録票管理ファイル、TOUROKU.XML）の内容を確認して、[OK]を押してください。\r\n内容に誤りがあった場合は、監督員にその旨を連絡し、鍵ファイルの再発行を受けてから、\r\n再度、本システムでチェックを行ってください。";
                    btnXMLCreate.Visible = false;
                    btnXMLUpdate.Visible = false;
                    btnXMLLoad.Visible = false;
                    txtXMLPath.Visible = false;
                }
                else
                {
                    lblTorokuHyo.Text = "登録票の編集\r\n【タイプB用】";
                    lblTorokuHyoSetsumei.Text = "以下の登録票（技術関係資料登録票管理ファイル、TOUROKU.XML）情報をベースに編集して、\r\n登録票ファイルを作成し、納品用データに格納して、チェックを行って下さい。";
                    btnXMLCreate.Visible = true;
                    btnXMLUpdate.Visible = true;
                    btnXMLUpdate.Enabled = false;
                    btnXMLLoad.Visible = true;
                    txtXMLPath.Visible = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error("画面表示制御でエラーが発生しました。", ex);
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// データグリッド作成
        /// </summary>
        /// <param name="argXmlFilepath">登録票XMLファイルパス</param>
        private void CreateDataGridTable(string argXmlFilepath)
        {
            logger.Info("START");

            try
            {
                // Kept in the field so that GetTourokuData's missing-file message and
                // ValidationCallBack can show the path being read. It is set before the read, so
                // it holds the new path even when that read fails.
                xmlFilePath = argXmlFilepath;

                // TableStyleを定義。
                using (DataTable dt = new DataTable())
                {
                    // カルチャを設定する
                    dt.Locale = CultureInfo.InvariantCulture;

                    // ヘッダー設定
                    dt.Columns.Add(Constant.ColumnNameCategory);
                    // Column order fixes the indexes the rest of the class uses: 0 display name, 1
                    // input value, 2 remarks, 3 type number, 4 code, 5 category key. Rows are
                    // added with only the first two values, so the others start as DBNull, which
                    // ToString turns into an empty string.
                    dt.Columns.Add(Constant.ColumnNameInput);
                    dt.Columns.Add(Constant.ColumnNameBiko);
                    dt.Columns.Add(Constant.ColumnNameTypeNo);
                    dt.Columns.Add(Constant.ColumnNameCode);
                    dt.Columns.Add(Constant.ColumnNameCategoryName);

                    // 登録票XMLファイルDatasetを取得
                    IDictionary<string, string> dictXMLFile = GetTourokuData(argXmlFilepath);

                    // When the file is missing or fails the DTD check, the method returns before
                    // touching the grid or codeList, so the previous rows stay; callers read
                    // readXmlErrorFlg to detect this.
                    if (readXmlErrorFlg)
                    {
                        logger.Info("END");
                        return;
                    }

                    // コードリストを初期化
                    codeList = new List<string>();

                    // 登録票表示プロパティ分ループ
                    foreach (TourokudefProperty prop in arrayTorokudefProperty)
                    {
                        // DataSetに定義ファイルのIDが存在する場合、定義ファイルの表示用IDをセット

                        if (dictXMLFile.ContainsKey(prop.CategoryName))
                        {
                            // Parent rows of branch-numbered items (TypeAddNo equals TypNoAsterisk
                            // and a display name is set) show only the first one (TypeNo2) or two
                            // characters of the XML value. The child row made from the same CSV
                            // line has the same category key but an empty display name, so it
                            // falls to the else branch and gets the full value. For a two-digit
                            // type and value "0312", the parent shows "03" and the child shows
                            // "0312".
                            if (Constant.TypNoAsterisk.Equals(prop.TypeAddNo) && !string.IsNullOrEmpty(prop.DispCategoryName))
                            {
                                if (Constant.TypeNo2.Equals(prop.TypeNo))
                                {
                                    // コンボボックス項目１桁
                                    dt.Rows.Add(new object[] { prop.DispCategoryName, dictXMLFile[prop.CategoryName].Substring(0, Math.Min(1, dictXMLFile[prop.CategoryName].Length)) });
                                    // codeList gets the same text as the input cell;
                                    // ControlVisiableRow keys on it, and
                                    // DataGridViewComboBox_SelectedIndexChanged overwrites it when
                                    // a choice is made. Math.Min stops a value shorter than the
                                    // prefix, such as "" or "0", from throwing.
                                    codeList.Add(dictXMLFile[prop.CategoryName].Substring(0, Math.Min(1, dictXMLFile[prop.CategoryName].Length)));
                                }
                                else
                                {
                                    // コンボボックス項目２桁
                                    dt.Rows.Add(new object[] { prop.DispCategoryName, dictXMLFile[prop.CategoryName].Substring(0, Math.Min(2, dictXMLFile[prop.CategoryName].Length)) });
                                    codeList.Add(dictXMLFile[prop.CategoryName].Substring(0, Math.Min(2, dictXMLFile[prop.CategoryName].Length)));
                                }
                            }
                            else
                            {
                                // Items that are not branch-numbered, and the child rows, show the
                                // XML value unchanged.
                                dt.Rows.Add(new object[] { prop.DispCategoryName, dictXMLFile[prop.CategoryName] });
                                codeList.Add(dictXMLFile[prop.CategoryName]);
                            }
                        }
                        else
                        {
                            // A key absent from the XML gets a default only for rows with both a
                            // type number and edit terms: the edit terms without their first
                            // character, so "X05" gives "05". Every branch adds exactly one row
                            // and one codeList entry, which keeps both aligned with
                            // arrayTorokudefProperty.
                            string editTermsRows = "";
                            if (!string.IsNullOrEmpty(prop.TypeNo) && !string.IsNullOrEmpty(prop.EditTerms))
                            {
                                editTermsRows = prop.EditTerms.Substring(1, prop.EditTerms.Length - 1);
                            }

                            dt.Rows.Add(new object[] { prop.DispCategoryName, editTermsRows });
                            codeList.Add(editTermsRows);
                        }
                    }

                    // 一旦クリアしないとヘッダーも含めて表示されないので
                    dgvTorokuHyo.DataSource = null;

                    // TableStyleを作成したDataTableにセット
                    dgvTorokuHyo.DataSource = dt;

                    // With no blank new-row line, Rows.Count equals the number of definitions,
                    // which the per-row loop below relies on when it indexes
                    // arrayTorokudefProperty by row.
                    dgvTorokuHyo.AllowUserToAddRows = false;

                    // 列幅を指定
                    for (int i = 0; i < dgvTorokuHyo.Columns.Count; i++)
                    {
                        // Sets a 312-pixel width and turns on wrapping for cells and headers;
                        // AutoResizeRows below then grows each row to fit the wrapped text.
                        dgvTorokuHyo.Columns[i].Width = 312;
                        dgvTorokuHyo.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        dgvTorokuHyo.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.True;
                    }

                    // 各セルの制御
                    for (int i = 0; i < dgvTorokuHyo.Rows.Count; i++)
                    {
                        // 文字色設定
                        dgvTorokuHyo.Rows[i].Cells[0].Style.ForeColor =
                            Color.FromArgb(int.Parse(arrayTorokudefProperty[i].ColorR), int.Parse(arrayTorokudefProperty[i].ColorG), int.Parse(arrayTorokudefProperty[i].ColorB));

                        // ツールチップ
                        // 登録票定義ファイルにレコード内改行を指定できないので、マーカーであるタグを改行に置換
                        dgvTorokuHyo.Rows[i].Cells[0].ToolTipText = arrayTorokudefProperty[i].Comment.Replace(Constant.KaigyoMark, Constant.Kaigyo);

                        // 見出し制御
                        if (Constant.ColorCode0.Equals(arrayTorokudefProperty[i].ColorR) && Constant.ColorCode0.Equals(arrayTorokudefProperty[i].ColorG) && Constant.ColorCode0.Equals(arrayTorokudefProperty[i].ColorB))
                        {
                            // 見出し部分は入力不可とする。
                            dgvTorokuHyo.Rows[i].Cells[1].ReadOnly = true;
                        }
                        else if (!string.IsNullOrEmpty(arrayTorokudefProperty[i].EditTerms) && string.IsNullOrEmpty(arrayTorokudefProperty[i].TypeNo))
                        {
                            // A row with edit terms but no type number holds a fixed value from
                            // the definition, so its input cell is read-only. The branches are
                            // tested in order, so a heading row whose three color parts all equal
                            // ColorCode0 is caught first.
                            dgvTorokuHyo.Rows[i].Cells[1].ReadOnly = true;
                        }
                        else if (Constant.TypeA.Equals(BaseProperty.templateProperty.SeikahinType))
                        {
                            // タイプＡは入力不可
                            dgvTorokuHyo.Rows[i].Cells[1].ReadOnly = true;
                        }
                        else
                        {
                            // Only rows reaching this branch are editable, and the light gray
                            // background marks them.
                            dgvTorokuHyo.Rows[i].Cells[1].ReadOnly = false;
                            dgvTorokuHyo.Rows[i].Cells[1].Style.BackColor = Color.LightGray;
                        }

                        // The display name and remarks cells are read-only whichever branch above
                        // was taken.
                        dgvTorokuHyo.Rows[i].Cells[0].ReadOnly = true;
                        dgvTorokuHyo.Rows[i].Cells[2].ReadOnly = true;

                        // 編集条件チェック
                        if (!string.IsNullOrEmpty(arrayTorokudefProperty[i].EditTerms))
                        {
                            string editTerms = arrayTorokudefProperty[i].EditTerms;

                            // When the input is still empty and the edit terms are longer than one
                            // character, the input gets the edit terms without their first
                            // character, so "X05" becomes "05"; a one-character value sets
                            // nothing. codeList is not changed here.
                            if (editTerms.Length > 1 && string.IsNullOrEmpty(dgvTorokuHyo.Rows[i].Cells[1].Value.ToString()))
                            {
                                dgvTorokuHyo.Rows[i].Cells[1].Value = editTerms.Substring(1);
                            }
                        }

                        // コンボ項目を保持するのはここ。
                        if (!string.IsNullOrEmpty(arrayTorokudefProperty[i].TypeNo))
                        {
                            // Rows with a type number have their input cell replaced by a combo
                            // cell, with the current input text passed as the selected code.
                            // CreateCmBox also writes the type number, code and category key
                            // cells, and the lines below then set the remarks and rewrite the
                            // category key for every row.
                            this.CreateCmBox(i, 1, arrayTorokudefProperty[i], dgvTorokuHyo.Rows[i].Cells[1].Value.ToString());
                        }

                        // 備考
                        dgvTorokuHyo.Rows[i].Cells[2].Value = arrayTorokudefProperty[i].REMark;

                        // カテゴリキー
                        dgvTorokuHyo.Rows[i].Cells[5].Value = arrayTorokudefProperty[i].CategoryName;
                    }

                    // 行の高さを自動調整
                    dgvTorokuHyo.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);

                    // DataGridViewの列ヘッダをセンタリング
                    // ヘッダースタイルのアラインメントをセンタリングに
                    dgvTorokuHyo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // ヘッダーのビジュアルスタイルを適用しない
                    dgvTorokuHyo.EnableHeadersVisualStyles = false;

                    // 全項目ソート不可
                    foreach (DataGridViewColumn dgvc in dgvTorokuHyo.Columns)
                    {
                        // Sorting is turned off for every column because row order must match
                        // arrayTorokudefProperty and codeList, which the checks, the combo handler
                        // and ControlVisiableRow all index by row number.
                        dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    // タイプ番号、コード、カテゴリキー列を非表示
                    dgvTorokuHyo.Columns[3].Visible = false;
                    // Type number, code and category key stay in the bound table for lookups by
                    // the checks and the XML output, but are hidden from the user. After this,
                    // ControlVisiableRow applies the initial row visibility from the codes just
                    // loaded.
                    dgvTorokuHyo.Columns[4].Visible = false;
                    dgvTorokuHyo.Columns[5].Visible = false;

                    // セル非表示制御
                    this.ControlVisiableRow();
                }
            }
            catch (Exception ex)
            {
                // Logs the path together with the error and rethrows, so the calling handler
                // decides what happens next.
                logger.Error("登録票データグリッド作成でエラーが発生しました。", ex);
                logger.Error("登録票XMLファイルパス：" + argXmlFilepath);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// 登録票データ取得
        /// </summary>
        /// <param name="argFilePath">XMLファイルパス</param>
        /// <returns>登録票XMLファイルDataset</returns>
        private IDictionary<string, string> GetTourokuData(string argFilePath)
        {
            logger.Info("START");
            // Maps each XML column name to a string value. The empty dictionary is returned
            // unchanged when the file is missing or invalid, with readXmlErrorFlg set.
            IDictionary<string, string> dic = new Dictionary<string, string>();

            try
            {
                // Cleared on each call so that a failure from an earlier file does not block this
                // one; ValidationCallBack is the other place that sets it.
                readXmlErrorFlg = false;

                // ファイル存在チェック
                if (!File.Exists(argFilePath))
                {
                    // The message shows the xmlFilePath field rather than argFilePath;
                    // CreateDataGridTable sets that field to the same path before calling here.
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0054, xmlFilePath), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                    readXmlErrorFlg = true;
                    logger.Info("END");
                    return dic;
                }

                // DTDによる妥当性チェック
                XmlReaderSettings settings = new XmlReaderSettings();
                // The first pass only validates. DTD processing and validation are on, the
                // resolver is null so no external resource is fetched, and validation problems go
                // to ValidationCallBack instead of being thrown.
                settings.DtdProcessing = DtdProcessing.Parse;
                settings.ValidationType = ValidationType.DTD;
                settings.XmlResolver = null;
                settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationCallBack);

                using (XmlReader reader = XmlReader.Create(argFilePath, settings))
                {
                    // Reads to the end only to raise the validation events. A file that is not
                    // well-formed throws XmlException here instead, which is logged and rethrown.
                    while (reader.Read())
                    {
                    }
                }

                // Any validation event during the pass has set the flag, so the data is not
                // loaded.
                if (readXmlErrorFlg)
                {
                    logger.Info("END");
                    return dic;
                }

                // The second pass loads the same file into a DataSet, which infers tables and
                // columns from the element structure; no validation handler is attached this time.
                using (DataSet ds = new DataSet())
                {
                    string filePath = argFilePath;
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.DtdProcessing = DtdProcessing.Parse;
                    readerSettings.ValidationType = ValidationType.DTD;
                    readerSettings.XmlResolver = null;

                    using (XmlReader reader = XmlReader.Create(filePath, readerSettings))
                    {
                        // カルチャを設定する
                        ds.Locale = CultureInfo.InvariantCulture;

                        // ファイルを読み込む
                        ds.ReadXml(reader);

                        // Every table in the DataSet is flattened into this one dictionary.
                        foreach (DataTable dt in ds.Tables)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                foreach (DataColumn col in dt.Columns)
                                {
                                    // The first value seen for a column name wins, so later rows,
                                    // and columns of the same name in later tables, are ignored. A
                                    // null cell becomes an empty string through DBNull's ToString.
                                    if (!dic.ContainsKey(col.ColumnName))
                                    {
                                        dic.Add(col.ColumnName, dr[col].ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("登録票データ取得でエラーが発生しました。", ex);
                logger.Error("登録票XMLファイルパス：" + argFilePath);
                throw;
            }
            logger.Info("END");
            return dic;
        }

        /// <summary>
        /// コンボボックス作成
        /// </summary>
        /// <param name="argRow">行番号</param>
        /// <param name="argCell">列番号</param>
        /// <param name="argTourokudefProperty">コンボボックスに紐づくTOUROKUDEFファイルレコード</param>
        /// <param name="argCode">コンボ選択項目</param>
        private void CreateCmBox(int argRow, int argCell, TourokudefProperty argTourokudefProperty, string argCode)
        {
            logger.Info("START");
            try
            {
                // 枝番項目で空白の場合、空項目のみ表示
                if (Constant.ParentKbnChild.Equals(argTourokudefProperty.ParentKbn) && (Constant.CombEmpCode.Equals(argCode) || string.IsNullOrEmpty(argCode)))
                {
                    // A child row whose code is empty or CombEmpCode gets a combo holding only one
                    // empty item. The method then returns before the type number, code and
                    // category key cells are written, so those keep whatever the row already had.
                    dgvTorokuHyo.Rows[argRow].Cells[argCell] = new DataGridViewComboBoxCell();
                    TourokuCombProperty prop = new TourokuCombProperty();

                    prop.TourokudefProperty = new TourokudefProperty();
                    prop.CellNo = argCell;
                    prop.RowNo = argRow;
                    prop.KomokuCode = Constant.CombEmpCode;
                    prop.TourokudefProperty.ParentKbn = argTourokudefProperty.ParentKbn;

                    ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).Items.Add(prop);
                    ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).DisplayMember = Constant.CombDispMember;
                    ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).ValueMember = Constant.CombValueMember;
                    ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).Style.BackColor = Color.LightGray;
                    ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

                    return;
                }

                List<TourokuCombProperty> arrayCombProperty = new List<TourokuCombProperty>();

                // 枝番あり、コードが空白以外の場合
                string subNo = "";
                // For branch-numbered rows with a code, subNo is the first one character (TypeNo2)
                // or two characters of the code. There is no Math.Min here, so a shorter code
                // throws, which is logged with the row and code and rethrown.
                if (Constant.TypNoAsterisk.Equals(argTourokudefProperty.TypeAddNo) && !string.IsNullOrEmpty(argCode))
                {
                    if (Constant.TypeNo2.Equals(argTourokudefProperty.TypeNo))
                    {
                        // コンボボックス項目１桁
                        subNo = argCode.Substring(0, 1);
                    }
                    else
                    {
                        // コンボボックス項目２桁
                        subNo = argCode.Substring(0, 2);
                    }
                }

                // Builds the narrowing key: type number "3" with code "0512" on a two-digit row
                // gives "3_05", and a row without branch numbers gives "3_".
                string combShiboriKey = argTourokudefProperty.TypeNo + "_" + subNo;

                string shiboriTypeNo = "";
                // Only child rows, which carry an empty display name, are narrowed. When
                // combShiboriMap holds the key, the combo lists the items of the mapped type
                // number instead; for example, "3_05" mapped to "21" lists the type-21 items.
                // Parent rows and unmapped keys list their own type number's items.
                if (combShiboriMap.ContainsKey(combShiboriKey) && "".Equals(argTourokudefProperty.DispCategoryName))
                {
                    // コンボボックス絞り込みキーが存在し、枝番位置の場合
                    shiboriTypeNo = combShiboriMap[combShiboriKey];
                }
                else
                {
                    // コンボボックス絞り込まない場合
                    shiboriTypeNo = argTourokudefProperty.TypeNo;
                }

                // Filters the list built by CreateCombProperty by exact type number; when nothing
                // matches, the combo holds only the placeholder item.
                foreach (TourokuCombProperty prop in arrayTourokuCombProperty)
                {
                    // アイテムのタイプ番号とプロパティのタイプ番号が同じ場合、セット
                    if (shiboriTypeNo.Equals(prop.TypeNo))
                    {
                        arrayCombProperty.Add(prop);
                    }
                }

                // Replacing the cell drops any earlier items, so calling this again for the same
                // row rebuilds the list rather than adding to it.
                dgvTorokuHyo.Rows[argRow].Cells[argCell] = new DataGridViewComboBoxCell();

                // The first item is a placeholder with code "-1" that carries the row, column,
                // parent kind and type number, so selecting it still gives the change handler
                // every field it reads.
                TourokuCombProperty propEmp = new TourokuCombProperty();

                propEmp.TourokudefProperty = new TourokudefProperty();
                propEmp.CellNo = argCell;
                propEmp.RowNo = argRow;
                propEmp.KomokuCode = "-1";
                propEmp.TourokudefProperty.ParentKbn = argTourokudefProperty.ParentKbn;
                propEmp.TypeNo = argTourokudefProperty.TypeNo;

                ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).Items.Add(propEmp);
                ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                // コンボボックスの作成
                foreach (TourokuCombProperty prop in arrayCombProperty)
                {
                    // Each item is a fresh copy that records its row, column and this row's
                    // definition. This lets DataGridViewComboBox_SelectedIndexChanged learn from
                    // the selected item alone which row changed and whether that row is a parent.
                    TourokuCombProperty combProperty = new TourokuCombProperty();

                    combProperty.CellNo = argCell;
                    combProperty.KomokuType = prop.KomokuType;
                    combProperty.KomokuCode = prop.KomokuCode;
                    combProperty.KomokuName = prop.KomokuName;
                    combProperty.DispKomokuName = prop.DispKomokuName;
                    combProperty.RowNo = argRow;
                    combProperty.TourokudefProperty = argTourokudefProperty;
                    combProperty.TypeNo = prop.TypeNo;

                    ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).Items.Add(combProperty);
                    ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                }

                ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).DisplayMember = Constant.CombDispMember;
                ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).ValueMember = Constant.CombValueMember;
                ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).Style.BackColor = Color.LightGray;
                ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

                // タイプ番号セル
                dgvTorokuHyo.Rows[argRow].Cells[3].Value = argTourokudefProperty.TypeNo;

                // コードセル
                if (string.IsNullOrEmpty(dgvTorokuHyo.Rows[argRow].Cells[1].Value.ToString()))
                {
                    // An empty input cell stores CombEmpCode in the code column; otherwise the
                    // input text is copied there.
                    dgvTorokuHyo.Rows[argRow].Cells[4].Value = Constant.CombEmpCode;
                }
                else
                {
                    dgvTorokuHyo.Rows[argRow].Cells[4].Value = dgvTorokuHyo.Rows[argRow].Cells[1].Value.ToString();
                }

                // カテゴリIDセル
                dgvTorokuHyo.Rows[argRow].Cells[5].Value = argTourokudefProperty.CategoryName;

                // 成果品タイプＡの場合、背景色を白にする
                if(Constant.TypeA.Equals(BaseProperty.templateProperty.SeikahinType))
                {
                    ((DataGridViewComboBoxCell)dgvTorokuHyo.Rows[argRow].Cells[argCell]).Style.BackColor = Color.White;
                }
            }
            catch (Exception ex)
            {
                // Logs every argument before rethrowing, so the failing row and code can be found
                // in the log.
                logger.Error("コンボボックス作成でエラーが発生しました。", ex);
                logger.Error("行番号：" + argRow.ToString());
                logger.Error("列番号：" + argCell.ToString());
                logger.Error("登録票表示設定プロパティ：" + argTourokudefProperty.ToString());
                logger.Error("コード：" + argCode);
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// 登録票表示設定ファイル取得
        /// </summary>
        /// <returns>取得結果：True：Ok, False:Ng</returns>
        private bool GetTourokudefList()
        {
            logger.Info("START");

            // The list is replaced before the file is read, so a failure part way through leaves
            // only the rows read so far; the exception is then rethrown.
            arrayTorokudefProperty = new List<TourokudefProperty>();

            try
            {
                // Reads the definition file under the current working directory, one string per
                // line, in file order.
                IEnumerable<string> tourokudef = CsvUtil.Read(Environment.CurrentDirectory + Constant.TourokudefFilePath);

                int count = 0;
                // 行数分ループ
                foreach (string value in tourokudef)
                {
                    // The first line is a header and produces no definition.
                    if (count == 0)
                    {
                        // 1行目ヘッダはスキップ
                        count++;
                    }
                    else
                    {
                        // ダブルコーテーションを削除
                        string[] row = CsvUtil.RemoveDoubleCort(value).ToArray<string>();

                        // 項目数チェック
                        if (row.Length != Constant.TourokuDefFileItemCount)
                        {
                            // A row with any other field count stops the whole read; the exception
                            // reaches Init's handler.
                            throw new Exception("登録票表示設定ファイルのデータ項目数エラー。");
                        }

                        TourokudefProperty prop = new TourokudefProperty();

                        // num walks the fields in a fixed order: category key, display name,
                        // "R,G,B" color, tooltip comment, "TypeNo[,TypeAddNo]", input terms, edit
                        // terms, Which, Required, remark.
                        int num = 0;

                        // プロパティ値セット
                        prop.CategoryName = row[num++];
                        prop.DispCategoryName = row[num++];

                        // The colors are copied only when the field splits into more than one
                        // part; otherwise the three color properties stay as the new object has
                        // them.
                        string[] colors = row[num++].Split(',');
                        if (colors.Length > 1)
                        {
                            prop.ColorR = colors[0];
                            prop.ColorG = colors[1];
                            prop.ColorB = colors[2];
                        }

                        prop.Comment = row[num++];

                        // A value such as "3,x" gives TypeNo "3" and TypeAddNo "x"; "3" alone
                        // leaves TypeAddNo unset.
                        string[] type = row[num++].Split(',');
                        prop.TypeNo = type[0];
                        if (type.Length > 1)
                        {
                            prop.TypeAddNo = type[1];
                        }

                        prop.InputTerms = row[num++];
                        prop.EditTerms = row[num++];
                        prop.Which = row[num++];
                        prop.Required = row[num++];
                        prop.REMark = row[num++];

                        prop.ParentKbn = Constant.ParentKbnParent;

                        // A branch-numbered line becomes two consecutive definitions: the parent
                        // as read, and a child copy with ParentKbnChild. The child is always at
                        // the next index, which DataGridViewComboBox_SelectedIndexChanged relies
                        // on when it rebuilds row RowNo + 1.
                        if (Constant.TypNoAsterisk.Equals(prop.TypeAddNo))
                        {
                            // プロパティリストに追加
                            prop.ParentKbn = Constant.ParentKbnParent;
                            arrayTorokudefProperty.Add(prop);

                            prop = new TourokudefProperty();

                            num = 0;

                            // プロパティ値セット
                            prop.CategoryName = row[num++];
                            prop.DispCategoryName = row[num++];
                            // The empty display name marks the child; CreateDataGridTable and
                            // CreateCmBox test for it to tell the child from its parent.
                            prop.DispCategoryName = "";

                            colors = row[num++].Split(',');
                            if (colors.Length > 1)
                            {
                                prop.ColorR = colors[0];
                                prop.ColorG = colors[1];
                                prop.ColorB = colors[2];
                            }

                            prop.Comment = row[num++];

                            type = row[num++].Split(',');
                            prop.TypeNo = type[0];
                            if (type.Length > 1)
                            {
                                prop.TypeAddNo = type[1];
                            }

                            prop.InputTerms = row[num++];
                            prop.EditTerms = row[num++];
                            prop.Which = row[num++];
                            prop.Required = row[num++];
                            prop.REMark = row[num++];
                            prop.ParentKbn = Constant.ParentKbnChild;
                            arrayTorokudefProperty.Add(prop);
                        }
                        else
                        {
                            // Any other line gives a single definition with ParentKbnNoParent.
                            prop.ParentKbn = Constant.ParentKbnNoParent;
                            arrayTorokudefProperty.Add(prop);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("登録票データ作成でエラーが発生しました。", ex);
                throw;
            }
            logger.Info("END");
            // Returns true whenever no exception occurs, because failures are thrown rather than
            // returned as false.
            return true;
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            // Closes the form without writing anything, so edits not saved through the create or
            // update buttons are lost.
            Close();
            logger.Info("END");
        }

        /// <summary>
        /// セルが選択された時
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void DataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            logger.Info("START");

            try
            {
                // タイプＡ以外の場合
                if (!Constant.TypeA.Equals(BaseProperty.templateProperty.SeikahinType))
                {
                    // For any type other than A, entering a combo cell starts editing and opens
                    // the drop-down at once. cellValue keeps the row's input value from before the
                    // change, so DataGridViewComboBox_SelectedIndexChanged can tell a new code
                    // from a reselection of the same one.
                    if (dgvTorokuHyo[e.ColumnIndex, e.RowIndex].GetType().Equals(typeof(DataGridViewComboBoxCell)))
                    {
                        //コンボボックスの編集モード開始
                        dgvTorokuHyo.BeginEdit(false);

                        //コンボボックスのエディットモードにして、ドロップダウンを表示
                        ((DataGridViewComboBoxEditingControl)dgvTorokuHyo.EditingControl).DroppedDown = true;

                        //選択されている値を取得しておいて
                        cellValue = dgvTorokuHyo.Rows[((DataGridViewComboBoxEditingControl)dgvTorokuHyo.EditingControl).EditingControlRowIndex].Cells[1].Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("セル選択イベントでエラーが発生しました。", ex);

                // アプリ終了
                ExitApp(ex.GetType().ToString());
            }

            logger.Info("END");
        }

        /// <summary>
        /// セルが編集された時
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void DataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            logger.Info("START");
            try
            {
                // Only combo editing controls in the input column get the handler; the field keeps
                // the control so that the end-edit handlers can unhook it.
                if (e.Control is DataGridViewComboBoxEditingControl)
                {
                    // ComboBoxは編集モードになっている
                    DataGridView dataGridView = (DataGridView)sender;

                    // 入力値のみコンボボックス編集場所
                    if (Constant.ColumnNameInput.Equals(dataGridView.CurrentCell.OwningColumn.Name))
                    {
                        // The grid can reuse one editing control across cells, so the handler
                        // added below must be removed when editing ends; otherwise it would be
                        // added again on each edit and run several times per choice.
                        dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;

                        //SelectedIndexChangedイベントハンドラを追加
                        dataGridViewComboBox.SelectedIndexChanged += DataGridViewComboBox_SelectedIndexChanged;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("セル編集制御イベントでエラーが発生しました。", ex);

                // アプリ終了
                ExitApp(ex.GetType().ToString());
            }

            logger.Info("END");
        }

        /// <summary>
        /// セル編集終了時
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            logger.Info("START");

            try
            {
                // Does the same unhooking as DataGridView1_CellEndEdit; clearing the field makes a
                // second call do nothing.
                if (dataGridViewComboBox != null)
                {
                    //イベントハンドラを削除
                    dataGridViewComboBox.SelectedIndexChanged -= DataGridViewComboBox_SelectedIndexChanged;
                    dataGridViewComboBox = null;
                }
            }
            catch (Exception ex)
            {
                logger.Error("セル編集終了イベントでエラーが発生しました。", ex);

                // アプリ終了
                ExitApp(ex.GetType().ToString());
            }

            logger.Info("END");
        }

        /// <summary>
        /// セル編集後
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void DataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            logger.Info("START");

            try
            {
                // Removes the handler added in DataGridView1_EditingControlShowing and clears the
                // field, so the next edit adds exactly one subscription.
                if (dataGridViewComboBox != null)
                {
                    //イベントハンドラを削除
                    dataGridViewComboBox.SelectedIndexChanged -= DataGridViewComboBox_SelectedIndexChanged;
                    dataGridViewComboBox = null;
                }
            }
            catch (Exception ex)
            {
                logger.Error("セル編集終了イベントでエラーが発生しました。", ex);

                // アプリ終了
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// SelectedIndexChangedでコンボボックスのセルの値をセットする
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void DataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                //送信元のComboBoxを取得
                DataGridViewComboBoxEditingControl comboBox = (DataGridViewComboBoxEditingControl)sender;

                // Every combo item is a TourokuCombProperty, including the placeholder, so the
                // cast holds for any selection. The selected code is then stored in codeList for
                // that row (the placeholder stores "-1"), where ControlVisiableRow reads it.
                TourokuCombProperty prop = (TourokuCombProperty)comboBox.SelectedItem;

                // 選択したコードをリストに入れ込む
                codeList[prop.RowNo] = prop.KomokuCode;

                // 選択変更時＆親項目の場合、選択した項目に紐づく枝番項目を作成
                if (Constant.ParentKbnParent.Equals(prop.TourokudefProperty.ParentKbn) && !cellValue.Equals(prop.KomokuCode))
                {
                    // When a parent row changes to a new code, the child row below is cleared to
                    // CombEmpCode and its combo is rebuilt from the parent's code. For a two-digit
                    // parent choosing "05", CreateCmBox on row RowNo + 1 takes subNo "05" and
                    // looks up "TypeNo_05" in combShiboriMap to narrow the child items. codeList
                    // for the child row is not changed here.
                    dgvTorokuHyo.Rows[prop.RowNo + 1].Cells[1].Value = Constant.CombEmpCode;

                    TourokudefProperty wTorokudefProperty = arrayTorokudefProperty[prop.RowNo + 1];

                    TourokuCombProperty wTourokuCombProperty = new TourokuCombProperty();

                    wTourokuCombProperty.CellNo = prop.CellNo;
                    wTourokuCombProperty.KomokuType = prop.KomokuType;
                    wTourokuCombProperty.KomokuCode = prop.KomokuCode;
                    wTourokuCombProperty.KomokuName = prop.KomokuName;
                    wTourokuCombProperty.DispKomokuName = "";
                    wTourokuCombProperty.RowNo = prop.RowNo + 1;
                    wTourokuCombProperty.TourokudefProperty = wTorokudefProperty;
                    wTourokuCombProperty.TypeNo = prop.TypeNo;

                    // Writes into the stored definition for that row, which GetTourokudefList has
                    // already marked as a child.
                    wTourokuCombProperty.TourokudefProperty.ParentKbn = Constant.ParentKbnChild;

                    this.CreateCmBox(wTourokuCombProperty.RowNo, wTourokuCombProperty.CellNo, wTourokuCombProperty.TourokudefProperty, wTourokuCombProperty.KomokuCode);
                }

                // 非表示設定
                if (!string.IsNullOrEmpty(prop.TypeNo))
                {
                    // Visibility is recomputed for every row after any choice on a row that has a
                    // type number.
                    this.ControlVisiableRow();
                }

                // 契約番号・地域ブロック（管内）のメニュー選択時は、横を書き変える
                if (Constant.TypeNo15.Equals(prop.TypeNo) || Constant.TypeNo16.Equals(prop.TypeNo))
                {
                    // 契約番号・地域ブロック（管内）

                    string dispWord = prop.DispKomokuName;

                    // For TypeNo15 and TypeNo16, the row below gets the part of the display text
                    // after the first space, so "01 Alpha" gives "Alpha"; an empty text, or one
                    // without a space, clears that row.
                    int delIndex = dispWord.IndexOf(" ");

                    // 契約番号が""の場合を考慮する
                    if (!string.IsNullOrEmpty(dispWord) && delIndex != -1)
                    {
                        delIndex++;

                        // 文字変更（" "の右側だけ抽出）
                        string repDispWord = dispWord.Substring(delIndex, (dispWord.Length - delIndex));
                        dgvTorokuHyo.Rows[prop.RowNo + 1].Cells[1].Value = repDispWord;
                    }
                    else
                    {
                        dgvTorokuHyo.Rows[prop.RowNo + 1].Cells[1].Value = "";
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("コンボボックス変更イベントでエラーが発生しました。", ex);

                // アプリ終了
                ExitApp(ex.GetType().ToString());
            }

            logger.Info("END");
        }

        /// <summary>
        /// 行非表示設定
        /// </summary>
        private void ControlVisiableRow()
        {
            logger.Info("START");
            try
            {
                // Rows are processed top to bottom using the code from codeList. A row that is
                // already hidden is skipped as a source, so a hidden combo's choice does not
                // change other rows, but rows earlier in the pass can hide rows later in it. Rows
                // not named by any entry keep their previous visibility.
                for (int i = 0; i < dgvTorokuHyo.Rows.Count; i++)
                {
                    string value = dgvTorokuHyo.Rows[i].Cells[3].Value.ToString();
                    string code = codeList[i];

                    if (!string.IsNullOrEmpty(value))
                    {
                        string keyStr = value + "_" + code;

                        if (!visiableMap.ContainsKey(keyStr) || !dgvTorokuHyo.Rows[i].Visible)
                        {
                            continue;
                        }

                        // An entry "a,b,c,d" touches rows i+a to i+b, hiding those at offsets c to
                        // d and showing the rest. For "2,13,3,6" on row 10, rows 12 to 23 are
                        // touched: 13 to 16 are hidden, and 12 and 17 to 23 are shown. An offset
                        // past the last row, or a non-numeric part, throws and is rethrown.
                        string combValue = visiableMap[keyStr];
                        string[] arrayCombValue = combValue.Split(',');

                        // 2,13,3,6の場合3～6を非表示にする
                        int shiboriFrom = int.Parse(arrayCombValue[0]);
                        int shiboriTo = int.Parse(arrayCombValue[1]);
                        int hyojiFrom = int.Parse(arrayCombValue[2]);
                        int hyojiTo = int.Parse(arrayCombValue[3]);

                        for (int j = shiboriFrom; j <= shiboriTo; j++)
                        {
                            if (j >= hyojiFrom && j <= hyojiTo)
                            {
                                dgvTorokuHyo.Rows[i + j].Visible = false;
                            }
                            else
                            {
                                dgvTorokuHyo.Rows[i + j].Visible = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("行非表示設定でエラーが発生しました。", ex);
                // Rethrown so that the caller's handler logs it and, for the event handlers, calls
                // ExitApp.
                throw;
            }
            logger.Info("END");
        }

        /// <summary>
        /// XML読み込みボタン押下時
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void BtnXMLLoad_Click(object sender, EventArgs e)
        {
            logger.Info("START");

            try
            {
                // ファイル選択
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.FileName = Constant.TourokuXmlFileName;
                    openFileDialog.Filter = Constant.FileOpenDialogTypeXml;
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.Title = Constant.FileOpenDialogTitle;
                    openFileDialog.RestoreDirectory = true;

                    // Only OK loads a file; on cancel, nothing changes.
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Rebuilds the grid from the chosen file; CreateDataGridTable sets the
                        // xmlFilePath field to this path first.
                        CreateDataGridTable(openFileDialog.FileName);

                        // On a missing or invalid file, the old grid, the path box and the update
                        // button stay as they were.
                        if (readXmlErrorFlg)
                        {
                            logger.Info("END");
                            return;
                        }

                        // The path box records the file that the update button will overwrite, and
                        // update is enabled only from here.
                        txtXMLPath.Text = openFileDialog.FileName;
                        btnXMLUpdate.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("参照ボタン押下でエラーが発生しました。", ex);

                // アプリ終了
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// XML作成ボタン押下時
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void BtnXMLCreate_Click(object sender, EventArgs e)
        {
            logger.Info("START");

            try
            {
                // 必須チェック
                bool result = CheckRequired();

                // 必須チェックエラー
                if (!result)
                {
                    // Each check shows its own message, moves focus to the offending cell and
                    // returns false at the first problem, so later checks run only when the
                    // earlier ones pass.
                    return;
                }

                // 文字数・文字種チェック
                result = CheckNumType();

                // 文字数・文字種チェックエラー
                if (!result)
                {
                    return;
                }

                // 相関チェック
                result = this.CheckCorrelation();

                // 相関チェックエラー
                if (!result)
                {
                    return;
                }

                // ファイル選択
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.FileName = Constant.TourokuXmlFileName;
                    saveFileDialog.Filter = Constant.FileSaveDialogTypeXml;
                    saveFileDialog.FilterIndex = 1;
                    saveFileDialog.Title = Constant.FileSaveDialogTitle;
                    saveFileDialog.RestoreDirectory = true;

                    // Only OK writes a file; cancel shows a message, and any other result does
                    // nothing.
                    var dialogResult = saveFileDialog.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        TourokuXmlModel tourokuModel = new TourokuXmlModel();

                        IDictionary<string, bool> reMarkMap = new Dictionary<string, bool>();
                        IDictionary<string, string> codeMap = new Dictionary<string, string>();

                        // Builds two maps keyed by the category key in column 5: whether the row
                        // is visible, and its input text. Parent and child rows of a
                        // branch-numbered item share one key and the child comes later, so its
                        // visibility and value replace the parent's; a parent "03" with child
                        // "0312" stores "0312".
                        for (int i = 0; i < dgvTorokuHyo.Rows.Count; i++)
                        {
                            reMarkMap[dgvTorokuHyo.Rows[i].Cells[5].Value.ToString()] = dgvTorokuHyo.Rows[i].Visible;
                            codeMap[dgvTorokuHyo.Rows[i].Cells[5].Value.ToString()] = dgvTorokuHyo.Rows[i].Cells[1].Value.ToString();
                        }

                        // TourokuXmlModel writes the file from these maps, and Msg0049 is shown
                        // afterwards.
                        tourokuModel.XmlOutput(saveFileDialog.FileName, codeMap, reMarkMap);
                        MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0049), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                    }
                    else if (dialogResult == DialogResult.Cancel)
                    {
                        // Cancelling the save dialog shows Msg0051 and writes nothing.
                        MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0051), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("XML作成ボタン押下でエラーが発生しました。", ex);

                // アプリ終了
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        /// <summary>
        /// XML更新ボタン押下時
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void BtnXMLUpdate_Click(object sender, EventArgs e)
        {
            logger.Info("START");
            try
            {
                // 必須チェック
                bool result = CheckRequired();

                // 必須チェックエラー
                if (!result)
                {
                    return;
                }

                // 文字数・文字種チェック
                result = CheckNumType();

                // 文字数・文字種チェックエラー
                if (!result)
                {
                    return;
                }

                // 相関チェック
                result = CheckCorrelation();

                // 相関チェックエラー
                if (!result)
                {
                    return;
                }

                // Runs the same checks and builds the same maps as BtnXMLCreate_Click, but writes
                // to the path in txtXMLPath, which is the last file loaded through
                // BtnXMLLoad_Click.
                TourokuXmlModel tourokuModel = new TourokuXmlModel();

                IDictionary<string, bool> reMarkMap = new Dictionary<string, bool>();
                IDictionary<string, string> codeMap = new Dictionary<string, string>();

                for (int i = 0; i < dgvTorokuHyo.Rows.Count; i++)
                {
                    reMarkMap[dgvTorokuHyo.Rows[i].Cells[5].Value.ToString()] = dgvTorokuHyo.Rows[i].Visible;
                    codeMap[dgvTorokuHyo.Rows[i].Cells[5].Value.ToString()] = dgvTorokuHyo.Rows[i].Cells[1].Value.ToString();
                }

                tourokuModel.XmlOutput(txtXMLPath.Text, codeMap, reMarkMap);
                MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0052), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                logger.Error("XML更新ボタン押下でエラーが発生しました。", ex);

                // アプリ終了
                ExitApp(ex.GetType().ToString());
            }

            logger.Info("END");
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>True：チェック終了、False:チェックエラー</returns>
        private bool CheckRequired()
        {
            logger.Info("START");

            try
            {
                // Walks the definitions and rows by the same index, and never checks hidden rows.
                // The Required field is comma-separated, and its first part picks the rule.
                for (int i = 0; i < this.arrayTorokudefProperty.Count; i++)
                {
                    if (!dgvTorokuHyo.Rows[i].Visible)
                    {
                        continue;
                    }

                    string dispCategoryName = arrayTorokudefProperty[i].DispCategoryName;

                    string value = dgvTorokuHyo.Rows[i].Cells[1].Value.ToString();
                    if (!string.IsNullOrEmpty(arrayTorokudefProperty[i].Required))
                    {
                        string[] arrayRequired = arrayTorokudefProperty[i].Required.Split(',');

                        // Under RequierdTypeReq, an empty input is an error and the cell gets
                        // focus.
                        if (Constant.RequierdTypeReq.Equals(arrayRequired[0]) && string.IsNullOrEmpty(value))
                        {
                            // 必須なので、編集中にする
                            dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[i].Cells[1];

                            //エラーメッセージ
                            MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0046), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                            return false;
                        }

                        // RequierdTypeTerms with three parts [type, key, flag]: when flag is
                        // RequierdTermsReq and this row has a value, the row whose category key is
                        // key must also have one. The search takes the first matching row, and
                        // index 0 doubles as "not found", so a target at row 0 is never checked.
                        if (Constant.RequierdTypeTerms.Equals(arrayRequired[0]) && arrayRequired.Length == 3)
                        {
                            if (Constant.RequierdTermsReq.Equals(arrayRequired[2]) && !string.IsNullOrEmpty(value))
                            {
                                int termsRowIndex = 0;
                                for (int j = 0; j < dgvTorokuHyo.Rows.Count; j++)
                                {
                                    string catKey = dgvTorokuHyo.Rows[j].Cells[5].Value.ToString();
                                    if (arrayRequired[1].Equals(catKey))
                                    {
                                        termsRowIndex = j;
                                        break;
                                    }
                                }

                                // The message names both this item and the target item, with
                                // surrounding spaces trimmed.
                                if (termsRowIndex != 0 && string.IsNullOrEmpty(dgvTorokuHyo.Rows[termsRowIndex].Cells[1].Value.ToString()))
                                {
                                    // 必須なので、編集中にする
                                    dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[termsRowIndex].Cells[1];

                                    //エラーメッセージ
                                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0047, dispCategoryName.Trim(), arrayTorokudefProperty[termsRowIndex].DispCategoryName.Trim()), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                                    return false;
                                }
                            }
                        }
                        else if (Constant.RequierdTypeTerms.Equals(arrayRequired[0]) && arrayRequired.Length == 4)
                        {
                            // Four parts [type, key, v1, v2]: if the row found by key holds v1 or
                            // v2, this row must not be empty. When no row matches, termsValue is
                            // read from row 0, but the index test below skips the check.
                            int termsRowIndex = 0;
                            for (int j = 0; j < dgvTorokuHyo.Rows.Count; j++)
                            {
                                string catKey = dgvTorokuHyo.Rows[j].Cells[5].Value.ToString();
                                if (arrayRequired[1].Equals(catKey))
                                {
                                    termsRowIndex = j;
                                    break;
                                }
                            }

                            string termsValue = dgvTorokuHyo.Rows[termsRowIndex].Cells[1].Value.ToString();

                            if (termsRowIndex != 0 && (arrayRequired[2].Equals(termsValue) || arrayRequired[3].Equals(termsValue)))
                            {
                                if (string.IsNullOrEmpty(value))
                                {
                                    // 必須なので、編集中にする
                                    dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[termsRowIndex + 1].Cells[1];

                                    //エラーメッセージ
                                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0046), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                                    return false;
                                }
                            }
                        }
                        else if (Constant.RequierdTypeAllTerms.Equals(arrayRequired[0]))
                        {
                            // Under RequierdTypeAllTerms, [type, key1, key2, ...]: when this row
                            // has a value, every listed row that is found must be non-empty, and
                            // the first empty one is focused and reported.
                            if (!string.IsNullOrEmpty(value))
                            {
                                for (int j = 1; j < arrayRequired.Length; j++)
                                {
                                    int termsRowIndex = 0;
                                    for (int k = 0; k < dgvTorokuHyo.Rows.Count; k++)
                                    {
                                        string catKey = dgvTorokuHyo.Rows[k].Cells[5].Value.ToString();
                                        if (arrayRequired[j].Equals(catKey))
                                        {
                                            termsRowIndex = k;
                                            break;
                                        }
                                    }

                                    if (termsRowIndex != 0 && string.IsNullOrEmpty(dgvTorokuHyo.Rows[termsRowIndex].Cells[1].Value.ToString()))
                                    {
                                        // 必須なので、編集中にする
                                        dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[termsRowIndex].Cells[1];

                                        //エラーメッセージ
                                        MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0046, dispCategoryName.Trim()), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                                        return false;
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        // 必須じゃない項目
                        if (string.IsNullOrEmpty(value))
                        {
                            // Rows without a Required rule get no further check here.
                            continue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("必須入力チェックでエラーが発生しました。", ex);
                throw;
            }
            logger.Info("END");
            return true;
        }

        /// <summary>
        /// 文字数・文字種チェック
        /// </summary>
        /// <returns>チェック結果 True:Ok, False:Ng</returns>
        private bool CheckNumType()
        {
            logger.Info("START");

            try
            {
                // Hidden rows and empty inputs are skipped, so the length and type rules apply
                // only to values the user can see and has filled.
                for (int i = 0; i < arrayTorokudefProperty.Count; i++)
                {
                    if (!dgvTorokuHyo.Rows[i].Visible)
                    {
                        continue;
                    }

                    if (string.IsNullOrEmpty(dgvTorokuHyo.Rows[i].Cells[1].Value.ToString()))
                    {
                        continue;
                    }

                    string dispCategoryName = arrayTorokudefProperty[i].DispCategoryName;

                    string inputTerms = arrayTorokudefProperty[i].InputTerms;

                    string value = dgvTorokuHyo.Rows[i].Cells[1].Value.ToString();

                    // 値がある場合、入力文字数チェック
                    if (!string.IsNullOrEmpty(arrayTorokudefProperty[i].InputTerms))
                    {
                        // ファイル文字数チェック

                        string[] arraylength = inputTerms.Split(',');

                        // Input terms must be "kind,comparison,length"; any other part count is
                        // logged with the row and then passed to ExitApp.
                        if (arraylength == null || arraylength.Length != 3)
                        {
                            logger.Error("入力条件が不正です。");
                            logger.Error("行番号：" + i.ToString());
                            logger.Error("カテゴリー：" + dispCategoryName);
                            logger.Error("入力条件：" + inputTerms);
                            ExitApp("Exception");
                        }

                        // The length check takes the comparison and a length parsed with
                        // int.Parse, so a non-numeric length throws. A failed length is reported
                        // only for CheckTypeIka (Msg0056) and CheckTypeEqual (Msg0044); any other
                        // comparison value lets a failed length pass.
                        bool length = StringUtil.CheckLength(dgvTorokuHyo.Rows[i].Cells[1].Value.ToString(), arraylength[1], int.Parse(arraylength[2]));
                        if (!length && Constant.CheckTypeIka.Equals(arraylength[1]))
                        {
                            dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[i].Cells[1];
                            MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0056, arraylength[2]), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                            return false;
                        }

                        if (!length && Constant.CheckTypeEqual.Equals(arraylength[1]))
                        {
                            dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[i].Cells[1];
                            MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0044, arraylength[2]), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                            return false;
                        }

                        // 種別チェック
                        // 全角数字
                        length = StringUtil.CheckType(value, arraylength[0]);
                        // A failed kind check is reported only for the kinds tested below; a
                        // failing kind not in this list passes.
                        if (!length && Constant.InputTerms1.Equals(arraylength[0]))
                        {
                            dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[i].Cells[1];
                            MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0058), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                            return false;
                        }

                        // 全角英数
                        if (!length && Constant.InputTerms3.Equals(arraylength[0]))
                        {
                            dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[i].Cells[1];
                            MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0059), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                            return false;
                        }

                        // 全角半角
                        if (!length && Constant.InputTerms7.Equals(arraylength[0]))
                        {
                            dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[i].Cells[1];
                            MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0060), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                            return false;
                        }

                        // 半角数字
                        if (!length && Constant.InputTerms10.Equals(arraylength[0]))
                        {
                            dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[i].Cells[1];
                            MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0045, Constant.InputTermsValidValue10), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                            return false;
                        }

                        // 任意文字(100)
                        if (!length && Constant.InputTerms100.Equals(arraylength[0]) && Constant.ColumnNameCategoryKeiyakuNo.Equals(arrayTorokudefProperty[i].CategoryName))
                        {
                            // 契約番号の先頭２桁チェック
                            if (value.Length < 2 || !Constant.KeiyakuNumFirst2.Contains(value.Substring(0, 2)))
                            {
                                // For InputTerms100 on the item whose category key is
                                // ColumnNameCategoryKeiyakuNo, a failed kind check is an error
                                // either way; the first two characters only choose the message. A
                                // value shorter than two characters, or a prefix not in
                                // KeiyakuNumFirst2, gets Msg0062, and any other value gets
                                // Msg0061.
                                dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[i].Cells[1];
                                MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0062), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                                return false;
                            }

                            dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[i].Cells[1];
                            MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0061, Constant.InputTermsValidValue100.Split(',')), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("文字数・文字種チェックでエラーが発生しました。", ex);
                throw;
            }
            logger.Info("END");

            return true;
        }

        /// <summary>
        /// 相関チェック
        /// </summary>
        /// <returns>チェック結果 True:Ok, False:Ng</returns>
        private bool CheckCorrelation()
        {
            logger.Info("START");

            try
            {
                // Which names another item's category key, and the pair must have exactly one
                // value filled. If both are empty, Msg0057 is shown with focus on this row; if
                // both are filled, Msg0048 is shown with focus on the other row. For A with Which
                // B, "" and "" fails, "1" and "2" fails, and "1" with "" passes.
                for (int i = 0; i < arrayTorokudefProperty.Count; i++)
                {
                    if (!dgvTorokuHyo.Rows[i].Visible)
                    {
                        continue;
                    }

                    string dispCategoryName = arrayTorokudefProperty[i].DispCategoryName;

                    string which = arrayTorokudefProperty[i].Which;

                    // 入力値
                    string value = dgvTorokuHyo.Rows[i].Cells[1].Value.ToString();

                    // 相関値が存在する場合、相関チェック
                    if (!string.IsNullOrEmpty(which))
                    {
                        int correlationRowIndex = 0;
                        // Takes the first matching row, and index 0 means not found, so the pair
                        // is skipped. The other row is compared whether or not it is visible.
                        for (int j = 0; j < dgvTorokuHyo.Rows.Count; j++)
                        {
                            string catKey = dgvTorokuHyo.Rows[j].Cells[5].Value.ToString();
                            if (which.Equals(catKey))
                            {
                                correlationRowIndex = j;
                                break;
                            }
                        }

                        // 相関チェック
                        if (string.IsNullOrEmpty(value) && correlationRowIndex != 0 && string.IsNullOrEmpty(dgvTorokuHyo.Rows[correlationRowIndex].Cells[1].Value.ToString()))
                        {
                            dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[i].Cells[1];
                            MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0057, dispCategoryName.Trim(), arrayTorokudefProperty[correlationRowIndex].DispCategoryName.Trim()), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                            return false;
                        }

                        // 相関チェック
                        if (!string.IsNullOrEmpty(value) && correlationRowIndex != 0 && !string.IsNullOrEmpty(dgvTorokuHyo.Rows[correlationRowIndex].Cells[1].Value.ToString()))
                        {
                            dgvTorokuHyo.CurrentCell = dgvTorokuHyo.Rows[correlationRowIndex].Cells[1];
                            MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0048, dispCategoryName.Trim(), arrayTorokudefProperty[correlationRowIndex].DispCategoryName.Trim()), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("相関チェックでエラーが発生しました。", ex);
                throw;
            }
            logger.Info("END");
            return true;
        }

        /// <summary>
        /// XmlReaderSettings のバリデーション機能でエラーが検出された際に呼び出される処理
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントに関連する適合性エラーまたは警告情報を含んだオブジェクト</param>
        private void ValidationCallBack(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            // Runs once per validation event in GetTourokuData's first pass, so a file with
            // several problems shows several message boxes. The flag it sets stops the load, and
            // CreateDataGridTable and BtnXMLLoad_Click then leave the grid as it was.
            logger.Error("不正な登録票管理ファイルが指定されました。");
            logger.Error("ファイルパス：" + xmlFilePath);
            logger.Error(e.Message);
            readXmlErrorFlg = true;
            MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0055, xmlFilePath), Constant.MsgBoxTitleTourokuError, MessageBoxButtons.OK);
        }

        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Controls are created and placed in InitializeComponent; ControlFormLayout rewrites the
        /// heading labels and sets the XML buttons after load.
        /// </summary>
        private Label lblTorokuHyo;
        private Label lblTorokuHyoSetsumei;
        private Button btnOK;
        private Label lblHisu;
        private Label lblJokenHisu;
        private Label lblHitsuyoNyuryoku;
        private Label lblChushaku1;
        private Label lblChushaku2;
        private Label lblChushaku3;
        private Label lblChushaku4;
        /// <summary>
        /// CellEnter, EditingControlShowing and CellEndEdit are subscribed in InitializeComponent;
        /// row i of this grid matches arrayTorokudefProperty[i] and codeList[i].
        /// </summary>
        private DataGridView dgvTorokuHyo;
        private Button btnXMLCreate;
        private Button btnXMLUpdate;
        private Button btnXMLLoad;
        /// <summary>
        /// A read-only box holding the path of the last successfully loaded XML file, which
        /// BtnXMLUpdate_Click writes to.
        /// </summary>
        private TextBox txtXMLPath;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container exists; the
            // base form then disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Touroku));
            this.lblTorokuHyo = new Label();
            this.lblTorokuHyoSetsumei = new Label();
            this.btnOK = new Button();
            this.lblHisu = new Label();
            this.lblJokenHisu = new Label();
            this.lblHitsuyoNyuryoku = new Label();
            this.lblChushaku1 = new Label();
            this.lblChushaku2 = new Label();
            this.lblChushaku3 = new Label();
            this.lblChushaku4 = new Label();
            this.dgvTorokuHyo = new DataGridView();
            this.btnXMLCreate = new Button();
            this.btnXMLUpdate = new Button();
            this.btnXMLLoad = new Button();
            this.txtXMLPath = new TextBox();
            ((ISupportInitialize)(this.dgvTorokuHyo)).BeginInit();
            this.SuspendLayout();
            //
            // lblTorokuHyo
            //
            this.lblTorokuHyo.AutoSize = true;
            this.lblTorokuHyo.Font = new Font("ＭＳ Ｐゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTorokuHyo.Location = new Point(38, 21);
            this.lblTorokuHyo.Name = "lblTorokuHyo";
            this.lblTorokuHyo.Size = new Size(110, 32);
            this.lblTorokuHyo.TabIndex = 0;
            this.lblTorokuHyo.Text = "登録票の確認\r\n【タイプA用】";
            this.lblTorokuHyo.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblTorokuHyoSetsumei
            //
            this.lblTorokuHyoSetsumei.AutoSize = true;
            this.lblTorokuHyoSetsumei.Location = new Point(328, 21);
            this.lblTorokuHyoSetsumei.Name = "lblTorokuHyoSetsumei";
            this.lblTorokuHyoSetsumei.Size = new Size(557, 36);
            this.lblTorokuHyoSetsumei.TabIndex = 1;
            this.lblTorokuHyoSetsumei.Text = "以下の登録票（技術関係資料登録票管理ファイル、TOUROKU.XML）の内容を確認して、[OK]を押してください。\r\n内容に誤りがあった場合は、監督員にその旨を連絡し、鍵ファイルの再発行を受けてから、\r\n再度、本システムでチェックを行ってください。";
            //
            // btnOK
            //
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnOK.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new Point(910, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 25);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.BtnOk_Click);
            //
            // lblHisu
            //
            this.lblHisu.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblHisu.AutoSize = true;
            this.lblHisu.ForeColor = Color.Red;
            this.lblHisu.Location = new Point(26, 586);
            this.lblHisu.Name = "lblHisu";
            this.lblHisu.Size = new Size(65, 12);
            this.lblHisu.TabIndex = 22;
            this.lblHisu.Text = "＊必須入力";
            //
            // lblJokenHisu
            //
            this.lblJokenHisu.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblJokenHisu.AutoSize = true;
            this.lblJokenHisu.ForeColor = Color.Blue;
            this.lblJokenHisu.Location = new Point(26, 609);
            this.lblJokenHisu.Name = "lblJokenHisu";
            this.lblJokenHisu.Size = new Size(122, 12);
            this.lblJokenHisu.TabIndex = 23;
            this.lblJokenHisu.Text = "＊条件付きで必須入力";
            //
            // lblHitsuyoNyuryoku
            //
            this.lblHitsuyoNyuryoku.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblHitsuyoNyuryoku.AutoSize = true;
            this.lblHitsuyoNyuryoku.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblHitsuyoNyuryoku.Location = new Point(26, 632);
            this.lblHitsuyoNyuryoku.Name = "lblHitsuyoNyuryoku";
            this.lblHitsuyoNyuryoku.Size = new Size(108, 12);
            this.lblHitsuyoNyuryoku.TabIndex = 24;
            this.lblHitsuyoNyuryoku.Text = "＊必要に応じて入力";
            //
            // lblChushaku1
            //
            this.lblChushaku1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblChushaku1.AutoSize = true;
            this.lblChushaku1.Location = new Point(245, 575);
            this.lblChushaku1.Name = "lblChushaku1";
            this.lblChushaku1.Size = new Size(496, 12);
            this.lblChushaku1.TabIndex = 25;
            this.lblChushaku1.Text = "※１\u3000（本社支局等の課コード及び課名）か、（事務所コード及び事務所名）のどちらかを記入する。";
            //
            // lblChushaku2
            //
            this.lblChushaku2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblChushaku2.AutoSize = true;
            this.lblChushaku2.Location = new Point(245, 596);
            this.lblChushaku2.Name = "lblChushaku2";
            this.lblChushaku2.Size = new Size(272, 12);
            this.lblChushaku2.TabIndex = 26;
            this.lblChushaku2.Text = "※２\u3000各々の道路に応じて道路詳細区分を記入する。";
            //
            // lblChushaku3
            //
            this.lblChushaku3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblChushaku3.AutoSize = true;
            this.lblChushaku3.Location = new Point(245, 618);
            this.lblChushaku3.Name = "lblChushaku3";
            this.lblChushaku3.Size = new Size(470, 12);
            this.lblChushaku3.TabIndex = 27;
            this.lblChushaku3.Text = "※３\u3000STATIONあるいは距離標でマイナスがつく場合は数字の前に\"-\"を記入する。（例）-256";
            //
            // lblChushaku4
            //
            this.lblChushaku4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblChushaku4.AutoSize = true;
            this.lblChushaku4.Location = new Point(245, 640);
            this.lblChushaku4.Name = "lblChushaku4";
            this.lblChushaku4.Size = new Size(569, 12);
            this.lblChushaku4.TabIndex = 28;
            this.lblChushaku4.Text = "※４\u3000資料の対象がトンネル、橋梁及びオーバーブリッジの場合は、該当する構造物コード及び名称を記入する。";
            //
            // dgvTorokuHyo
            //
            this.dgvTorokuHyo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvTorokuHyo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTorokuHyo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTorokuHyo.Location = new Point(12, 118);
            this.dgvTorokuHyo.Name = "dgvTorokuHyo";
            this.dgvTorokuHyo.RowTemplate.Height = 21;
            this.dgvTorokuHyo.Size = new Size(998, 447);
            this.dgvTorokuHyo.TabIndex = 29;
            this.dgvTorokuHyo.TabStop = false;
            this.dgvTorokuHyo.CellEndEdit += new DataGridViewCellEventHandler(this.DataGridView1_CellEndEdit);
            this.dgvTorokuHyo.CellEnter += new DataGridViewCellEventHandler(this.DataGridView1_CellEnter);
            this.dgvTorokuHyo.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.DataGridView1_EditingControlShowing);
            //
            // btnXMLCreate
            //
            this.btnXMLCreate.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnXMLCreate.Location = new Point(12, 75);
            this.btnXMLCreate.Name = "btnXMLCreate";
            this.btnXMLCreate.Size = new Size(100, 25);
            this.btnXMLCreate.TabIndex = 31;
            this.btnXMLCreate.Text = "XML作成";
            this.btnXMLCreate.UseVisualStyleBackColor = true;
            this.btnXMLCreate.Click += new EventHandler(this.BtnXMLCreate_Click);
            //
            // btnXMLUpdate
            //
            this.btnXMLUpdate.Enabled = false;
            this.btnXMLUpdate.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnXMLUpdate.Location = new Point(118, 75);
            this.btnXMLUpdate.Name = "btnXMLUpdate";
            this.btnXMLUpdate.Size = new Size(100, 25);
            this.btnXMLUpdate.TabIndex = 32;
            this.btnXMLUpdate.Text = "XML更新";
            this.btnXMLUpdate.UseVisualStyleBackColor = true;
            this.btnXMLUpdate.Click += new EventHandler(this.BtnXMLUpdate_Click);
            //
            // btnXMLLoad
            //
            this.btnXMLLoad.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnXMLLoad.Location = new Point(224, 75);
            this.btnXMLLoad.Name = "btnXMLLoad";
            this.btnXMLLoad.Size = new Size(100, 25);
            this.btnXMLLoad.TabIndex = 33;
            this.btnXMLLoad.Text = "XML読み込み";
            this.btnXMLLoad.UseVisualStyleBackColor = true;
            this.btnXMLLoad.Click += new EventHandler(this.BtnXMLLoad_Click);
            //
            // txtXMLPath
            //
            this.txtXMLPath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtXMLPath.Location = new Point(330, 81);
            this.txtXMLPath.Name = "txtXMLPath";
            this.txtXMLPath.ReadOnly = true;
            this.txtXMLPath.Size = new Size(574, 19);
            this.txtXMLPath.TabIndex = 34;
            this.txtXMLPath.TabStop = false;
            //
            // Touroku
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1022, 661);
            this.ControlBox = true;
            this.Controls.Add(this.txtXMLPath);
            this.Controls.Add(this.btnXMLLoad);
            this.Controls.Add(this.btnXMLUpdate);
            this.Controls.Add(this.btnXMLCreate);
            this.Controls.Add(this.dgvTorokuHyo);
            this.Controls.Add(this.lblChushaku4);
            this.Controls.Add(this.lblChushaku3);
            this.Controls.Add(this.lblChushaku2);
            this.Controls.Add(this.lblChushaku1);
            this.Controls.Add(this.lblHitsuyoNyuryoku);
            this.Controls.Add(this.lblJokenHisu);
            this.Controls.Add(this.lblHisu);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTorokuHyoSetsumei);
            this.Controls.Add(this.lblTorokuHyo);
            this.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Touroku";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "技術関係資料登録票管理ファイル作成";
            this.Load += new EventHandler(this.Init);
            ((ISupportInitialize)(this.dgvTorokuHyo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
