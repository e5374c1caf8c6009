/*
 * Runs the deliverable check wizard step. CheckInit resets the shared static BaseProperty state
 * and deletes the previous error HTML file. PreparedCheck copies the registration XML into the
 * first target folder and validates it. Check then walks every folder in
 * BaseProperty.wizardProperty.Folder and runs per-folder checker models that report into that same
 * shared state. It marshals progress, message and cancellation calls onto the owning form through
 * Control.Invoke. CopyCcdefFile and CreateJhci02Xsl copy support files into the folders, and
 * CreateJhci02Xsl also attaches a stylesheet instruction to each INDEX file. The events must be
 * subscribed and the form constructor used before calling Check, because every report goes through
 * wizard06AForm.Invoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using log4net;
using Nouhin.Src.Common.CustomException;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Model.Check;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Check;

namespace Nouhin.Src.Model
{
    /// <summary>
    /// 成果チェック実施画面モデルクラス
    /// </summary>
    public class Wizard06AModel : BaseModel
    {
        /// <summary>
        /// Check raises its events by calling Invoke on this control, so they run on the control's
        /// UI thread. It stays null when the parameterless constructor is used.
        /// </summary>
        private readonly Control wizard06AForm;

        /// <summary>
        /// 成果品チェック初期化デリゲート
        /// </summary>
        public event ThreadInitDelegate InitDlg = null;

        /// <summary>
        /// 成果品チェックプログレスバーデリゲート
        /// </summary>
        public event ThreadProgressDelegate ProgressDlg = null;

        /// <summary>
        /// 成果品チェック完了デリゲート
        /// </summary>
        public event ThreadCompletedDelegate CompleteDlg = null;

        /// <summary>
        /// 成果品チェックキャンセルデリゲート
        /// </summary>
        public event ThreadCanceledDelegate CanceledDlg = null;

        /// <summary>
        /// フォルダ別結果表示デリゲート
        /// </summary>
        public event ThreadUpdateMessage UpdateMessageDlg = null;

        /// <summary>
        /// 中止するかのデリゲート
        /// </summary>
        public event ThreadGetCanceledDelegate GetCanceledFlgDlg = null;

        /// <summary>
        /// 起動クラスを表すクラス
        /// </summary>
        public Wizard06AModel()
        {
        }

        /// <summary>
        /// 起動フォームを指定して成果品画面実施画面モデルのインスタンスを初期化
        /// </summary>
        /// <param name="argWizard06AForm">起動フォーム</param>
        public Wizard06AModel(Control argWizard06AForm)
        {
            wizard06AForm = argWizard06AForm;
        }

        /// <summary>
        ///  初期化処理を行う。
        /// </summary>
        public void CheckInit()
        {
            // Starts a run. Every collection and property below is static on BaseProperty, so this
            // must run before a new check or results from the previous run would accumulate.
            logger.Info("START");
            try
            {
                // エラー情報プロパティ初期化
                BaseProperty.errorXmlProperty = new ErrorXmlProperty();

                // Replaces each shared list and property with a fresh instance. The checker models
                // invoked from Check fill these, so none of them may be reused across runs.
                BaseProperty.hozonFilePropertyList = new List<HozonFileProperty>();
                BaseProperty.xmlFileProperty = new XmlFileProperty();
                BaseProperty.addNouhinData = new AddNouhinDataProperty();
                BaseProperty.surveyHissuFlgList = new List<string>();
                BaseProperty.subSubFolderDuplicateCheckList = new List<string>();
                BaseProperty.yobiFileList = new List<string>();

                // 全ファイル・フォルダ取得APIのListを初期化
                FileFolderExistsCheckUtil.Clear();

                // エラー通知画面パス取得
                string errorPath = Environment.CurrentDirectory +
                                          Constant.HtmlError;

                // ファイル削除
                FileUtil.DeleteFile(errorPath);
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged, so the caller decides how to
                // present the failure.
                logger.Error("成果品チェック初期処理でエラーが発生しました。", ex);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// 成果品事前チェック処理を実行する。
        /// </summary>
        public bool PreparedCheck()
        {
            // Returns false only when the registration XML fails the version or contract-number
            // test. Type B returns true without doing anything, and other problems throw.
            logger.Info("START");

            try
            {
                // Type B deliverables have no registration file to prepare, so every step below is
                // skipped and the check is reported as passed.
                if (Constant.TypeB.Equals(BaseProperty.templateProperty.SeikahinType))
                {
                    logger.Info("END");
                    return true;
                }

                // The source copy of the registration file lives under the temp folder named by
                // this environment variable plus the key folder path.
                string tempPath = Environment.GetEnvironmentVariable(Constant.EnvPathTemp);
                // The registration file always goes under the first selected folder, never the
                // others. The directory is created if absent so the copy below has a target.
                string tourokuPath = BaseProperty.wizardProperty.Folder[0] + Constant.JhrefFolderPath;

                if (!Directory.Exists(tourokuPath))
                {
                    Directory.CreateDirectory(tourokuPath);
                }

                string destFilePath = tourokuPath + "\\" +
                                      Constant.TourokuXmlFileName;

                string srcFilePath = tempPath +
                                     Constant.KeyFolderPath + "\\" +
                                     Constant.TourokuXmlFileName;

                // 属性が読み取り専用の場合、属性を書き込み属性に変更後ｺﾋﾟｰ
                if (File.Exists(destFilePath))
                {
                    // Clears only the read-only bit and keeps the other attributes. File.Copy with
                    // overwrite fails on a read-only destination.
                    FileAttributes attributes = File.GetAttributes(destFilePath);
                    attributes &= ~FileAttributes.ReadOnly;
                    File.SetAttributes(destFilePath, attributes);
                }

                // Overwrites any existing file, so the checks below always see the freshly copied
                // template contents rather than an older edit.
                File.Copy(srcFilePath, destFilePath, true);



                // The file is reloaded from its new location, and that copy is what gets edited
                // and saved later. A missing element on any of these paths throws and ends up in
                // the catch below.
                XDocument xDoc = XDocument.Load(destFilePath);
                var keiyakuNo = xDoc.Root.Element("基本情報").Element("契約番号").Value;
                var version = xDoc.Root.Element("管理者メニュー").Element("ソフトウェア情報").Element("バージョン情報").Value;
                var listErr = new List<string>();

                // Compares as floats against the configured minimum. For example, "1.2" against a
                // minimum of "1.1" passes because 1.2 < 1.1 is false. An empty version always
                // fails.
                if (string.IsNullOrEmpty(version) || float.Parse(version) < float.Parse(BaseProperty.ckDefProperty.TourokuXmlVer))
                {
                    listErr.Add(Constant.ErrorCode3116);
                }

                // The contract number must equal the one in the loaded template exactly (ordinal
                // comparison), and an empty value counts as a mismatch.
                if (string.IsNullOrEmpty(keiyakuNo) || !string.Equals(keiyakuNo, BaseProperty.templateProperty.KeiyakuNo))
                {
                    listErr.Add(Constant.ErrorCode3204);
                }

                // Both codes can be collected in one pass, so the user sees every problem at once
                // instead of fixing them one at a time.
                if (listErr.Count > 0)
                {
                    foreach (string errCode in listErr)
                    {
                        CheckResultMessageProperty checkResultMessageProperty = new CheckResultMessageProperty();
                        // Looks up the error code's message definition. Kind, message and guidance
                        // text fill both the summary and the detail fields.
                        BaseProperty.ErrorMessageDic.TryGetValue(errCode, out checkResultMessageProperty);
                        ErrorInfoProperty errorInfoProperty = new ErrorInfoProperty();
                        errorInfoProperty.Media = "1";
                        // Builds the location from the JHREF folder path minus its first
                        // character, with backslashes turned into forward slashes, followed by the
                        // registration file name.
                        errorInfoProperty.Basho = Constant.JhrefFolderPath.Substring(1, Constant.JhrefFolderPath.Length - 1).Replace("\\", "/") + "/" + Constant.TourokuXmlFileName;
                        errorInfoProperty.HanteiLevel = Constant.HanteiLevelIzyo;
                        errorInfoProperty.ErrorCode = errCode;
                        errorInfoProperty.Shurui = checkResultMessageProperty.Shurui;
                        errorInfoProperty.Naiyo = checkResultMessageProperty.Message;
                        errorInfoProperty.NaiyoHelp = checkResultMessageProperty.Gaidansu;
                        errorInfoProperty.Shosai = checkResultMessageProperty.Message;
                        errorInfoProperty.ShosaiHelp = checkResultMessageProperty.Gaidansu;
                        BaseProperty.errorXmlProperty.ErrorInfoList.Add(errorInfoProperty);
                    }
                    // Writes the collected errors to the same HTML path that CheckInit deletes, so
                    // only this run's errors appear there.
                    ComUtil.CreateErrXml(Environment.CurrentDirectory +
                                              Constant.HtmlError);

                    logger.Info("END");

                    // Returns without the form-quantity update or the save below, so the copied
                    // file stays exactly as copied.
                    return false;
                }

                // Examines at most four numbered form entries, from form 1 through form 4. It
                // stops at the first missing one, so a gap at form 2 leaves forms 3 and 4 unread.
                for (int i = 1; i < 5; i++)
                {
                    if (xDoc.Root.Element("登録資料形態").Element("形態" + i) == null)
                    {
                        break;
                    }
                    string keitai = xDoc.Root.Element("登録資料形態").Element("形態" + i).Value;
                    // Only a form whose value is exactly "54" and that has a matching quantity
                    // element gets its quantity rewritten.
                    if (keitai.Length > 0 && string.Equals("54", keitai))
                    {
                        if (xDoc.Root.Element("登録資料形態").Element("数量" + i) != null)
                        {
                            // The media number comes from the INDEX file of the last selected
                            // folder. With three folders, that is Folder[2].
                            var argPath = BaseProperty.wizardProperty.Folder[BaseProperty.wizardProperty.Folder.Count - 1] + Constant.IndexFilePath;
                            XDocument xdIndex = XDocument.Load(argPath);
                            int num = 0;
                            // If the media number is not an integer, TryParse leaves num at 0 and
                            // "0" is written as the quantity.
                            int.TryParse(xdIndex.Element("gyomudata").Element("基礎情報").Element("メディア番号").Value, out num);
                            xDoc.Root.Element("登録資料形態").Element("数量" + i).Value = num.ToString();
                        }
                    }
                }

                // Saves even when no quantity changed, which rewrites the file through XDocument
                // serialization.
                xDoc.Save(destFilePath);
            }
            catch (Exception ex)
            {
                logger.Error("成果品事前チェック処理でエラーが発生しました。", ex);
                throw;
            }

            logger.Info("END");
            return true;
        }

        /// <summary>
        /// 成果品チェック処理を実行する。
        /// </summary>
        public void Check()
        {
            // Runs on a worker thread. The form receives every report through Invoke, and
            // CompleteDlg is raised in the finally block whether the run finishes, is cancelled or
            // fails.
            logger.Info("START");

            try
            {
                // Lets the form reset its display before any folder is examined.
                wizard06AForm.Invoke(this.InitDlg);

                int count = 1;

                // Type A runs seven stages per folder: root, JH, REPORT, DRAWING, BORING, SURVEY
                // and the date check. It then runs one structure check at the end. Each stage
                // raises ProgressDlg once, so two folders give 15 progress steps if nothing is
                // cancelled.
                if (Constant.TypeA.Equals(BaseProperty.templateProperty.SeikahinType))
                {
                    // サブメディアの数だけチェック処理実行
                    int tmpCount = 0;
                    foreach (var folder in BaseProperty.wizardProperty.Folder)
                    {
                        // tmpCount is only the 1-based ordinal shown with the root message. count
                        // is the index passed to each checker model.
                        tmpCount++;

                        wizard06AForm.Invoke(
                            this.UpdateMessageDlg,
                            new object[] { Constant.CheckMessageRoot, tmpCount.ToString() });
                        // A missing folder skips its checker, but progress and the cancellation
                        // test still run, so the progress total does not change.
                        if (Directory.Exists(folder))
                        {
                            RootModel rootModel = new RootModel();
                            rootModel.CheckRoot(folder, count);
                        }

                        wizard06AForm.Invoke(this.ProgressDlg);

                        // After every stage, CanceledDlg is raised first and then the form is
                        // asked for its flag. Invoke returns the delegate's bool as an object,
                        // hence the cast. On true, the method returns at once and the finally
                        // block still raises CompleteDlg.
                        wizard06AForm.Invoke(this.CanceledDlg);
                        if ((bool)wizard06AForm.Invoke(this.GetCanceledFlgDlg))
                        {
                            return;
                        }

                        wizard06AForm.Invoke(
                            this.UpdateMessageDlg,
                            new object[] { Constant.CheckMessageJH, String.Empty });
                        // JHフォルダチェック実行
                        var jhPath = folder + "\\" + Constant.FolderNameJH;
                        if (Directory.Exists(jhPath))
                        {
                            JhModel jhModel = new JhModel(jhPath);
                            // Registers the subfolder with the shared existence list, with the
                            // current index, before its checker runs.
                            FileFolderExistsCheckUtil.Add(jhPath + "\\JH", count, true);
                            jhModel.CheckJh(count);
                        }

                        wizard06AForm.Invoke(this.ProgressDlg);

                        wizard06AForm.Invoke(this.CanceledDlg);
                        if ((bool)wizard06AForm.Invoke(this.GetCanceledFlgDlg))
                        {
                            return;
                        }

                        wizard06AForm.Invoke(
                            this.UpdateMessageDlg,
                            new object[] { Constant.CheckMessageReport, String.Empty });
                        // REPORTフォルダチェック実行
                        var reportPath = folder + "\\" + Constant.FolderNameReport;
                        if (Directory.Exists(reportPath))
                        {
                            ReportModel reportModel = new ReportModel(reportPath);
                            FileFolderExistsCheckUtil.Add(reportPath + "\\REPORT", count, true);
                            reportModel.CheckReport(count);
                        }

                        wizard06AForm.Invoke(this.ProgressDlg);

                        wizard06AForm.Invoke(this.CanceledDlg);
                        if ((bool)wizard06AForm.Invoke(this.GetCanceledFlgDlg))
                        {
                            return;
                        }

                        wizard06AForm.Invoke(
                            this.UpdateMessageDlg,
                            new object[] { Constant.CheckMessageDrawing, String.Empty });
                        // DRAWINGフォルダチェック実行
                        var drawingPath = folder + "\\" + Constant.FolderNameDrawing;
                        if (Directory.Exists(drawingPath))
                        {
                            DrawingModel drawingModel = new DrawingModel(drawingPath);
                            FileFolderExistsCheckUtil.Add(drawingPath + "\\DRAWING", count, true);
                            drawingModel.CheckDrawing(count);
                        }

                        wizard06AForm.Invoke(this.ProgressDlg);

                        wizard06AForm.Invoke(this.CanceledDlg);
                        if ((bool)wizard06AForm.Invoke(this.GetCanceledFlgDlg))
                        {
                            return;
                        }

                        wizard06AForm.Invoke(
                            this.UpdateMessageDlg,
                            new object[] { Constant.CheckMessageBoring, String.Empty });
                        // BORINGフォルダチェック実行
                        var boringPath = folder + "\\" + Constant.FolderNameBoring;
                        if (Directory.Exists(boringPath))
                        {
                            BoringModel boringModel = new BoringModel(boringPath);
                            FileFolderExistsCheckUtil.Add(boringPath + "\\BORING", count, true);
                            boringModel.CheckBoring(count);
                        }

                        wizard06AForm.Invoke(this.ProgressDlg);

                        wizard06AForm.Invoke(this.CanceledDlg);
                        if ((bool)wizard06AForm.Invoke(this.GetCanceledFlgDlg))
                        {
                            return;
                        }

                        wizard06AForm.Invoke(
                            this.UpdateMessageDlg,
                            new object[] { Constant.CheckMessageSurvey, String.Empty });
                        // SURVEYフォルダチェック実行
                        var surveyPath = folder + "\\" + Constant.FolderNameSurvey;
                        if (Directory.Exists(surveyPath))
                        {
                            SurveyModel surveyModel = new SurveyModel(surveyPath);
                            FileFolderExistsCheckUtil.Add(surveyPath + "\\SURVEY", count, true);
                            surveyModel.CheckSurvey(count);
                        }

                        wizard06AForm.Invoke(this.ProgressDlg);

                        wizard06AForm.Invoke(this.CanceledDlg);
                        if ((bool)wizard06AForm.Invoke(this.GetCanceledFlgDlg))
                        {
                            return;
                        }

                        wizard06AForm.Invoke(
                            this.UpdateMessageDlg,
                            new object[] { Constant.CheckMessageFolderDate, String.Empty });
                        // Kanryo needs at least 10 characters. Positions 0-3 are read as the year,
                        // 5-6 as the month and 8-9 as the day, so the characters at 4 and 7 are
                        // skipped as separators. A shorter or empty value skips the date check,
                        // but progress still advances.
                        if (!string.IsNullOrEmpty(BaseProperty.templateProperty.Kanryo)
                           && BaseProperty.templateProperty.Kanryo.Length >= 10)
                        {
                            var year = Convert.ToInt32(BaseProperty.templateProperty.Kanryo.Substring(0, 4));
                            var month = Convert.ToInt32(BaseProperty.templateProperty.Kanryo.Substring(5, 2));
                            var day = Convert.ToInt32(BaseProperty.templateProperty.Kanryo.Substring(8, 2));
                            // The completion date is set to the last millisecond of that day, so
                            // the value passed to CheckDirUpdate includes the whole day.
                            DateTime kanryobi = new DateTime(year, month, day, 23, 59, 59, 999);
                            // The folder and file date-check modes default to 2 when the
                            // configuration value is empty. A non-numeric value makes int.Parse
                            // throw, and the run fails through the general catch.
                            int flg = 2;
                            if (!string.IsNullOrEmpty(BaseProperty.ckDefProperty.FolderDateChk))
                            {
                                flg = int.Parse(BaseProperty.ckDefProperty.FolderDateChk);
                            }
                            int flg2 = 2;
                            if (!string.IsNullOrEmpty(BaseProperty.ckDefProperty.FileDateChk))
                            {
                                flg2 = int.Parse(BaseProperty.ckDefProperty.FileDateChk);
                            }
                            // ローカル日付情報チェックを実行
                            ComUtil.CheckDirUpdate(folder, kanryobi, count, flg, flg2);
                        }

                        wizard06AForm.Invoke(this.ProgressDlg);

                        wizard06AForm.Invoke(this.CanceledDlg);
                        if ((bool)wizard06AForm.Invoke(this.GetCanceledFlgDlg))
                        {
                            return;
                        }

                        // Advances only after all seven stages for this folder, so the next
                        // folder's checkers receive the next index.
                        count++;
                    }

                    wizard06AForm.Invoke(
                        this.UpdateMessageDlg,
                        new object[] { Constant.CheckMessageStruct, null });
                    // フォルダ構造チェック実行
                    StructModel structModel = new StructModel();
                    // Runs once after the loop, on the state accumulated from all folders, and
                    // only if nothing was cancelled.
                    structModel.CheckStruct();

                    wizard06AForm.Invoke(this.ProgressDlg);

                    wizard06AForm.Invoke(this.CanceledDlg);
                    if ((bool)wizard06AForm.Invoke(this.GetCanceledFlgDlg))
                    {
                        return;
                    }
                }
                else if (Constant.TypeB.Equals(BaseProperty.templateProperty.SeikahinType))
                {
                    // Type B runs two stages per folder, the folder check and the date check.
                    // Three folders therefore give 6 progress steps.
                    count = 1;
                    foreach (var folder in BaseProperty.wizardProperty.Folder)
                    {
                        // The message starts with the last path segment. A folder ending in
                        // "\SUB1" is shown as "SUB1" followed by the folder message, with count as
                        // the index.
                        wizard06AForm.Invoke(
                            this.UpdateMessageDlg,
                            new object[] { folder.Split('\\').Last() + Constant.CheckMessageFolder, count.ToString() });
                        // 現況画像、HJP付加情報フォルダチェック実行
                        CheckBandCModel checkBandCModel = new CheckBandCModel(folder);
                        // A single checker covers the whole folder here, instead of the
                        // per-subfolder models used for type A.
                        checkBandCModel.CheckBandC(count);

                        wizard06AForm.Invoke(this.ProgressDlg);

                        wizard06AForm.Invoke(this.CanceledDlg);
                        if ((bool)wizard06AForm.Invoke(this.GetCanceledFlgDlg))
                        {
                            return;
                        }

                        wizard06AForm.Invoke(
                            this.UpdateMessageDlg,
                            new object[] { Constant.CheckMessageFolderDate, String.Empty });
                        // 案件情報から完了日を取得
                        if (!string.IsNullOrEmpty(BaseProperty.templateProperty.Kanryo)
                           && BaseProperty.templateProperty.Kanryo.Length >= 10)
                        {
                            var year = Convert.ToInt32(BaseProperty.templateProperty.Kanryo.Substring(0, 4));
                            var month = Convert.ToInt32(BaseProperty.templateProperty.Kanryo.Substring(5, 2));
                            var day = Convert.ToInt32(BaseProperty.templateProperty.Kanryo.Substring(8, 2));
                            DateTime kanryobi = new DateTime(year, month, day, 23, 59, 59, 999);
                            int flg = 2;
                            if (!string.IsNullOrEmpty(BaseProperty.ckDefProperty.FolderDateChk))
                            {
                                flg = int.Parse(BaseProperty.ckDefProperty.FolderDateChk);
                            }
                            int flg2 = 2;
                            if (!string.IsNullOrEmpty(BaseProperty.ckDefProperty.FileDateChk))
                            {
                                flg2 = int.Parse(BaseProperty.ckDefProperty.FileDateChk);
                            }
                            // ローカル日付情報チェックを実行
                            ComUtil.CheckDirUpdate(folder, kanryobi, count, flg, flg2);
                        }

                        wizard06AForm.Invoke(this.ProgressDlg);

                        // Here count advances before the cancellation test, which only matters
                        // when the run continues.
                        count++;

                        wizard06AForm.Invoke(this.CanceledDlg);
                        if ((bool)wizard06AForm.Invoke(this.GetCanceledFlgDlg))
                        {
                            return;
                        }
                    }
                }
            }
            catch (CheckStopException ce)
            {
                // A stop raised by a checker is logged and not rethrown, so the method then logs
                // END and returns normally after CompleteDlg.
                logger.Error("成果品チェック処理が中断されました。", ce);
            }
            catch (Exception ex)
            {
                logger.Error("成果品チェック処理でエラーが発生しました。", ex);
                // Other failures are rethrown after the finally block has already notified the
                // form.
                throw;
            }
            finally
            {
                // Runs on every exit path, including early returns on cancellation, so the form
                // always learns that the check ended.
                wizard06AForm.Invoke(this.CompleteDlg);
            }
            logger.Info("END");
        }

        /// <summary>
        /// 案件番号情報ファイルをコピーする。
        /// </summary>
        public void CopyCcdefFile()
        {
            logger.Info("START");

            try
            {
                string tempPath = Environment.GetEnvironmentVariable(Constant.EnvPathTemp);

                // The source is built from the temp folder and key folder. The destination is the
                // first selected folder only, using the same relative file path.
                var srcPath = tempPath + Constant.KeyFolderPath + Constant.CcdefFilePath;

                var destPath = BaseProperty.wizardProperty.Folder[0] + Constant.CcdefFilePath;

                // Overwrites any existing copy. Unlike the other copies in this class, the
                // destination's read-only bit is not cleared first.
                File.Copy(srcPath, destPath, true);
            }
            catch (Exception ex)
            {
                logger.Error("案件番号情報ファイルのコピー処理でエラーが発生しました。", ex);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// JH_CI02.XSLファイルを処理する。
        /// </summary>
        public void CreateJhci02Xsl()
        {
            logger.Info("START");

            try
            {
                // Repeats the stylesheet copy and INDEX update for each selected folder, not just
                // the first.
                for (int i = 0; i < BaseProperty.wizardProperty.Folder.Count; i++)
                {
                    // The stylesheet source is resolved against the current working directory on
                    // each pass.
                    var srcPath = Environment.CurrentDirectory +
                                  Constant.IndexStyleFilePath;

                    var destPath = BaseProperty.wizardProperty.Folder[i] +
                                   Constant.JhciFilePath;

                    // 属性が読み取り専用の場合、属性を書き込み属性に変更後ｺﾋﾟｰ
                    if (File.Exists(destPath))
                    {
                        FileAttributes attributes = File.GetAttributes(destPath);
                        attributes &= ~FileAttributes.ReadOnly;
                        File.SetAttributes(destPath, attributes);
                    }

                    // The destination's read-only bit was cleared above, so overwriting replaces
                    // the previous stylesheet.
                    File.Copy(srcPath, destPath, true);

                    var indexPath = BaseProperty.wizardProperty.Folder[i] +
                                    Constant.IndexFilePath;

                    // 属性が読み取り専用の場合、属性を書き込み属性に変更後ｺﾋﾟｰ
                    if (File.Exists(indexPath))
                    {
                        // The INDEX file's read-only bit is cleared before loading, because it may
                        // be saved below.
                        FileAttributes attributes = File.GetAttributes(indexPath);
                        attributes &= ~FileAttributes.ReadOnly;
                        File.SetAttributes(indexPath, attributes);
                    }

                    XDocument xDoc = XDocument.Load(indexPath);

                    // INDEX.XMLにJH_CI02.XSLが付加されていない場合
                    if (!xDoc.ToString().Contains(Constant.JhciFilePath.Replace("\\", "")))
                    {
                        // Inserts the xml-stylesheet processing instruction just before the root
                        // element, with an href of the stylesheet name without backslashes.
                        xDoc.Root.AddBeforeSelf(
                            new XProcessingInstruction(
                                "xml-stylesheet",
                                "type='text/xsl' href='" +
                                Constant.JhciFilePath.Replace("\\", "") + "'"));

                        // Clears the internal subset of the document type declaration before
                        // saving, so it is not written back out.
                        xDoc.DocumentType.InternalSubset = null;

                        xDoc.Save(indexPath);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("JH_CI02.XSLファイルの処理でエラーが発生しました。", ex);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// 成果品チェックキャンセルデリゲート
        /// </summary>
        public delegate void ThreadCanceledDelegate();

        /// <summary>
        /// 成果品チェック完了デリゲート
        /// </summary>
        public delegate void ThreadCompletedDelegate();

        /// <summary>
        /// 中止するかのデリゲート
        /// </summary>
        public delegate bool ThreadGetCanceledDelegate();

        /// <summary>
        /// フォルダ別結果表示デリゲート
        /// </summary>
        public delegate void ThreadUpdateMessage(string message, string index);

        /// <summary>
        /// 成果品チェック初期化デリゲート
        /// </summary>
        public delegate void ThreadInitDelegate();

        /// <summary>
        /// 成果品チェックプログレスバーデリゲート
        /// </summary>
        public delegate void ThreadProgressDelegate();
    }
}
