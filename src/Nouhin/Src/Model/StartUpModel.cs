/*
 * Loads and checks what the program needs at startup: error messages, the ini configuration, and a
 * key file. The key file is split into named parts under the TEMP folder, and its template and
 * ckdef parts are decoded with CryptUtil into temporary XML and parsed. The results go into static
 * BaseProperty fields (ErrorMessageDic, configProperty, templateProperty, ckDefProperty,
 * yoryoKijun), which later calls in this class read. LoadKeyFile runs SeparateKey and then
 * LoadTemplate, while LoadCkdef and CheckKeyFileExist expect the split parts to be on disk
 * already. CheckItemNotNull, CheckGyomuType and CheckProgramVer read the loaded properties, so
 * they belong after LoadConfigration, LoadKeyFile and LoadCkdef have succeeded.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using log4net;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Extensions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Check;
using Nouhin.Src.Prop.Config;
using Nouhin.Src.Prop.Key;

namespace Nouhin.Src.Model
{
    /// <summary>
    /// Most methods log START and END, return false for an expected failure, and log then rethrow
    /// unexpected exceptions. LoadKeyFile instead turns every exception into false, and
    /// LoadErrorMessageResource has no handler at all.
    /// </summary>
    public class StartUpModel : BaseModel
    {
        public StartUpModel()
        {
            // コンストラクタ現状記述なし
        }

        /// <summary>
        /// エラーメッセージリソースを取得
        /// </summary>
        /// <returns>成否</returns>
        // ReSharper disable once InconsistentNaming
        public bool LoadErrorMessageResource()
        {
            logger.Info($"START");

            // The loaded dictionary replaces BaseProperty.ErrorMessageDic only when it has at
            // least one entry; an empty result logs an error and leaves the previous dictionary in
            // place.
            var errorResource = MessageUtil.LoadErrorMessage();

            if (!errorResource.Any())
            {
                logger.Error("エラーメッセージリソースが取得出来ませんでした。");
                return false;
            }

            BaseProperty.ErrorMessageDic = errorResource;

            logger.Info($"END");
            return true;

        }

        /// <summary>
        /// configrationファイルの解析
        /// </summary>
        /// <returns>成否</returns>
        public bool LoadConfigration()
        {
            logger.Info($"START");

            // configrationファイルの読み込み
            try
            {
                // The ini path is looked up in the application settings by a key constant, and
                // ConfigProperty is read from one named section of that file.
                var configFilePath = ConfigurationManager.AppSettings[Constant.AppKeyConfigrationFilePath];

                var configProperty = IniFileUtil.Read<ConfigProperty>(
                    Constant.IniFileSectionConfigration, configFilePath);

                // If any required item is missing, the method fails without replacing
                // BaseProperty.configProperty, so the configuration loaded earlier stays active.
                if (configProperty.HasAllAttributes() == false)
                {
                    logger.Error("環境設定ファイルに未設定の項目が存在します。");
                    return false;
                }

                BaseProperty.configProperty = configProperty;
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception exception)
            {
                // Unlike LoadKeyFile, read or parse errors here are logged and rethrown, so the
                // caller receives the exception rather than false.
                logger.Error("configrationファイルの読み込みでエラーが発生しました。", exception);
                throw;
            }

            logger.Info($"END");
            return true;
        }

        /// <summary>
        /// 鍵ファイルの解析
        /// </summary>
        /// <param name="keyFilePath">対象ファイルパス</param>
        /// <returns>成否</returns>
        public bool LoadKeyFile(string keyFilePath)
        {
            logger.Info($"START");

            try
            {
                // All working paths are built by plain string concatenation onto the TEMP
                // environment variable, and the Constant path fragments are appended with no
                // separator inserted between them.
                var tempFolderPath = Environment.GetEnvironmentVariable(Constant.EnvPathTemp);

                // SeparateKey writes every part of the key file into this folder, and the later
                // reads of the template and ckdef parts look for them here.
                var outputFolder = tempFolderPath + Constant.KeyFolderPath;

                // 納品文書検査正誤チェック用鍵ファイルを複数ファイルに分割
                if (SeparateKey(keyFilePath, outputFolder) == false)
                {
                    // SeparateKey returns false for an empty merge list or an empty key file, and
                    // that stops the method here. Any exception it rethrows lands in this method's
                    // catch and also becomes false.
                    return false;
                }

                //  納品文書検査正誤チェック用鍵ファイルを解析
                CryptUtil util = new CryptUtil();
                // The encoded template part written by SeparateKey is read back, and an empty part
                // ends the load before anything is decoded.
                var fileContent = FileUtil.ReadFile(tempFolderPath + Constant.KeyFolderPath + Constant.TemplateFilePath);

                if (string.IsNullOrEmpty(fileContent))
                {
                    return false;
                }

                // The decoded template XML is written to the temp folder, replacing any earlier
                // copy. LoadTemplate then reads the encoded part on its own, deletes and recreates
                // this XML file, and parses it.
                FileUtil.DeleteFile(tempFolderPath + Constant.TempFolderPath + Constant.TemplateXmlFilePath);
                FileUtil.CreateFile(tempFolderPath + Constant.TempFolderPath + Constant.TemplateXmlFilePath,
                    util.Decode(fileContent));

                // 納品文書検査正誤チェック用鍵ファイルの読み込み
                if (LoadTemplate() == false)
                {
                    return false;
                }

                System.IO.File.Delete(tempFolderPath + Constant.TempFolderPath + Constant.TemplateXmlFilePath);
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception exception)
            {
                // Every exception is logged with the key file path and turned into a false return,
                // including those rethrown by SeparateKey and LoadTemplate, so callers of
                // LoadKeyFile only ever see true or false.
                logger.Error("鍵ファイル解析でエラーが発生しました。", exception);
                logger.Error($"鍵ファイルパス：{keyFilePath}");
                return false;
            }

            logger.Info($"END");
            return true;
        }

        /// <summary>
        /// 鍵ファイルの分割
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="outputFolder">出力フォルダパス</param>
        /// <returns>成否</returns>
        // ReSharper disable once InconsistentNaming
        public bool SeparateKey(string filePath, string outputFolder)
        {
            try
            {
                // The merge list is read from a path relative to the process's current directory,
                // not to the key file. Each line names one part, and the order of the lines must
                // match the order of the parts stored in the key file.
                var mergeFilePath = System.Environment.CurrentDirectory + Constant.MergeFilePath;
                // Merge読み込み
                var mergeInfo = FileUtil.ReadLineFile(mergeFilePath);
                // A null or an empty list fails before the key file is read.
                if (mergeInfo == null || !mergeInfo.Any())
                {
                    logger.Error($"mergeファイルの中身が空です。パス：{mergeFilePath}");
                    return false;
                }

                // ファイルの中身読み込み
                var fileData = FileUtil.ReadFile(filePath);
                if (string.IsNullOrEmpty(fileData))
                {
                    logger.Error($"鍵ファイルの中身が空です。パス：{filePath}");
                    return false;
                }

                // 分割開始位置
                var startPosition = 0;
                // The key file is a series of records: a decimal size of Constant.ByteNumLength
                // bytes, then that many bytes of content, with offsets counted in Shift_JIS bytes.
                // startPosition moves past both pieces, so each record starts where the previous
                // one ended. If the prefix were 4 bytes and the first part 120 bytes, its size is
                // read at 0, its content at 4 to 123, and the next prefix at 124. A non-numeric
                // prefix makes int.Parse throw. Bytes after the last listed part are ignored.
                foreach (var mergeFileName in mergeInfo)
                {
                    // ファイルサイズ
                    var fileSizeStr =
                        StringUtil.GetSubstringByByte(fileData, startPosition, Constant.ByteNumLength,
                            Encoding.GetEncoding(Constant.CharacterCodeShiftJis));

                    // 開始位置の移動
                    startPosition = startPosition + Constant.ByteNumLength;

                    // ファイルサイズを数値型に変更
                    var fileSize = int.Parse(fileSizeStr);

                    // ファイルの中身
                    var fileCentent = StringUtil.GetSubstringByByte(fileData, startPosition, fileSize,
                        Encoding.GetEncoding(Constant.CharacterCodeShiftJis));

                    // 開始位置の移動
                    startPosition = startPosition + fileSize;

                    // 出力フォルダを指定したフォルダに変更
                    var outPutFilePath = outputFolder + "\\" + mergeFileName;

                    // An existing file with the same part name is deleted first, so the new
                    // content replaces it instead of being added to it.
                    FileUtil.DeleteFile(outPutFilePath);

                    // ファイル作成
                    FileUtil.CreateFile(outPutFilePath, fileCentent);
                }
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception exception)
            {
                logger.Error("ファイル読み込みでエラーが発生しました。", exception);
                logger.Error($"ファイルパス:{filePath}");
                logger.Error($"フォルダパス:*****");
                throw;
            }

            return true;
        }

        /// <summary>
        /// 補足情報ファイルの解析
        /// </summary>
        /// <returns>成否</returns>
        public bool LoadCkdef()
        {
            logger.Info($"START");

            try
            {
                var tempPath = Environment.GetEnvironmentVariable(Constant.EnvPathTemp);

                // Holds each 設定値 item name and value plus the fixed header fields. Dictionary.Add
                // throws on a duplicate key, so a repeated 項目名, or one that matches a header name
                // added later such as 表示文, ends the load through the catch below.
                var ckdefDictionary = new Dictionary<string, string>();

                // 解析元ファイルドメイン名
                string analysisSourceFileDomain =
                    tempPath + Constant.TempFolderPath + Constant.CkdefTextFilePath;

                // The encoded ckdef part comes from the key folder filled by SeparateKey, so
                // LoadKeyFile (or SeparateKey) must have run before this method.
                var ckdefFilePath =
                    tempPath + Constant.KeyFolderPath + Constant.CkdefFilePath;

                var util = new CryptUtil();
                var contents = util.Decode(File.ReadAllText(ckdefFilePath));

                // The decoded text goes into a fixed temp file, replacing any earlier one, and is
                // parsed from disk. On the success path the file is deleted again only after every
                // value has been stored.
                FileUtil.DeleteFile(analysisSourceFileDomain);

                // 案件個別処理制御ファイル 読み込み
                if (FileUtil.CreateFile(analysisSourceFileDomain, contents) == false)
                {
                    // A false from CreateFile returns before any BaseProperty field is changed.
                    return false;
                }

                // Ckdef読み込み
                var settingValitem =
                    System.Xml.Linq.XDocument.Load(analysisSourceFileDomain).Element("configuration")
                        .Element("設定値");

                // Every データ element needs both 項目名 and 個別設定値. XElement.Element returns null for a
                // missing child, so reading .Value then throws and the whole load fails.
                foreach (var dataItem in settingValitem.Elements("データ"))
                {
                    var itemElement = dataItem.Element("項目名").Value;
                    var valueElement = dataItem.Element("個別設定値").Value;

                    ckdefDictionary.Add(itemElement, valueElement);
                }

                // 変更情報 表示文読み込み
                var displayItem =
                    System.Xml.Linq.XDocument.Load(analysisSourceFileDomain).Element("configuration").Element("変更情報");

                // 表示文要素あったら　
                if (displayItem.Element("表示文") == null)
                {
                    // 表示文 is the one optional element in 変更情報; when it is absent, an empty string
                    // is stored under its name.
                    ckdefDictionary.Add("表示文", "");
                }
                else
                {
                    // The key is the element's own name, 表示文, so the lookup further down finds it
                    // whichever branch ran.
                    ckdefDictionary.Add(displayItem.Element("表示文").Name.ToString(),
                        displayItem.Element("表示文").Value);
                }

                // 関連記録 読み込み
                var relatedRecord =
                    System.Xml.Linq.XDocument.Load(analysisSourceFileDomain).Element("configuration")
                        .Element("関連記録");

                // 設定日時要素
                ckdefDictionary.Add(relatedRecord.Element("設定日時").Name.ToString(),
                    relatedRecord.Element("設定日時").Value);

                // 設定者所属要素
                ckdefDictionary.Add(relatedRecord.Element("設定者所属").Name.ToString(),
                    relatedRecord.Element("設定者所属").Value);

                // 設定者名称要素
                ckdefDictionary.Add(relatedRecord.Element("設定者名称").Name.ToString(),
                    relatedRecord.Element("設定者名称").Value);

                // 設定理由要素
                ckdefDictionary.Add(relatedRecord.Element("設定理由").Name.ToString(),
                    relatedRecord.Element("設定理由").Value);

                // その他 読み込み
                var otherItem = System.Xml.Linq.XDocument.Load(analysisSourceFileDomain).Element("configuration")
                    .Element("その他");

                // ckdef_ver要素
                ckdefDictionary.Add(otherItem.Element("ckdef_ver").Name.ToString(),
                    otherItem.Element("ckdef_ver").Value);

                // ckdef_default要素
                ckdefDictionary.Add(otherItem.Element("ckdef_default").Name.ToString(),
                    otherItem.Element("ckdef_default").Value);


                // Unlike 表示文, the four 関連記録 children and the two その他 children above are required,
                // and a missing one makes .Value throw. Their element names become the dictionary
                // keys read back below.
                var savedCkdefProperty = new CkdefProperty();

                // Each 個別エラー element becomes one KobetsuErrorProperty, added in document order.
                // 種別, キーワード and 出力 are all required, and a missing 個別エラー制御 section throws as well.
                var kobetsuErrorSeigyo =
                    System.Xml.Linq.XDocument.Load(analysisSourceFileDomain).Element("configuration").Element("個別エラー制御");

                var kobetsuErrorSeigyoItemList = kobetsuErrorSeigyo.Elements("個別エラー");

                foreach (var kobetsuErrorSeigyoItem in kobetsuErrorSeigyoItemList)
                {
                    var savedItemProperty = new KobetsuErrorProperty
                    {
                        Type = kobetsuErrorSeigyoItem.Element("種別").Value,
                        Keyword = kobetsuErrorSeigyoItem.Element("キーワード").Value,
                        Output = kobetsuErrorSeigyoItem.Element("出力").Value
                    };

                    savedCkdefProperty.KobetsuErrorPropertyList.Add(savedItemProperty);
                }

                // プロパティに保存
                savedCkdefProperty.Hyojibun = ckdefDictionary.TryGetValueEx("表示文", "");
                // Header fields are read back by the names they were stored under. FolderDate_Chk,
                // FileDate_Chk and TourokuXML_Ver can only come from 設定値 items, and each lookup
                // passes an empty string as the fallback.
                savedCkdefProperty.SeteiDate = ckdefDictionary.TryGetValueEx("設定日時", "");
                savedCkdefProperty.SeteishaShozoku = ckdefDictionary.TryGetValueEx("設定者所属", "");
                savedCkdefProperty.SeteishaMeisho = ckdefDictionary.TryGetValueEx("設定者名称", "");
                savedCkdefProperty.SeteiRiyu = ckdefDictionary.TryGetValueEx("設定理由", "");
                savedCkdefProperty.CkdefVer = ckdefDictionary.TryGetValueEx("ckdef_ver", "");
                savedCkdefProperty.CkdefDefault = ckdefDictionary.TryGetValueEx("ckdef_default", "");
                savedCkdefProperty.FolderDateChk = ckdefDictionary.TryGetValueEx("FolderDate_Chk", "");
                savedCkdefProperty.FileDateChk = ckdefDictionary.TryGetValueEx("FileDate_Chk", "");
                savedCkdefProperty.TourokuXmlVer = ckdefDictionary.TryGetValueEx("TourokuXML_Ver", "");

                // The new CkdefProperty replaces the static one only after all parsing has
                // succeeded. An exception before this point leaves the previous value in place.
                BaseProperty.ckDefProperty = savedCkdefProperty;

                File.Delete(analysisSourceFileDomain);
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception exception)
            {
                // Parse, decode and duplicate-key errors are logged and rethrown, so the caller
                // sees the exception.
                logger.Error("案件個別制御ファイルの読み込みでエラーが発生しました。", exception);
                throw;
            }

            logger.Info($"END");

            return true;
        }

        /// <summary>
        /// 業務情報ファイルの解析
        /// </summary>
        /// <returns>成否</returns>
        public bool LoadTemplate()
        {
            logger.Info($"START");

            try
            {
                var tempPath = Environment.GetEnvironmentVariable(Constant.EnvPathTemp);

                // 解析元ファイルドメイン名
                var analysisSourceFileDomain =
                    tempPath + Constant.TempFolderPath + Constant.TemplateXmlFilePath;

                // The template part is read from the key folder independently of LoadKeyFile's
                // decoded copy, so this method works on its own once SeparateKey has filled that
                // folder.
                var ckdefFilePath =
                    tempPath + Constant.KeyFolderPath + Constant.TemplateFilePath;

                var util = new CryptUtil();
                var contents = util.Decode(File.ReadAllText(ckdefFilePath));

                // Any earlier XML at the temp path is removed so the parse below always uses the
                // freshly decoded text.
                FileUtil.DeleteFile(analysisSourceFileDomain);

                // 業務情報ファイル 作成
                if (FileUtil.CreateFile(analysisSourceFileDomain, contents) == false)
                {
                    return false;
                }

                //  業務情報ファイルを読み込む
                var document = System.Xml.Linq.XDocument.Load(analysisSourceFileDomain);
                // Contract and business data sit under statement/納品書/土木工事, while check and
                // passcode sit directly under 納品書. Every path read below is required, and a
                // missing element makes .Value throw NullReferenceException.
                var gyomuJohoElement = document.Element("statement").Element("納品書").Element("土木工事");
                var nouhinshoJohoElement = document.Element("statement").Element("納品書");

                // プロパティに値をセットする
                var setTempProperty = new TemplateProperty
                {
                    Start = gyomuJohoElement.Element("有効期間").Element("開始").Value,

                    End = gyomuJohoElement.Element("有効期間").Element("終了").Value,

                    KeiyakuNo = gyomuJohoElement.Element("契約番号").Value,

                    KeiyakuDate = gyomuJohoElement.Element("契約日").Value,

                    HachushaName = gyomuJohoElement.Element("発注者").Element("発注者名称").Value,

                    HachushaCode = gyomuJohoElement.Element("発注者").Element("発注者コード").Value,

                    JuchushaName = gyomuJohoElement.Element("受注者").Element("受注者名称").Value,

                    JuchushaCode = gyomuJohoElement.Element("受注者").Element("受注者コード").Value,

                    GyomuShubetsu = gyomuJohoElement.Element("業務情報").Element("業務種別").Value,

                    GyomuKenmei = gyomuJohoElement.Element("業務情報").Element("業務件名").Value,

                    Tecris = gyomuJohoElement.Element("業務情報").Element("TECRIS").Value,

                    Chakushu = gyomuJohoElement.Element("業務情報").Element("履行期間").Element("着手").Value,

                    Kanryo = gyomuJohoElement.Element("業務情報").Element("履行期間").Element("完了").Value,

                    SeikahinType = gyomuJohoElement.Element("納品情報").Element("成果品タイプ").Value.IndexOf("タイプA") >= 0
                        ? "0"
                        : "1",

                    SeikahinTypeName = gyomuJohoElement.Element("納品情報").Element("成果品タイプ").Value
                };

                // In the initializer above, SeikahinType is "0" when the 成果品タイプ text contains タイプA
                // anywhere, so "タイプAB" also gives "0"; any other text gives "1". SeikahinTypeName
                // keeps the raw text.
                var nouhinJohoElement = gyomuJohoElement.Element("納品情報");

                // 納品情報の中にある【報告サイズリスト】をループします
                foreach (var hokokushoSizeItem in nouhinJohoElement.Elements("報告書サイズ"))
                {
                    // エラー属性が【警告】の場合
                    if (string.Equals(hokokushoSizeItem.Attribute("エラー属性").Value, "警告"))
                    {
                        // Only the エラー属性 values 警告 and 異常 are kept, and other values are skipped.
                        // If a value repeats, the last element wins. A 報告書サイズ element without
                        // エラー属性 throws.
                        setTempProperty.HokokushoSizeErrWarrning = hokokushoSizeItem.Value;
                    }

                    // エラー属性が【異常】の場合
                    else if (string.Equals(hokokushoSizeItem.Attribute("エラー属性").Value, "異常"))
                    {
                        setTempProperty.HokokushoSizeErrError = hokokushoSizeItem.Value;
                    }
                }

                // 媒体の要素リストを取得し、設定します。
                var baitaiItem = nouhinJohoElement.Element("媒体");

                // 媒体 is read as a single element, and all six of its children are required.
                setTempProperty.Shubetsu = baitaiItem.Element("種別").Value;
                
                setTempProperty.Kikaku = baitaiItem.Element("規格").Value;
                
                setTempProperty.Tani = baitaiItem.Element("単位").Value;
                
                setTempProperty.Suryo = baitaiItem.Element("数量").Value;
                
                setTempProperty.Sakusei = baitaiItem.Element("作成").Value;
                
                setTempProperty.Biko = baitaiItem.Element("備考").Value;

                // 納品情報の中にある【納品物リスト】をループします
                foreach (var nouhinbuttsuItem in nouhinJohoElement.Elements("納品物"))
                {
                    // パス属性が【REPORT】の場合
                    if (string.Equals(nouhinbuttsuItem.Attribute("path").Value, "REPORT"))
                    {
                        // Each known path attribute fills one slot. Unknown path values are
                        // ignored, repeated ones overwrite earlier ones, and a 納品物 without a path
                        // attribute throws.
                        setTempProperty.NohinReport = nouhinbuttsuItem.Value;
                    }
                    // パス属性が【DRAWING】の場合
                    else if (string.Equals(nouhinbuttsuItem.Attribute("path").Value, "DRAWING"))
                    {
                        setTempProperty.NohinDrawing = nouhinbuttsuItem.Value;
                    }
                    // パス属性が【BORING】の場合
                    else if (string.Equals(nouhinbuttsuItem.Attribute("path").Value, "BORING"))
                    {
                        setTempProperty.NohinBoring = nouhinbuttsuItem.Value;
                    }
                    // パス属性が【SURVEY】の場合
                    else if (string.Equals(nouhinbuttsuItem.Attribute("path").Value, "SURVEY"))
                    {
                        setTempProperty.NohinSurvey = nouhinbuttsuItem.Value;
                    }
                    // パス属性が【JHJHREF】の場合
                    else if (string.Equals(nouhinbuttsuItem.Attribute("path").Value, "JHJHREF"))
                    {
                        setTempProperty.NohinJhjhRef = nouhinbuttsuItem.Value;
                    }
                }

                // PG情報
                var pgInfo = nouhinshoJohoElement.Element("check").Element("chkpg");

                // CheckGyomuType later compares this name with the configuration, and
                // CheckProgramVer compares the _rev version read next.
                setTempProperty.ChkPGName = pgInfo.Element("name").Value;

                setTempProperty.Version = pgInfo.Element("_rev").Value;

                var checkResult = nouhinshoJohoElement.Element("check").Element("result");

                // 検査結果
                setTempProperty.Date = checkResult.Element("date").Value;

                setTempProperty.Time = checkResult.Element("time").Value;

                setTempProperty.Judge = checkResult.Element("judge").Value;

                // Element returns the first matching child, so if several alert elements exist,
                // only the first one's fields are stored.
                var checkResultAlert = checkResult.Element("alert");

                // 検査結果の警告情報
                setTempProperty.MediaNo = checkResultAlert.Element("media_no").Value;

                setTempProperty.Path = checkResultAlert.Element("path").Value;

                setTempProperty.Classification = checkResultAlert.Element("classification").Value;

                setTempProperty.Message = checkResultAlert.Element("message").Value;


                // PassCode
                setTempProperty.Passcode = nouhinshoJohoElement.Element("passcode").Value;

                // The template is stored before yoryoKijun is chosen, and the choice below reads
                // KeiyakuDate back through the stored property.
                BaseProperty.templateProperty = setTempProperty;

                // The contract date text is compared with two threshold strings in turn. A
                // KeiyakuDate that sorts before StandardDate picks DenshiyouryouStandard1.
                // Otherwise one that sorts before StandardDate2 picks Standard2. Anything else,
                // including a date equal to StandardDate2, picks Standard3.
                if (Constant.StandardDate.CompareTo(BaseProperty.templateProperty.KeiyakuDate) > 0)
                {
                    BaseProperty.yoryoKijun = Constant.DenshiyouryouStandard1;
                }
                else if (Constant.StandardDate2.CompareTo(BaseProperty.templateProperty.KeiyakuDate) > 0)
                {
                    BaseProperty.yoryoKijun = Constant.DenshiyouryouStandard2;
                }
                else
                {
                    BaseProperty.yoryoKijun = Constant.DenshiyouryouStandard3;
                }

                // The decoded XML is removed only on the success path; after an exception it stays
                // in the temp folder.
                File.Delete(analysisSourceFileDomain);
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception exception)
            {
                // Errors are logged and rethrown here; inside LoadKeyFile, that method's catch
                // then turns them into false.
                logger.Error("業務情報ファイルの読み込みでエラーが発生しました。", exception);
                throw;
            }

            logger.Info($"END");
            return true;
        }

        /// <summary>
        /// 鍵ファイルの有効期限チェック
        /// </summary>
        /// <param name="filePath">対象ファイルパス</param>
        // ReSharper disable once InconsistentNaming
        public bool CheckKeyFileExpiration(string filePath)
        {
            logger.Info($"START");

            // The file's last write time and today are both moved to the first day of their month,
            // 18 months are taken off today's month, and the two results are compared as short
            // date strings. With the current month M, a file last written in M-19 sorts earlier
            // and returns false, while one written in M-18 or later passes.
            try
            {
                // 本体更新日時
                var lastWriteTime = System.IO.File.GetLastWriteTime(filePath);

                // 本体更新月
                var filLastDate = lastWriteTime.AddDays(-lastWriteTime.Day + 1).ToShortDateString();

                // 現在の18ヶ月前の月
                var previousDate = DateTime.Now.AddDays(-DateTime.Now.Day + 1).AddMonths(-18).ToShortDateString();

                // 本体更新月が現在の18ヶ月前の月より古い場合、Falseを戻す
                if (previousDate.CompareTo(filLastDate) > 0)
                {
                    logger.Info($"END");
                    // False means the key file is older than the allowed window; this is not an
                    // error, so nothing is logged at error level.
                    return false;
                }
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception exception)
            {
                logger.Error("鍵ファイルの有効期限チェックでエラーが発生しました。", exception);
                logger.Error($"鍵ファイルパス:{filePath}");
                throw;
            }

            logger.Info($"END");
            return true;
        }

        /// <summary>
        /// 鍵ファイルの中に必要なファイルチェック
        /// </summary>
        public bool CheckKeyFileExist()
        {
            logger.Info($"START");

            try
            {
                var tempPath = Environment.GetEnvironmentVariable(Constant.EnvPathTemp);

                // Four parts are checked in the key folder filled by SeparateKey, and the method
                // returns false at the first missing one. TourokuXmlFileName is joined with an
                // explicit backslash, while the other three constants are appended directly.
                var keyFilePath = tempPath + Constant.KeyFolderPath;

                if (!System.IO.File.Exists(keyFilePath + Constant.CkdefFilePath))
                {
                    logger.Info($"END");
                    return false;
                }

                if (!System.IO.File.Exists(keyFilePath + "\\" + Constant.TourokuXmlFileName))
                {
                    logger.Info($"END");
                    return false;
                }

                if (!System.IO.File.Exists(keyFilePath + Constant.TemplateFilePath))
                {
                    logger.Info($"END");
                    return false;
                }

                if (!System.IO.File.Exists(keyFilePath + Constant.CcdefFilePath))
                {
                    logger.Info($"END");
                    return false;
                }
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception exception)
            {
                logger.Error("鍵ファイル内のファイルチェックでエラーが発生しました。", exception);
                throw;
            }

            logger.Info($"END");
            return true;
        }

        /// <summary>
        /// 業務情報チェック
        /// </summary>
        public bool CheckItemNotNull()
        {
            logger.Info($"START");

            try
            {
                // Both the template and the ckdef properties must report all attributes. If either
                // static property is null, the call throws, and the exception is logged and
                // rethrown.
                if (BaseProperty.templateProperty.HasAllAttributes() && BaseProperty.ckDefProperty.HasAllAttributes())
                {
                    logger.Info($"END");
                    return true;
                }

                logger.Info($"END");
                return false;
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception exception)
            {
                logger.Error("鍵ファイル内のファイの項目必須チェックでエラーが発生しました。", exception);
                throw;
            }
        }


        /// <summary>
        /// 業務種別のチェック
        /// </summary>
        public bool CheckGyomuType()
        {
            logger.Info($"START");

            try
            {
                // String.Equals here is ordinal and case-sensitive, so the chkpg name from the key
                // file must match the configured ChkpgName exactly; two nulls count as equal.
                if (!String.Equals(BaseProperty.templateProperty.ChkPGName, BaseProperty.configProperty.ChkpgName))
                {
                    logger.Info($"END");
                    return false;
                }
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception exception)
            {
                logger.Error("鍵ファイルの業務種別チェックでエラーが発生しました。", exception);
                throw;
            }

            logger.Info($"END");
            return true;
        }

        /// <summary>
        /// プログラムバーションのチェック
        /// </summary>
        public bool CheckProgramVer()
        {
            logger.Info($"START");

            try
            {
                // Only the major number, the text before the first dot, is compared. A template
                // _rev of "2.3" against a configured ChkpgRev of "2.9" passes, and "3.0" against
                // "2.9" fails. A version without dots is used whole. A non-numeric major part or a
                // null version throws, and the exception is logged and rethrown.
                var tmpVer = BaseProperty.templateProperty.Version.Split('.');

                var configVer = BaseProperty.configProperty.ChkpgRev.Split('.');

                if (int.Parse(tmpVer[0]) != int.Parse(configVer[0]))
                {
                    logger.Info($"END");
                    return false;
                }
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception exception)
            {
                logger.Error("鍵ファイルのプログラムバージョンチェックでエラーが発生しました。", exception);
                throw;
            }


            logger.Info($"END");
            return true;
        }
    }
}
