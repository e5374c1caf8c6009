/*
 * Checks one media folder before its data is used and reports the result as an integer from 0 to
 * 6. The drive type is tested first. Then, unless the template's product type is TypeB,
 * XmlUtil.IsDtd validates the folder's index file against its DTD, and the index's media number
 * and total count are compared with what the caller expects. The static mediaTotal carries the
 * total read from the media at the standard position over to later calls, so that media has to be
 * checked before the others. XmlUtil's static code, message and parameter list are read back right
 * after IsDtd returns false.
 */
using System.IO;
using System.Xml.Linq;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Check;

namespace Nouhin.Src.Common.Util
{
    /// <summary>
    /// メディアユーティリティクラス
    /// </summary>
    public static class MediaUtil
    {

        #region フィールド

        /// <summary>
        /// ロガー
        /// </summary>
        internal static log4net.ILog logger = log4net.LogManager.GetLogger(Constant.DebugLog);

        /// <summary>
        /// メディア総枚数
        /// </summary>
        public static int mediaTotal = 0;

        #endregion

        #region メソッド

        /// <summary>
        /// メディアチェック
        /// </summary>
        /// <param name="folderPath">メディアフォルダパス</param>
        /// <param name="mediaCount">チェックメディア順番</param>
        /// <returns> OK=0 CD ROMドライブNG=1 種類が不明なドライブ=2 メディアフォルダのINDEXファイルのDTDチェックNG=3
        /// 入力データの基本情報メディア番号が指定したメディア順番と異なる=4 基本情報メディア総枚数が基準値より小さい=5
        /// 基本情報メディア総枚数が異なる=6 </returns>
        public static int MediaCheck(string folderPath, int mediaCount)
        {
            logger.Info("START");

            // Any exception from the drive lookup, from loading the index or from a missing index
            // element is logged with the folder path and media position and then rethrown, so the
            // caller sees the failure instead of a result code.
            try
            {
                // メディアタイプを取得する
                DriveInfo driveInfo = new DriveInfo(folderPath);
                DriveType type = driveInfo.DriveType;

                // CDRom gives 1 and Unknown gives 2 before any file is read; every other drive
                // type goes on to the content checks.
                switch (type)
                {
                    case DriveType.CDRom:
                        logger.Info("END");
                        return 1;
                    case DriveType.Unknown:
                        logger.Info("END");
                        return 2;
                    default:
                        // B型の場合
                        if (Constant.TypeB.Equals(BaseProperty.templateProperty.SeikahinType))
                        {
                            // TypeB products skip all index checks and also leave mediaTotal
                            // unchanged.
                            logger.Info("END");
                            return 0;
                        }

                        // データ定義ファイルを取得する。
                        bool isIndexDtdFileExist =XmlUtil.IsDtd(
                                               folderPath,
                                               Constant.IndexFilePath,
                                               Constant.IndexDtdFilePath);

                        // DTDチェックでエラーが発生した場合、当処理を終了する。
                        if (!isIndexDtdFileExist)
                        {
                            // エラーメッセージが設定されていない場合、独自処理する
                            if (string.IsNullOrEmpty(XmlUtil.strMsg))
                            {
                                // IsDtd left a code and parameters but no text, so the message is
                                // built here. The lookup key is the ComUtil.SetPathEcd14 result
                                // for the index path followed by strECD5_8; a key that is not in
                                // the dictionary falls back to a fixed unregistered-code message.
                                string pathEcd = ComUtil.SetPathEcd14(Constant.SearchKindFile, folderPath + Constant.IndexFilePath, "0");
                                CheckResultMessageProperty message = new CheckResultMessageProperty();
                                if (!BaseProperty.ErrorMessageDic.TryGetValue(pathEcd + XmlUtil.strECD5_8, out message))
                                {
                                    message = new CheckResultMessageProperty();
                                    message.Message = "未登録のエラーコードです。";
                                }
                                // Placeholders are numbered from 1 in list order: if arystrParam
                                // holds "x.xml", each "$$1" in the template becomes "x.xml", the
                                // next entry would fill "$$2", and so on.
                                int index = 1;
                                string strMessage = message.Message;
                                // 置き換え文字列対応
                                foreach (string str in XmlUtil.arystrParam)
                                {
                                    strMessage = strMessage.Replace("$$" + index.ToString(), str);
                                    index++;
                                }
                                // The built text is written back into XmlUtil.strMsg, which is
                                // where callers read the message for result 3.
                                XmlUtil.strMsg = strMessage;
                            }
                            logger.Info("END");
                            return 3;
                        }

                        // 取得した値でファイルに設定されている値をチェックする
                        XElement dXmlDoc = XDocument.Load(folderPath + Constant.IndexFilePath).Element("gyomudata").Element("基礎情報");

                        // メディア番号、メディア枚数取得
                        int mediaNo = 0;
                        int mediaNumber = 0;
                        // The media number must parse as an integer and equal mediaCount; a
                        // non-numeric value counts as a mismatch and also returns 4.
                        if (!int.TryParse(dXmlDoc.Element("メディア番号").Value, out mediaNo) || mediaCount != mediaNo)
                        {
                            logger.Info("END");
                            return 4;
                        }

                        // A total that does not parse, or that is below MediaSumCountStandard,
                        // returns 5 before mediaTotal is read or written.
                        if (!int.TryParse(dXmlDoc.Element("メディア総枚数").Value, out mediaNumber) || (Constant.MediaSumCountStandard > mediaNumber))
                        {
                            logger.Info("END");
                            return 5;
                        }

                        // 基準メディアの場合はメディア総枚数を取得する。
                        if (Constant.MediaSumCountStandard == mediaCount)
                        {
                            // The media at the standard position records its total, and each later
                            // media must report the same total or get 6. For example, if the
                            // standard media says 3 and a later one says 2, the later check
                            // returns 6.
                            mediaTotal = mediaNumber;
                        }
                        else
                        {
                            if (mediaTotal != mediaNumber)
                            {
                                logger.Info("END");
                                return 6;
                            }
                        }

                        logger.Info("END");
                        return 0;
                }
            }
            catch (System.Exception e)
            {
                logger.Error("メディアチェックでエラーが発生しました。", e);
                logger.Error("メディアフォルダパス" + folderPath);
                logger.Error("チェックメディア順番" + mediaCount.ToString());

                throw;
            }
        }

        #endregion
    }
}
