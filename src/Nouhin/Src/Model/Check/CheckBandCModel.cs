/*
 * Validates a media folder tree against a level-based XML definition and reports each mismatch
 * through ComUtil.ErrOutPut with a message code instead of throwing. CheckBandC loads the
 * definition from Resources\config\TypeBandC.dft under the current directory into vntDoc. It then
 * starts CheckOnLevelOfFileAndFolder at level 1, which recurses into each matched subfolder with a
 * narrower node selector. At each level, the names declared in the definition are compared with
 * the folders and files ComUtil returns. Along the way files are checked for a PDF extension and a
 * 5 MB size limit, and TOUROKU.XML is handed to JhModel. Real exceptions are logged with their
 * arguments and rethrown.
 */
using log4net;
using Nouhin.Src.Common.Util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Nouhin.Src.Model.Check
{
    /// <summary>
    /// タイプＢフォルダチェッククラス
    /// </summary>
    public class CheckBandCModel : BaseModel
    {
        /// <summary>
        /// Root of the tree that CheckBandC walks; stays empty when the parameterless constructor
        /// is used.
        /// </summary>
        private string checkFolderPath = "";
        /// <summary>
        /// Definition document shared by every recursion level; it is null until
        /// ReadResourceTypeBandC succeeds.
        /// </summary>
        private XDocument vntDoc = null;

        /// <summary>
        /// Leaves the root path empty, so CheckBandC has a folder to walk only when the path-taking
        /// constructor is used.
        /// </summary>
        public CheckBandCModel()
		{
		}

		/// <summary>
		/// タイプＢフォルダチェッククラス（コンストラクタ）
		/// </summary>
		/// <param name="argFolderPath">対象フォルダパス</param>
		public CheckBandCModel(string argFolderPath)
		{
			this.checkFolderPath = argFolderPath;
		}

		/// <summary>
		/// タイプBフォルダチェック処理
		/// </summary>
		/// <param name="intMedNo">処理対象媒体番号</param>
		public void CheckBandC(int intMedNo)
		{
			logger.Info("START");

			// The definition must be loaded before the walk, because the walk reads vntDoc. The
			// first call passes an empty location, tag "Level" and level 1, so the first selector
			// is "Level1".
			try
			{
				//実行パスを取得
				string strCurrentPath = Directory.GetCurrentDirectory();
				//定義ファイル（タイプＢ）を読込む
				this.ReadResourceTypeBandC(strCurrentPath + "\\Resources\\config\\TypeBandC.dft");

				//フォルダの階層ﾚﾍﾞﾙと定義XMLファイルのﾚﾍﾞﾙの相同性をﾁｪｯｸする
				this.CheckOnLevelOfFileAndFolder(this.checkFolderPath, intMedNo, "", "Level", 1);
			}
			catch (Exception e)
			{
				logger.Error("タイプBフォルダチェックでエラーが発生しました。" + e);
				logger.Error("メディア番号：" + intMedNo);
				// Rethrows after logging the media number, so the caller still sees the original
				// exception and stack.
				throw;
			}
			logger.Info("END");
		}

		/// <summary>
		/// 指定ﾊﾟｽの末端のﾌｫﾙﾀﾞ名orﾌｧｲﾙ名を取り出す処理
		/// </summary>
		/// <param name="strPath">ﾊﾟｽ</param>
		/// <returns>取り出した最後のﾌｫﾙﾀﾞ名orﾌｧｲﾙ名</returns>
		public string GetLastFolder(string strPath)
		{
			logger.Info("START");

			try
			{
				String strFloderOrFilePath = string.Empty;

				if (!string.IsNullOrEmpty(strPath))
				{
					// When there is no backslash, LastIndexOf gives -1 and +1 gives 0, so the
					// whole string comes back. "C:\a\b.pdf" gives "b.pdf", and a trailing
					// backslash gives "".
					strFloderOrFilePath = strPath.Substring(strPath.LastIndexOf("\\") + 1);
				}

				logger.Info("END");

				return strFloderOrFilePath;
			}
			catch (Exception e)
			{
				logger.Error("指定ﾊﾟｽの末端のﾌｫﾙﾀﾞ名orﾌｧｲﾙ名を取り出す処理でエラーが発生しました。", e);
				logger.Error("チェック対象フォルダパス：" + strPath);
				throw;
			}
		}

		/// <summary>
		/// 定義ファイル（タイプＢ）を読込む処理
		/// </summary>
		/// <param name="strResourcePath">定義ファイルパス</param>
		public void ReadResourceTypeBandC(string strResourcePath)
		{
			logger.Info("START");

			try
			{
				// DocLoad reports success as a flag and keeps the parsed document in
				// XmlUtil.vntDoc, which is copied below.
				bool blnCheckFlg = XmlUtil.DocLoad(strResourcePath);
				if (!blnCheckFlg)
				{
					logger.Error("定義ファイルの読込に失敗しました。");
					// A bare exception is thrown only to reach the catch, which logs the
					// definition path and rethrows.
					throw new Exception();
				}

				this.vntDoc = XmlUtil.vntDoc;
			}
			catch (Exception e)
			{
				logger.Error("タイプBフォルダチェックでエラーが発生しました。" + e);
				logger.Error("ファイルパス：" + strResourcePath);
				throw;
			}
			logger.Info("END");
		}

		/// <summary>
		/// 各ﾚﾍﾞﾙのﾌｧｲﾙとﾌｫﾙﾀﾞのﾁｪｯｸ処理
		/// </summary>
		/// <param name="strFolderPath">対象ﾌｫﾙﾀﾞﾊﾟｽ</param>
		/// <param name="intMedNo">処理対象媒体番号</param>
		/// <param name="strLocationPath">エラーﾛｹｰｼｮﾝﾊﾟｽ</param>
		/// <param name="strTagName">定義ファイルから取得するタグ名</param>
		/// <param name="intLevel">定義ファイルから取得するレベルの番号</param>
		/// <param name="strOptionBeforeTag">取得対象タグの前に必要なオプションタグ</param>
		/// <param name="strOptionAfterTag">取得対象ﾀｸﾞの後に必要なオプションタグ</param>
		public void CheckOnLevelOfFileAndFolder(string strFolderPath, int intMedNo, string strLocationPath,
				string strTagName, int intLevel, string strOptionBeforeTag = "", string strOptionAfterTag = "")
		{
			logger.Info("START");

			try
			{
				int intNodeCount;
				Dictionary<string, string> mapFile = new Dictionary<string, string>();
				Dictionary<string, string> mapFold = new Dictionary<string, string>();
				string[] aryFiles = new string[] { };
				string[] aryFolds = new string[] { };

				bool blnWarnFlag;
				string strFilePath;
				List<XElement> vntResultSet;
				bool blnErrorTypeFlag;
				List<String> lstFile = new List<String>();
				List<String> lstFold = new List<String>();
				string nodeVal = string.Empty;
				Dictionary<string, string> mapFileOfWarn = new Dictionary<string, string>();
				Dictionary<string, string> mapFoldOfWarn = new Dictionary<string, string>();

				// SelectNodeの引数用に取得対象タグ名を作る
				strFilePath = strOptionBeforeTag + strTagName + Convert.ToString(intLevel) + strOptionAfterTag;

				// 定義XMLから、タグ名属性指定でXMLの属性・値を抽出（""内の値は出力されない）
				vntResultSet = XmlUtil.SelectNodes(vntDoc, strFilePath);
				// Trace of the selector: the first call builds "Level1". A recursive call for the
				// folder matched at position 1 passes before-tag "Level1[1]/" with level 2, giving
				// "Level1[1]/Level2".
				intNodeCount = vntResultSet.Count;

				// ワーニング属性無しで初期化する
				blnWarnFlag = false;

				// blnWarnFlag and nodeVal live outside the loop, so a node with an empty errorType
				// or arbitrary attribute keeps the previous node's value.
				for (int i = 0; i < intNodeCount; i++)
				{
					// 違反の際のエラー種別を取得する
					string errTypeFlg = vntResultSet[i].Attribute("errorType").Value;
					if (!string.IsNullOrEmpty(errTypeFlg))
					{
						if ("warning".Equals(errTypeFlg.ToLower(new CultureInfo("ja-JP", false))))
						{
							blnWarnFlag = true;
						}
						else
						{
							blnWarnFlag = false;
						}
					}

					string blnArbitraryFlg = vntResultSet[i].Attribute("arbitrary").Value.Trim();
					if (!string.IsNullOrEmpty(blnArbitraryFlg))
					{
						if ("true".Equals(blnArbitraryFlg.ToLower(new CultureInfo("ja-JP", false))))
						{
							nodeVal = "true";
						}
						else
						{
							nodeVal = "false";
						}
					}
					//file or folderﾌﾗｸﾞを取得
					string fileTypeFlg = vntResultSet[i].Attribute("fileType").Value;

					//ｴﾗｰ種別ﾌﾗｸﾞを設定する
					string ValidTypeFlg = string.Empty;
					if (!blnWarnFlag)
					{
						ValidTypeFlg = "0";
					}
					else
					{
						ValidTypeFlg = "1";
					}

					if (!string.IsNullOrEmpty(fileTypeFlg))
					{
						string strFileName = string.Empty;
						// The name is the node's first text child, cut at the first newline. For
						// example, "TOUROKU.XML\n  " gives "TOUROKU.XML". Text starting with a
						// newline (position 0) is kept whole.
						string strTmpFileName = ((XText)vntResultSet[i].FirstNode).Value;
						if (!string.IsNullOrEmpty(strTmpFileName))
						{
							int intPosition = strTmpFileName.IndexOf("\n");
							if (intPosition > 0)
							{
								strFileName = strTmpFileName.Substring(0, intPosition);
							}
							else
							{
								strFileName = strTmpFileName;
							}
						}
						// Any fileType other than "file", in any case, is treated as a folder
						// entry.
						if ("file".Equals(fileTypeFlg.ToLower(new CultureInfo("ja-JP", false))))
						{
							//ｷｰが存在しない場合、ﾌｧｲﾙ名をmapFileに追加する
							if (!mapFile.ContainsKey(strFileName))
							{
								// For a duplicate name, the first flag is kept, while lstFile
								// still records every occurrence.
								mapFile.Add(strFileName, ValidTypeFlg);
							}
							lstFile.Add(strFileName);

							//ﾌｧｲﾙ名ごとに任意ﾌﾗｸﾞを保持する
							if (!mapFileOfWarn.ContainsKey(strFileName))
							{
								// Per-name arbitrary flag; the checks below read only the one
								// entry FirstOrDefault returns.
								mapFileOfWarn.Add(strFileName, nodeVal);
							}
						}
						else
						{
							//ｷｰが存在しない場合、ﾌｫﾙﾀﾞ名をmapFoldに追加する
							if (!mapFold.ContainsKey(strFileName))
							{
								mapFold.Add(strFileName, ValidTypeFlg);
							}
							lstFold.Add(strFileName);
							//ﾌｫﾙﾀﾞ名ごとに任意ﾌﾗｸﾞを保持する
							if (!mapFoldOfWarn.ContainsKey(strFileName))
							{
								mapFoldOfWarn.Add(strFileName, nodeVal);
							}
						}
					}
				}

				// 媒体のﾌｫﾙﾀﾞ配下のﾌｫﾙﾀﾞを取得する処理を呼出す
				aryFolds = ComUtil.GetFolder(strFolderPath);
				// When subfolders exist, the declared files are dropped. The level is then checked
				// as a folder level, and any files fall to the undefined-file branch below.
				if (aryFolds != null && aryFolds.Length != 0)
				{
					mapFile.Clear();
				}

				// 媒体のﾌｫﾙﾀﾞ配下のﾌｧｲﾙを取得する処理を呼出す
				aryFiles = ComUtil.GetFile(strFolderPath);

                //各レベルのフォルダの中のファイルの拡張子がPDFであることをチェックする
                if (aryFiles != null && aryFiles.Length != 0)
                {
                    // Runs on every file present, whether or not the definition declares files at
                    // this level.
                    CheckFilePdf(aryFiles, intMedNo, strLocationPath);
                }
				//定義にﾌｧｲﾙが存在する場合
				if (mapFile != null && mapFile.Count > 0)
				{
					// ﾌｫﾙﾀﾞ配下にﾌｧｲﾙが存在しない場合
					if (aryFiles != null && aryFiles.Length == 0)
					{
						// 任意指定でない場合はｴﾗｰ
						var entry = mapFileOfWarn.FirstOrDefault().Value;
						// No files but files are declared: ZZ0-3054, unless the consulted entry is
						// marked arbitrary.
						if (!"true".Equals(entry))
						{
							ComUtil.ErrOutPut(intMedNo, strLocationPath, "ZZ0-3054", new string[] { });
						}
					}
					else if (aryFiles != null && aryFiles.Length <= 1 && !string.IsNullOrEmpty(aryFiles[0].Trim()))
					{
                        // ﾌｧｲﾙが1件のみの場合
                        var entry = mapFileOfWarn.FirstOrDefault().Value;
                        if (!"true".Equals(entry))
                        {
                            // Exactly one non-blank file (the zero case was taken above) gives
                            // ZZ0-3055 unless arbitrary. That single file is neither size-checked,
                            // name-matched nor passed to the TOUROKU.XML check.
                            ComUtil.ErrOutPut(intMedNo, strLocationPath, "ZZ0-3055", new string[] { });
                        }
                    }
					else
					{
						// Becomes true only when a file matching a declared key is TOUROKU.XML
						// (case-insensitive); otherwise ZZ0-3057 is reported after the loop.
						blnErrorTypeFlag = false;
						// Each file is size-checked first, then matched against the keys by
						// case-sensitive comparison, with a "*" key accepting any name. The first
						// blank name ends the loop.
						for (int i = 0; i < aryFiles.Length; i++)
						{
							if (!string.IsNullOrEmpty(aryFiles[i].Trim()))
							{
								bool blnMatch = false;

								// チェック対象のファイルサイズのチェックを行う
								this.CheckFileSize(strFolderPath + "\\" + aryFiles[i], intMedNo, strLocationPath + "\\" + aryFiles[i]);

								// 取得したﾌｧｲﾙ名分繰り返し実行
								foreach (KeyValuePair<string, string> entry in mapFile)
								{
									// 取得したﾌｧｲﾙ名が定義ﾌｧｲﾙ内のｷｰのどれか１つと一致した、もしくは任意の名前の場合
									if (string.Compare(aryFiles[i], entry.Key) == 0 || "*".Equals(entry.Key.Trim()))
									{
										// TOUROKU.XMLの場合は、TOUROKU.XMLチェック呼出
										if ("TOUROKU.XML".Equals(aryFiles[i].Trim().ToUpper(new CultureInfo("ja-JP", false)).Trim()))
										{
											blnErrorTypeFlag = true;
											JhModel objJhModel = new JhModel();
											// Trailing separators are trimmed from the location
											// before it is handed to the TOUROKU.XML check.
											objJhModel.TourokuCheck(strFolderPath + "\\" + aryFiles[i], intMedNo, strLocationPath.TrimEnd('\\', '/'));
										}

										// 一致フラグを立てておく
										blnMatch = true;

										break;
									}
								}
								if (!blnMatch)
								{
									//ﾌｫﾙﾀﾞに未定義ﾌｧｲﾙがあるときはｴﾗｰとして返すようにする
									ComUtil.ErrOutPut(intMedNo, strLocationPath, "ZZ0-3058", new string[] { aryFiles[i] });
								}
							}
							else
							{
								break;
							}
						}
						// TOUROKU.XMLがなかった場合はエラー
						if (!blnErrorTypeFlag)
						{
							ComUtil.ErrOutPut(intMedNo, strLocationPath, "ZZ0-3057", new string[] { });
						}
					}
                }
                else
				{
					//nouhin.xmlファイル（レベル1フォルダ配下のみ）はスルーさせる 
					if (aryFiles != null && aryFiles.Length != 0)
					{
						// At level 1, CCDEF.FES, NOUHIN.XML and KEIKOKU.XML are skipped. Every
						// other non-blank file is reported as undefined (ZZ0-3058), and blank
						// names do not stop this loop.
						for (int i = 0; i < aryFiles.Length; i++)
						{
							//nouhin.xml
							if (("CCDEF.FES".Equals(aryFiles[i].Trim().ToUpper(new CultureInfo("ja-JP", false))) ||
									"NOUHIN.XML".Equals(aryFiles[i].Trim().ToUpper(new CultureInfo("ja-JP", false))) ||
									"KEIKOKU.XML".Equals(aryFiles[i].Trim().ToUpper(new CultureInfo("ja-JP", false))))
									&& intLevel == 1)
							{
								continue;
							}
							else if (!string.IsNullOrEmpty(aryFiles[i].Trim()))
							{
								//ﾌｫﾙﾀﾞに未定義ﾌｧｲﾙがあるときはｴﾗｰとして返すようにする
								ComUtil.ErrOutPut(intMedNo, strLocationPath, "ZZ0-3058", new string[] { aryFiles[i] });
							}
						}
					}
				}

				// ﾌｫﾙﾀﾞ配下にﾌｫﾙﾀﾞが存在する場合 or ﾌｫﾙﾀﾞとﾌｧｲﾙが無い場合
				if (!(aryFolds == null || aryFolds.Length == 0)
						|| (mapFold != null && mapFile != null
						&& (aryFolds.Length == 0 && mapFold.Count > 0 && mapFile.Count == 0)))
				{
					// This block is reached when subfolders exist, or when none exist but only
					// folders are declared at this level.
					if (mapFold.Count > 0)
					{
						if (aryFolds.Length == 0)
						{
							// ﾌｫﾙﾀﾞがなかった場合のﾁｪｯｸをするかを決める
							var entry = mapFoldOfWarn.FirstOrDefault().Value;
							if (!"true".Equals(entry))
							{
								// A missing folder gives ZZ0-3059 when the first declared folder
								// key is "*", otherwise ZZ0-3060. Neither is reported when the
								// consulted entry is arbitrary.
								if (mapFold != null && "*"
										.Equals(mapFold.First().Key))
								{
									ComUtil.ErrOutPut(intMedNo, strLocationPath, "ZZ0-3059", new string[] { });
								}
								else
								{
									ComUtil.ErrOutPut(intMedNo, strLocationPath, "ZZ0-3060", new string[] { });
								}
							}
						}

						for (int i = 0; i < aryFolds.Length; i++)
						{
							// ﾌｫﾙﾀﾞの確認を続行する場合
							if (!string.IsNullOrEmpty(aryFolds[i].Trim()))
							{
								// ﾌﾗｸﾞ初期化
								bool blnMatch = false;
								// Counts the keys passed before the match, and becomes the index
								// in the child selector. With keys "A","B", folder "B" matches at
								// 1, giving "Level1[1]/Level2".
								int intFolderCount = 0;

								// 取得したﾌｫﾙﾀﾞ名分繰り返し実行
								foreach (KeyValuePair<string, string> entry in mapFold)
								{
									String strKeyName = entry.Key;

									// 取得したﾌｫﾙﾀﾞ名が定義ﾌｧｲﾙ内のｷｰのどれか１つと一致した、もしくは定義内の"*"と1件の場合
									if (string.Compare(aryFolds[i], strKeyName) == 0
											|| ((mapFold.Count == 1) && "*".Equals(strKeyName.Trim())))
									{
										blnMatch = true;
										// 一致したﾌｫﾙﾀﾞについて、引数を下層に変更して再帰的にﾁｪｯｸする
										if ("*".Equals(strKeyName.Trim()))
										{
											// With "*", recursion uses the real folder name. In
											// both branches the location grows by "name\" so
											// nested errors carry the full relative path.
											CheckOnLevelOfFileAndFolder(strFolderPath + "\\" + aryFolds[i],
													intMedNo,
													strLocationPath + aryFolds[i] + "\\",
													strTagName,
													(intLevel + 1),
													strFilePath + "["
															+ Convert.ToString(intFolderCount) + "]/");
										}
										else
										{
											CheckOnLevelOfFileAndFolder(strFolderPath + "\\" + strKeyName,
													intMedNo,
													strLocationPath + strKeyName + "\\",
													strTagName,
													(intLevel + 1),
													strFilePath + "[" + Convert.ToString(intFolderCount) + "]/");
										}
										break;
									}
									intFolderCount++;
								}
								// 見つからなかった場合
								if (!blnMatch)
								{
									// An unmatched folder is reported and not descended into; the
									// remaining folders are still checked.
									ComUtil.ErrOutPut(intMedNo, strLocationPath, "ZZ0-3061", new string[] { aryFolds[i] });
									// 想定外ﾌｫﾙﾀﾞであるため終了(続行)
								}
							}
							else
							{
								break;
							}
						}
					}
					else
					{
						// No folders are declared here, so every non-blank subfolder is reported
						// as ZZ0-3062 and none is descended into.
						if (aryFolds != null && aryFolds.Length != 0)
						{
							for (int i = 0; i < aryFolds.Length; i++)
							{
								if (!string.IsNullOrEmpty(aryFolds[i].Trim()))
								{
									// 定義にないﾌｫﾙﾀﾞはｴﾗｰとする
									ComUtil.ErrOutPut(intMedNo, strLocationPath, "ZZ0-3062", new string[] { aryFolds[i] });
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				logger.Error("各ﾚﾍﾞﾙのﾌｧｲﾙとﾌｫﾙﾀﾞのﾁｪｯｸ処理でエラーが発生しました。" + e);
				logger.Error("フォルダパス：" + strFolderPath);
				logger.Error("メディア番号：" + intMedNo);
				logger.Error("ロケーション：" + strLocationPath);
				logger.Error("タグ名：" + strTagName);
				logger.Error("レベル：" + intLevel);
				logger.Error("前オプションタグ：" + strOptionBeforeTag);
				logger.Error("後オプションタグ：" + strOptionAfterTag);
				throw;
			}
			logger.Info("END");
		}

		/// <summary>
		/// 各ﾚﾍﾞﾙのﾌｫﾙﾀﾞの中のﾌｧｲﾙの拡張子がPDFであるかのﾁｪｯｸ処理
		/// </summary>
		/// <param name="aryFiles">ﾌｫﾙﾀﾞの中のﾌｧｲﾙの情報配列</param>
		/// <param name="intMediaNo">処理対象媒体番号</param>
		/// <param name="strLocationPath">エラーﾛｹｰｼｮﾝﾊﾟｽ</param>
		public void CheckFilePdf(string[] aryFiles, int intMediaNo, string strLocationPath)
		{
			logger.Info("START");
			try
			{
				// The check is skipped entirely when the first name is empty. TOUROKU.XML,
				// NOUHIN.XML and CCDEF.FES are exempt.
				if (aryFiles != null && !string.IsNullOrEmpty(aryFiles[0]))
				{
					for (int i = 0; i < aryFiles.Length; i++)
					{
						if (!"TOUROKU.XML".Equals(aryFiles[i].Trim().ToUpper(new CultureInfo("ja-JP", false)).Trim())
								&& !"NOUHIN.XML".Equals(aryFiles[i].Trim().ToUpper(new CultureInfo("ja-JP", false)).Trim())
								&& !"CCDEF.FES".Equals(aryFiles[i].Trim().ToUpper(new CultureInfo("ja-JP", false)).Trim()))
						{
							// Only the final extension counts, compared in upper case: "a.pdf"
							// passes, while "a.PDF.txt" yields ".TXT" and ZZ0-3220.
							if (!string.IsNullOrEmpty(aryFiles[i])
								&& !".PDF".Equals(Path.GetExtension(aryFiles[i]).ToUpper(new CultureInfo("ja-JP", false))))
							{
								// ﾌｫﾙﾀﾞに未定義ﾌｧｲﾙがあるときはｴﾗｰとして返すようにする
								ComUtil.ErrOutPut(intMediaNo, strLocationPath, "ZZ0-3220", new string[] { aryFiles[i] });
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				logger.Error("各ﾚﾍﾞﾙのﾌｫﾙﾀﾞの中のﾌｧｲﾙの拡張子がPDFであるかのﾁｪｯｸ処理でエラーが発生しました。" + e);
				StringBuilder sbLogObj = new StringBuilder();
				// The failure log lists every file name, writing [null] for null entries or for an
				// empty or null array.
				if (aryFiles == null || !aryFiles.Any())
				{
					sbLogObj.Append("ファイル名=[null] ");
				}
				else
				{
					foreach (string aryFile in aryFiles)
					{
						if (aryFile != null)
						{
							sbLogObj.Append("ファイル名[i]=[" + aryFile + "], ");
						}
						else
						{
							sbLogObj.Append("ファイル名[i]=[null], ");
						}
					}
				}
				logger.Error(sbLogObj.ToString());
				logger.Error("メディア番号：" + intMediaNo);
				logger.Error("ロケーション：" + strLocationPath);
				throw;
			}
			logger.Info("END");
		}

		/// <summary>
		/// ﾌｧｲﾙのｻｲｽﾞをﾁｪｯｸする処理
		/// </summary>
		/// <param name="strFilePath">対象ﾌｧｲﾙ名</param>
		/// <param name="intMediaNo">処理対象媒体番号</param>
		/// <param name="strLocationPath">エラーﾛｹｰｼｮﾝﾊﾟｽ</param>
		public void CheckFileSize(string strFilePath, int intMediaNo, string strLocationPath)
		{
			logger.Info("START");
			try
			{
				FileInfo fileInfoObj = new FileInfo(strFilePath);
				if (fileInfoObj != null)
				{
					// Decimal division keeps the fraction so Ceiling can round up to whole
					// megabytes. 5,242,880 bytes gives 5 and passes; 5,242,881 bytes rounds to 6
					// and gives ZZ0-3053.
					decimal decFileSize = (decimal)fileInfoObj.Length;
					// ﾌｧｲﾙｻｲｽﾞ（MB単位で切上げ）が5Mを超える場合はｴﾗｰ
					if (Math.Ceiling(decFileSize / 1024 / 1024) > 5)
					{
						ComUtil.ErrOutPut(intMediaNo, strLocationPath, "ZZ0-3053", new string[] { });
					}
				}
			}
			catch (Exception e)
			{
				logger.Error("ファイルのサイズをチェックする処理でエラーが発生しました。" + e);
				logger.Error("ファイルパス：" + strFilePath);
				logger.Error("メディア番号：" + intMediaNo);
				logger.Error("ロケーション：" + strLocationPath);
				throw;
			}
			logger.Info("END");
		}

        /// <summary>
        /// Works like GetLastFolder, except that an empty tail returns the whole input: "a\b\"
        /// gives "a\b\", and "a\b" gives "b".
        /// </summary>
        public string GetLastTagName(string strTagName)
        {
            logger.Info("START");

            try
            {
                String strFloderOrFilePath = string.Empty;

                if (!string.IsNullOrEmpty(strTagName))
                {
                    String tmpFloderOrFilePath = strTagName.Substring(strTagName.LastIndexOf("\\") + 1);

                    if (string.IsNullOrEmpty(tmpFloderOrFilePath))
                    {
                        strFloderOrFilePath = strTagName;
                    }
                    else
                    {
                        strFloderOrFilePath = tmpFloderOrFilePath;
                    }
                }

                logger.Info("END");

                return strFloderOrFilePath;
            }
            catch (Exception e)
            {
                logger.Error("最後のタグ名を取得する処理でエラーが発生しました。" + e);
                logger.Error("タグ名：" + strTagName);
                throw;
            }
        }
    }
}
