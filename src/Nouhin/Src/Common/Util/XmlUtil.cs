/*
 * Loads and DTD-validates XML files and looks up elements with LINQ to XML, passing results back
 * through static fields as well as return values. IsDtd and the two Doc loaders clear and then
 * fill the shared strECD5_8, strMsg and arystrParam fields, which callers read right after a false
 * return. The loaders also leave the parsed document in vntDoc. Validating reads go through a
 * resolver that may only read from the folders of the files being checked. The lookup methods take
 * slash-separated tag paths, and SelectNodes adds zero-based [n] indexes on top of
 * GetElementsByTagName and SelectNodesXElement. All callers share one copy of this static state,
 * so each result must be read before the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Security;
using System.Security.Permissions;
using Nouhin.Src.Common.Definitions;

namespace Nouhin.Src.Common.Util
{
    /// <summary>
    /// XML操作クラス
    /// </summary>
    public static class XmlUtil
    {
        /// <summary>
        /// ロガー
        /// </summary>
        internal static log4net.ILog logger = log4net.LogManager.GetLogger(Constant.DebugLog);

        /// <summary>
        /// 静的XDocument変数
        /// </summary>
        public static XDocument vntDoc = null;

        /// <summary>
        /// エラーコード
        /// </summary>
        public static string strECD5_8 = "";

        /// <summary>
        /// メッセージ
        /// </summary>
        public static string strMsg = "";

        /// <summary>
        /// 文言置き換え用リスト
        /// </summary>
        public static List<string> arystrParam = new List<string>();

        /// <summary>
        /// DTDチェック
        /// </summary>
        /// <param name="path">フォルダパス</param>
        /// <param name="xmlFile">XMLファイル名</param>
        /// <param name="dtdFile">DTDファイル名</param>
        /// <returns>正否</returns>
        public static bool IsDtd(string path, string xmlFile, string dtdFile)
        {
            logger.Info("START");

            try
            {
                // 引数チェック
                if (xmlFile == null || dtdFile == null)
                {
                    // A null file name returns false before the shared fields are reset, so the
                    // code, message and parameters from the previous call are still in place.
                    logger.Info("END");
                    return false;
                }

                // Clearing here makes every later false return describe only this call. The folder
                // path and file names are joined with no separator, so either the path must end
                // with one or the names must start with one.
                strECD5_8 = "";
                strMsg = "";
                arystrParam.Clear();

                // XMLファイル名称=フォルダパス+XMLファイル名
                string xmlFilename = path + xmlFile;

                // DTDファイル名称=フォルダパス+DTDファイル名
                string dtdFilename = path + dtdFile;

                // データ定義ファイルの存在チェック
                if (!System.IO.File.Exists(xmlFilename))
                {
                    // A missing XML file sets a code and one parameter but leaves strMsg empty,
                    // which tells the caller to build the text itself, as MediaCheck does.
                    // Backslashes are removed from the parameter, so \x.xml becomes x.xml.
                    strECD5_8 = "3069";
                    arystrParam.Add(xmlFile.Replace(@"\", ""));
                    strMsg = "";

                    logger.Info("END");
                    return false;
                }

                // DTDの存在チェック
                if (!System.IO.File.Exists(dtdFilename))
                {
                    // A missing DTD is reported the same way under its own code. It is only
                    // checked once the XML file has been found, so at most one parameter is ever
                    // added.
                    strECD5_8 = "3070";
                    arystrParam.Add(dtdFile.Replace(@"\", ""));
                    strMsg = "";
                    
                    logger.Info("END");
                    return false;
                }

                /*
                 -- XMLにDTDが存在するとき許可する
                 -- DTDで検証する
                 */
                XmlReaderSettings settings = new XmlReaderSettings();
                // Parse together with ValidationType.DTD makes the reader check the document
                // against its DOCTYPE while reading. No validation event handler is attached, so
                // the first validity error is thrown as XmlSchemaValidationException instead of
                // being collected.
                settings.DtdProcessing = DtdProcessing.Parse;
                settings.ValidationType = ValidationType.DTD;
                // Resolution may only read from the XML file's folder and the DTD's folder, so the
                // DTD and any external entities it pulls in must be in one of those.
                settings.XmlResolver = CreateFolderResolver(xmlFilename, dtdFilename);
                using (XmlReader reader = XmlReader.Create(xmlFilename, settings))
                {
                    // The document has no resolver of its own; all resolution happens in the
                    // validating reader. The loaded document is a local that is dropped
                    // afterwards, because only success or failure is returned.
                    XmlDocument doc = new XmlDocument { XmlResolver = null };

                    // 読込み
                    try
                    {
                        doc.Load(reader);
                    }
                    catch (XmlException e)
                    {
                        strECD5_8 = "";
                        strMsg = e.LineNumber + "行目 " + e.Message;
                        logger.Info("XMLファイルのDTDチェックでエラーが発生しました。", e);

                        return false;
                    }
                    catch (XmlSchemaValidationException e)
                    {
                        strECD5_8 = "";
                        strMsg = e.LineNumber + "行目 " + e.Message;
                        logger.Info("XMLファイルのDTDチェックでエラーが発生しました。", e);

                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any other exception, such as an I/O failure, returns false with the raw
                // exception message and no code.
                strECD5_8 = "";
                strMsg = e.Message;

                logger.Error("XMLファイルのDTDチェックメソッドでエラーが発生しました。", e);
                logger.Error("XMLのあるパス名" + path);
                logger.Error("XMLファイル名" + xmlFile);
                logger.Error("DTDファイル名" + dtdFile);

                return false;
            }

            logger.Info("END");
            return true;
        }

        /// <summary>
        /// XML読込み
        /// </summary>
        /// <param name="fileName">XMLファイル名</param>
        /// <returns>正否</returns>
        public static bool DocLoad(string fileName)
        {
            logger.Info("START");

            try
            {
                // 初期化
                vntDoc = null;
                // vntDoc is cleared first, so after any false return it is null rather than an
                // earlier document.
                strMsg = "";

                /*
                 -- XMLファイルの読込み（DTD付）
                 -- XMLにDTDが存在するとき許可する
                 -- 非同期OFF
                 */
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Parse;
                settings.ValidationType = ValidationType.DTD;
                // Only the file's own folder may be read during resolution, so its DTD has to be
                // in the same folder.
                settings.XmlResolver = CreateFolderResolver(fileName);
                settings.Async = false;
                // XmlReader.Create opens the file, so a missing file raises FileNotFoundException
                // here, which goes to its own handler below.
                using (XmlReader reader = XmlReader.Create(fileName, settings))
                {
                    // This validating pass builds a local XmlDocument that is not kept. vntDoc is
                    // filled afterwards by a second, separate XDocument.Load of the same file,
                    // which runs only if this pass succeeded.
                    XmlDocument doc = new XmlDocument { XmlResolver = null };

                    // 読込み
                    try
                    {
                        // Only XmlException is caught here. A DTD validity error arrives as
                        // XmlSchemaValidationException, goes to the outer Exception handler and
                        // returns false with strMsg still empty.
                        doc.Load(reader);
                    }
                    catch (XmlException e)
                    {
                        logger.Error("XMLの読込みでエラーが発生しました。", e);

                        strMsg = e.Message;
                        return false;
                    }
                }

                // XDocumentインスタンス化
                vntDoc = XDocument.Load(fileName);

                logger.Info("END");
                return true;
            }
            catch (System.IO.FileNotFoundException)
            {
                // A missing file returns false with no logging and with strMsg empty; every other
                // failure is logged with the full path.
                return false;
            }
            catch (Exception e)
            {
                logger.Error("XMLドキュメントロードでエラーが発生しました。", e);
                logger.Error("XMLのフルパス名：" + fileName);
                return false;
            }
        }

        /// <summary>
        /// XML読込み（DTDチェック無し）
        /// </summary>
        /// <param name="fileName">処理対象ファイル名</param>
        /// <returns>確認結果</returns>
        public static bool DocLoadNoDtdCheck(string fileName)
        {
            logger.Info("START");

            try
            {
                // 初期化
                vntDoc = null;
                strMsg = "";

                /*
                 -- XMLファイルの読込み
                 -- XMLのDTDは無視する
                 -- 非同期OFF
                 */
                XmlReaderSettings settings = new XmlReaderSettings();
                // Ignore makes the reader skip the DOCTYPE declaration, so the DTD file is not
                // needed for this load.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.ValidationType = ValidationType.DTD;
                settings.XmlResolver = new XmlUrlResolver();
                settings.Async = false;
                using (XmlReader reader = XmlReader.Create(fileName, settings))
                {
                    // As in DocLoad, the reader pass only decides success or failure; vntDoc comes
                    // from a second XDocument.Load of the same file.
                    XmlDocument doc = new XmlDocument { XmlResolver = null };

                    // 読込み
                    try
                    {
                        doc.Load(reader);
                    }
                    catch (XmlException e)
                    {
                        logger.Error("XMLの読込みでエラーが発生しました。", e);

                        strMsg = e.Message;
                        return false;
                    }
                }

                // XDocumentインスタンス化
                vntDoc = XDocument.Load(fileName);

                logger.Info("END");
                return true;
            }
            catch (System.IO.FileNotFoundException)
            {
                // The same split as DocLoad applies: a missing file returns false silently, and
                // any other error is logged with the path.
                return false;
            }
            catch (Exception e)
            {
                logger.Error("XMLドキュメントロードでエラーが発生しました。", e);
                logger.Error("XMLのフルパス名：" + fileName);
                return false;
            }
        }

        /// <summary>
        /// タグ値取得
        /// </summary>
        /// <param name="xml">XMLドキュメント</param>
        /// <param name="tagName">タグ名</param>
        /// <returns>タグ値配列</returns>
        public static string[] GetElement(XDocument xml, string tagName)
        {
            logger.Info("START");

            List<string> retList;
            try
            {
                retList = new List<string>();

                // 引数がnullなら
                if (xml == null || string.IsNullOrEmpty(tagName))
                {
                    // A null document or an empty tag name gives an empty array, not the single
                    // blank entry returned when a real search finds nothing.
                    logger.Info("END");
                    return retList.ToArray();
                }

                // タグ名がスラッシュ区切りか
                string[] tags = tagName.Split('/');

                IEnumerable<string> elements = null;
                // A single name searches the whole tree below the root. Two to four names walk
                // direct children down from the root and search only for the last name at any
                // depth. For example, "a/b/c" takes the root's a children, then their b children,
                // then every c anywhere below those.
                if (tags.Length == 1)
                {
                    elements = xml.Root.Descendants(tags[0]).Select(x => x.Value);
                }
                else if (tags.Length == 2)
                {
                    elements = xml.Root.Elements(tags[0]).Descendants(tags[1]).Select(x => x.Value);
                }
                else if (tags.Length == 3)
                {
                    elements = xml.Root.Elements(tags[0]).Elements(tags[1]).Descendants(tags[2]).Select(x => x.Value);
                }
                else if (tags.Length == 4)
                {
                    elements = xml.Root.Elements(tags[0]).Elements(tags[1]).Elements(tags[2]).Descendants(tags[3])
                        .Select(x => x.Value);
                }
                else
                {
                    // タグ名がブランチ名
                    int intLastBranch = tagName.LastIndexOf("/");
                    // Five or more segments fall back to the last name alone, searched across the
                    // whole tree, so "a/b/c/d/e" behaves like "e".
                    if (intLastBranch >= 0)
                    {
                        tagName = tagName.Substring(tagName.LastIndexOf("/") + 1);
                    }

                    
                    elements = xml.Root.Descendants(tagName).Select(x => x.Value);
                }

                // タグ値をリストに格納

                if (elements.Any())
                {
                    foreach (string element in elements)
                    {
                        retList.Add(element);
                    }
                }

                // When nothing matches, one empty string is returned, so callers can read index 0
                // without checking the length. Each value is the joined text of the element and
                // all its descendants.
                if (retList.Count == 0)
                {
                    retList.Add("");
                }

                logger.Info("END");
            }
            catch (Exception e)
            {
                logger.Error("タグ値取得でエラーが発生しました。", e);
                logger.Error("XMLドキュメント：" + xml);
                logger.Error("要素を取得するタグ名：" + tagName);

                // Failures, including a document with no root element, are logged with the
                // document and the tag name and then rethrown.
                throw;
            }

            return retList.ToArray();

        }


        /// <summary>
        /// タグ要素取得
        /// </summary>
        /// <param name="xml">XMLドキュメント</param>
        /// <param name="tagName">タグ名</param>
        /// <returns>タグ要素リスト</returns>
        public static List<XElement> GetElementsByTagName(XDocument xml, string tagName)
        {
            logger.Info("START");

            try
            {
                List<XElement> retList = new List<XElement>();

                // 引数チェック
                if (xml == null || string.IsNullOrEmpty(tagName))
                {
                    logger.Info("END");
                    return retList;
                }

                // タグ名がスラッシュ(/)区切りの場合の扱い
                int intLastBranch = tagName.LastIndexOf("/");
                // Only the text after the last slash is used, so "a/b" returns every b below the
                // root at any depth, wherever a is. The root element itself is never returned,
                // because Descendants does not include it.
                if (intLastBranch >= 0)
                {
                    tagName = tagName.Substring(tagName.LastIndexOf("/") + 1);
                }

                // タグ(要素)の取得
                IEnumerable<XElement> elements = xml.Root.Descendants(tagName);

                // タグ要素(XElement)をリストに格納
                foreach (XElement element in elements)
                {
                    retList.Add(element);
                }

                logger.Info("END");
                return retList;

            }
            catch (Exception e)
            {
                logger.Error("タグ要素取得でエラーが発生しました。", e);
                logger.Error("XMLドキュメント：" + xml);
                logger.Error("要素を取得するタグ名：" + tagName);

                throw;
            }
        }

        /// <summary>
        /// タグ要素(子要素)選択
        /// </summary>
        /// <param name="xmlElements">親要素コレクション</param>
        /// <param name="tagName">タグ名</param>
        /// <returns>タグ要素リスト</returns>
        public static List<XElement> SelectNodesXElement(XContainer xmlElements, string tagName)
        {
            logger.Info("START");

            try
            {
                List<XElement> retList = new List<XElement>();

                // 引数チェック
                if (xmlElements == null || string.IsNullOrEmpty(tagName))
                {
                    logger.Info("END");
                    return retList;
                }

                // タグ名がスラッシュ(/)区切りの場合の扱い
                int intLastBranch = tagName.LastIndexOf("/");
                // This uses the same last-segment rule as GetElementsByTagName, but the search
                // starts at the given container, which lets SelectNodes narrow to one chosen
                // element's subtree. If the container is an XDocument, the root itself can match.
                if (intLastBranch >= 0)
                {
                    tagName = tagName.Substring(tagName.LastIndexOf("/") + 1);
                }

                // タグ(要素)の取得
                IEnumerable<XElement> elements = xmlElements.Descendants(tagName);

                // タグ要素(XElement)のリストに格納
                foreach (XElement element in elements)
                {
                    retList.Add(element);
                }

                logger.Info("END");
                return retList;
            }
            catch (Exception e)
            {
                logger.Error("タグ要素取得（子要素）でエラーが発生しました。", e);
                logger.Error("XML要素：" + xmlElements);
                logger.Error("要素を取得するタグ名：" + tagName);

                throw;
            }
        }

        /// <summary>
        /// タグ値選択（子要素）
        /// </summary>
        /// <param name="xmlElements">親要素コレクション</param>
        /// <param name="tagName">タグ名</param>
        /// <returns>タグ値リスト</returns>
        public static string[] SelectNodesValue(XContainer xmlElements, string tagName)
        {
            logger.Info("START");

            try
            {
                List<string> retList = new List<string>();

                // 引数チェック
                if (xmlElements == null || string.IsNullOrEmpty(tagName))
                {
                    logger.Info("END");
                    return retList.ToArray();
                }

                // タグ名がスラッシュ(/)区切りの場合の扱い
                int intLastBranch = tagName.LastIndexOf("/");
                if (intLastBranch >= 0)
                {
                    // Each matching element's Value is returned in document order. Unlike
                    // GetElement, finding nothing gives an empty array with no blank entry.
                    tagName = tagName.Substring(tagName.LastIndexOf("/") + 1);
                }

                // タグ(要素)の取得
                IEnumerable<XElement> elements = xmlElements.Descendants(tagName);

                // タグ要素(XElement)のリストに格納
                foreach (XElement element in elements)
                {
                    if (element != null)
                    {
                        retList.Add(element.Value);
                    }
                }

                logger.Info("END");
                return retList.ToArray();
            }
            catch (Exception e)
            {
                logger.Error("タグ値取得（子要素）でエラーが発生しました。", e);
                logger.Error("XML要素：" + xmlElements);
                logger.Error("要素を取得するタグ名：" + tagName);

                throw;
            }
        }

        /// <summary>
        /// 空以外の子ノード値が存在するか
        /// </summary>
        /// <param name="xml">XMLドキュメント</param>
        /// <param name="parentNodeTagName">親ノードのタグ名</param>
        /// <param name="childNodeTagName">子ノードのタグ名</param>
        /// <returns>値が存在するか</returns>
        public static bool CheckAtLeastOneNoneEmptyTextNode(XDocument xml, string parentNodeTagName, string childNodeTagName)
        {

            logger.Info("START");

            try
            {

                if (xml == null)
                {
                    // A null document is treated as having no value.
                    logger.Info("END");
                    return false;
                }

                // 値格納用リスト
                List<string> retList = new List<string>();

                // 親ノード
                IEnumerable<XElement> parentNode = xml.Root.Descendants(parentNodeTagName);

                // 親ノードのXElementが存在しない場合空値でTRUE扱い
                if (!parentNode.Any())
                {
                    // If the parent tag does not appear at all, the check returns true, the
                    // opposite of the null-document result.
                    logger.Info("END");
                    return true;
                }

                // 子要素（孫・ひ孫等含む）
                IEnumerable<XElement> elements = parentNode.Descendants(childNodeTagName);

                // 値リストに格納
                foreach (XElement element in elements)
                {
                    if (element != null)
                    {
                        retList.Add(element.Value);
                    }
                }

                // 空以外の値があるかチェック
                bool ret = false;
                // Children are searched at any depth under every matching parent, and Value
                // includes nested text, so in <p><c><x>1</x></c></p> the c counts as non-empty.
                // The loop stops at the first non-empty value. Whitespace-only text also counts as
                // non-empty, because only IsNullOrEmpty is tested.
                foreach (string retval in retList)
                {
                    if (!string.IsNullOrEmpty(retval))
                    {
                        ret = true;
                        break;
                    }
                }

                logger.Info("END");
                return ret;
            }
            catch (Exception e)
            {
                logger.Error("空以外の子ノード存在チェックでエラーが発生しました。", e);
                logger.Error("ドキュメント：" + xml);
                logger.Error("親ノードタグ名：" + parentNodeTagName);
                logger.Error("子ノードタグ名：" + childNodeTagName);

                throw;
            }
        }

        /// <summary>
        /// 子ノード選択入力チェック
        /// </summary>
        /// <param name="parentNode">親ノード</param>
        /// <param name="group1TagName">第1グループのタグ名</param>
        /// <param name="group2TagName">第2グループのタグ名</param>
        /// <returns>組み合わせのチェック結果</returns>
        public static int CheckSelectionTags(XContainer parentNode, string group1TagName, string group2TagName)
        {
            logger.Info("START");
            try
            {
                // 親ノードがNULLの場合はエラー
                if (parentNode == null)
                {
                    // A null parent returns SGDataError at once, without the END log.
                    return Constant.SGDataError;
                }

                // 第1グループ、第2グループのタグ数
                int countTotal1 = 0;
                int countTotal2 = 0;

                // 第1グループ、第2グループの空タグ数
                int countEmptyTag1 = 0;
                int countEmptyTag2 = 0;

                // グループ１件数取得
                IEnumerable<XElement> group1Nodes = parentNode.Elements(group1TagName);
                // Only direct children are counted. A child whose Value, including nested text, is
                // empty counts as empty, so after both loops each group's empty count is at most
                // its total.
                foreach (XElement node in group1Nodes)
                {
                    // タグが空の場合
                    if (string.IsNullOrEmpty(node.Value))
                    {
                        countEmptyTag1++;
                    }
                    countTotal1++;
                }

                IEnumerable<XElement> group2Nodes = parentNode.Elements(group2TagName);
                foreach (XElement node in group2Nodes)
                {
                    // タグが空の場合
                    if (string.IsNullOrEmpty(node.Value))
                    {
                        countEmptyTag2++;
                    }
                    countTotal2++;
                }

                // The branches are tested in order and the first match wins. One group fully
                // filled while the other is absent or all empty gives a Selected result. Both
                // fully filled gives SGBothSelected, and both absent or all empty gives SGNoData.
                // A partly filled group gives SGGroup1 or SGGroup2 when the other group has no
                // filled tag, and SGBothData otherwise. For example, two filled group1 tags and no
                // group2 tags give 0 == 0 for group2, so the result is SGGroup1Selected.
                int ret = Constant.SGDataError;

                // 組み合わせチェック
                if (countTotal1 > 0 && countEmptyTag1 == 0 && countEmptyTag2 == countTotal2)
                {
                    ret = Constant.SGGroup1Selected;
                }
                else if (countEmptyTag1 == countTotal1 && countTotal2 > 0 && countEmptyTag2 == 0)
                {
                    ret = Constant.SGGroup2Selected;
                }
                else if (countTotal1 > 0 && countEmptyTag1 == 0 && countEmptyTag2 == 0)
                {
                    ret = Constant.SGBothSelected;
                }
                else if (countEmptyTag1 == countTotal1 && countEmptyTag2 == countTotal2)
                {
                    ret = Constant.SGNoData;
                }
                else if (countEmptyTag1 < countTotal1 && countEmptyTag2 == countTotal2)
                {
                    // One filled and one empty group1 tag with no group2 tags fails the first
                    // branch because of the empty tag, but matches here: 1 < 2 and 0 == 0.
                    ret = Constant.SGGroup1;
                }
                else if (countEmptyTag1 == countTotal1 && countEmptyTag2 < countTotal2)
                {
                    ret = Constant.SGGroup2;
                }
                else if (countEmptyTag1 < countTotal1 && countEmptyTag2 < countTotal2)
                {
                    // This branch is also reached when one group is fully filled and the other
                    // only partly, for example group1 with 2 of 2 filled and group2 with 1 of 2
                    // filled.
                    ret = Constant.SGBothData;
                }
                
                logger.Info("END");
                return ret;

            }
            catch (Exception e)
            {
                logger.Error("子ノード選択入力チェックでエラーが発生しました。", e);
                logger.Error("親ノード：" + parentNode);
                logger.Error("第1グループの子ノードのタグ名：" + group1TagName);
                logger.Error("第2グループの子ノードのタグ名：" + group2TagName);

                throw;
            }
        }

        /// <summary>
        /// タグ要素取得（任意の階層）
        /// </summary>
        /// <param name="xml">XMLドキュメント</param>
        /// <param name="tagName">タグ名</param>
        /// <returns>タグ要素リスト</returns>
        public static List<XElement> SelectNodes(XDocument xml, string tagName)
        {
            logger.Info("START");

            try
            {
                List<XElement> retList = new List<XElement>();

                // 引数NULLの場合NG
                if ( xml == null || string.IsNullOrEmpty(tagName))
                {
                    logger.Info("END");
                    return retList;
                }

                // 要素名
                string [] arrTagName = tagName.Split('/');

                // 該当する要素リスト
                List<XElement> retXElements = null;

                // A single segment goes straight to GetElementsByTagName, so any [n] in it is not
                // read as an index.
                if (arrTagName.Length == 1)
                {
                    // 親
                    retXElements = GetElementsByTagName(xml, tagName);

                }
                else if (arrTagName.Length == 2)
                {
                    // 親、子
                    string newTagName1 = GetTagName(arrTagName[0]);
                    // Every segment except the last must carry a zero-based index. For example,
                    // "a[1]/b" takes the second a found anywhere in the document and returns every
                    // b at any depth below it. A segment without brackets, or an index past the
                    // end of the list, throws; the exception is logged and rethrown.
                    int newTagNo1 = GetTagNo(arrTagName[0]);
                    List<XElement> firstLayerNodes = GetElementsByTagName(xml, newTagName1);
                    retXElements = SelectNodesXElement(firstLayerNodes[newTagNo1], arrTagName[1]);
                }
                else if (arrTagName.Length == 3)
                {
                    // 親、子、孫
                    string newTagName1 = GetTagName(arrTagName[0]);
                    int newTagNo1 = GetTagNo(arrTagName[0]);
                    string newTagName2 = GetTagName(arrTagName[1]);
                    int newTagNo2 = GetTagNo(arrTagName[1]);

                    List<XElement> firstLayerNodes = GetElementsByTagName(xml, newTagName1);
                    List<XElement> secondLayerNodes = SelectNodesXElement(firstLayerNodes[newTagNo1], newTagName2);
                    // Each level searches all descendants of the element picked at the level
                    // above, not just its children, so intermediate levels may be nested deeper.
                    // The last segment is passed on without reading an index from it.
                    retXElements = SelectNodesXElement(secondLayerNodes[newTagNo2], arrTagName[2]);
                }
                else if (arrTagName.Length == 4)
                {
                    // 親、子、孫、ひ孫  
                    string newTagName1 = GetTagName(arrTagName[0]);
                    int newTagNo1 = GetTagNo(arrTagName[0]);
                    string newTagName2 = GetTagName(arrTagName[1]);
                    int newTagNo2 = GetTagNo(arrTagName[1]);
                    string newTagName3 = GetTagName(arrTagName[2]);
                    int newTagNo3 = GetTagNo(arrTagName[2]);

                    List<XElement> firstLayerNodes = GetElementsByTagName(xml, newTagName1);
                    List<XElement> secondLayerNodes = SelectNodesXElement(firstLayerNodes[newTagNo1], newTagName2);
                    List<XElement> thirdLayerNodes = SelectNodesXElement(secondLayerNodes[newTagNo2], newTagName3);
                    retXElements = SelectNodesXElement(thirdLayerNodes[newTagNo3], arrTagName[3]);
                }
                else
                {
                    // 親、子、孫、ひ孫
                    string newTagName1 = GetTagName(arrTagName[0]);
                    int newTagNo1 = GetTagNo(arrTagName[0]);
                    string newTagName2 = GetTagName(arrTagName[1]);
                    int newTagNo2 = GetTagNo(arrTagName[1]);
                    string newTagName3 = GetTagName(arrTagName[2]);
                    int newTagNo3 = GetTagNo(arrTagName[2]);
                    string newTagName4 = GetTagName(arrTagName[3]);
                    int newTagNo4 = GetTagNo(arrTagName[3]);

                    List<XElement> firstLayerNodes = GetElementsByTagName(xml, newTagName1);
                    List<XElement> secondLayerNodes = SelectNodesXElement(firstLayerNodes[newTagNo1], newTagName2);
                    List<XElement> thirdLayerNodes = SelectNodesXElement(secondLayerNodes[newTagNo2], newTagName3);
                    List<XElement> fourthLayerNodes = SelectNodesXElement(thirdLayerNodes[newTagNo3], newTagName4);
                    // This final branch walks four indexed levels and collects the elements named
                    // by the fifth segment.
                    retXElements = SelectNodesXElement(fourthLayerNodes[newTagNo4], arrTagName[4]);
                }

                foreach (XElement elm in retXElements)
                {
                    retList.Add(elm);
                }

                logger.Info("END");
                return retList;

            }
            catch (Exception e)
            {
                logger.Error("タグ値取得でエラーが発生しました。", e);
                logger.Error("XMLドキュメント：" + xml);
                logger.Error("要素を取得するタグ名：" + tagName);

                throw;
            }
        }

        /// <summary>
        /// タグ名取得
        /// </summary>
        /// <param name="value">タグ名</param>
        /// <returns>タグ名</returns>
        private static string GetTagName(string value)
        {
            logger.Info("START");

            try
            {
                // []の中の値を取得する正規表現(括弧はそのままでは不可なのでエスケープ)
                const string pattern = @"\[(.+?)\]";

                // []の中の値を取得
                IEnumerable<System.Text.RegularExpressions.Match> matchs = System.Text.RegularExpressions.Regex.Matches(value, pattern).Cast<System.Text.RegularExpressions.Match>();
                // The regex matches are joined and removed from the segment: "item[3]" matches
                // "[3]" and becomes "item". A segment with no brackets joins to an empty string,
                // and Replace throws ArgumentException when the old value is empty.
                string noString = String.Join("", matchs);

                // noをValueから削除
                value = value.Replace(noString, "");

                logger.Info("END");
                return value;
            }
            catch (Exception e)
            {
                logger.Error("タグ名取得でエラーが発生しました。", e);
                logger.Error("文字列：" + value );

                throw;
            }
        }

        /// <summary>
        /// 指定ファイルのフォルダ内のみ読込み可能なリゾルバ生成
        /// </summary>
        /// <param name="filePaths">ファイルパス</param>
        /// <returns>リゾルバ</returns>
        private static XmlResolver CreateFolderResolver(params string[] filePaths)
        {
            // Each path is made absolute and reduced to its folder, so D:\m\a.xml becomes D:\m. A
            // path whose GetDirectoryName is null, such as a drive root, is kept as it is.
            string[] folders = filePaths.Select(f =>
            {
                string full = System.IO.Path.GetFullPath(f);
                return System.IO.Path.GetDirectoryName(full) ?? full;
            }).ToArray();

            // The permission set starts empty and gets only read access to those folders.
            // XmlSecureResolver applies it to every resolve made through the wrapped
            // XmlUrlResolver.
            PermissionSet permissions = new PermissionSet(PermissionState.None);
            permissions.AddPermission(new FileIOPermission(FileIOPermissionAccess.Read, folders));
            return new XmlSecureResolver(new XmlUrlResolver(), permissions);
        }

        /// <summary>
        /// タグ番号取得
        /// </summary>
        /// <param name="value">タグ名</param>
        /// <returns>タグ番号</returns>
        private static int GetTagNo(string value)
        {
            logger.Info("START");

            try
            {
                // []の中の値を取得する正規表現(括弧はそのままでは不可なのでエスケープ)
                const string pattern = @"\[(.+?)\]";

                // []の中の値を取得
                IEnumerable<System.Text.RegularExpressions.Match> matchs = System.Text.RegularExpressions.Regex.Matches(value, pattern).Cast<System.Text.RegularExpressions.Match>();
                // The bracket text has its brackets removed and is then parsed: "item[12]" gives
                // "[12]", then "12", then 12. No brackets leaves an empty string, and int.Parse
                // throws on that or on any non-numeric text; the error is logged and rethrown.
                string noString = String.Join("", matchs);
                value = noString.Replace("[", "");
                value = value.Replace("]", "");

                int ret = 0;
                ret = int.Parse(value);

                logger.Info("END");
                return ret;
            }
            catch (Exception e)
            {
                logger.Error("タグ番号取得でエラーが発生しました。", e);
                logger.Error("文字列：" + value);

                throw;
            }
        }
    }
}
