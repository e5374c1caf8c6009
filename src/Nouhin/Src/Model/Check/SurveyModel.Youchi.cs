/*
 * Checks the YOUCHI subfolders (WORK, DATA, OTHRS) and the DOC folder of a SURVEY folder for one
 * media number, recording the files it finds and reporting layout and naming problems through
 * ComUtil.ErrOutPut. Each YOUCHI entry point runs its file check first and then its folder check.
 * WORK and DATA walk their subfolders the same way and differ only in label and recorded path
 * prefix. Every method logs START and END; on an exception it logs the message, the path and the
 * media number, then rethrows. BaseProperty.subSubFolderDuplicateCheckList and
 * BaseProperty.yobiFileList are read as shared state.
 */
using Nouhin.Src.Common.Util;
using Nouhin.Src.Model;
using Nouhin.Src.Prop;
using System;
using System.Globalization;
using System.IO;


namespace Nouhin.Src.Model.Check

{
	public partial class SurveyModel : BaseModel
    {
		//YOUCHI\WORKフォルダチェック
		public void SurveyYouchiWorkCheck(string strSurveyYouchiWorkPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				//ファイルチェック
				SurveyYouchiWorkFileCheck(strSurveyYouchiWorkPath, intMedNo);
				//フォルダチェック
				SurveyYouchiWorkFolderCheck(strSurveyYouchiWorkPath, intMedNo);
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\YOUCHI\\WORKフォルダのチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyYouchiWorkPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				// The bare throw keeps the original stack trace, so a failure in the file check
				// means the folder check never runs and the caller sees the exception.
				throw;
			}
			logger.Info("END");
			return;
		}
		public void SurveyYouchiWorkFileCheck(string strSurveyYouchiWorkPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				string[] reservedFileNameArray = { "" };
				// Hands the WORK folder to ComUtil.IsFile under the label SURVEY/YOUCHI/WORK/,
				// with the one-element array and the flag 1; this method adds only logging and
				// rethrow around that call.
				ComUtil.IsFile(strSurveyYouchiWorkPath, "SURVEY/YOUCHI/WORK/", reservedFileNameArray, intMedNo, 1);
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\YOUCHI\\WORKフォルダのファイルチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyYouchiWorkPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				throw;
			}
			logger.Info("END");
			return;
		}
		public void SurveyYouchiWorkFolderCheck(string strSurveyYouchiWorkPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				//フォルダ（サブ）配下のフォルダ（サブサブ）内ファイルチェック
				string[] subFolderList = ComUtil.GetFolder(strSurveyYouchiWorkPath);
				// GetFolder supplies bare folder names, not full paths, so each full path is
				// rebuilt by joining it to the parent with a backslash.
				for (int i = 0; subFolderList.Length > i; i++)
				{
					// Files are recorded before the duplicate test, so the contents of a folder
					// skipped below are still recorded.
					SurveyYouchiWorkSubCheck(strSurveyYouchiWorkPath + "\\" + subFolderList[i], intMedNo);

					//フォルダ（サブサブ）重複フォルダの場合、以降のチェック除外
					if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf("SURVEY/YOUCHI/WORK/" + subFolderList[i].ToUpper(new CultureInfo("ja-JP", false))) > -1)
					{
						// The lookup key is the label plus the upper-cased name, e.g. folder
						// ysiryo_01 gives SURVEY/YOUCHI/WORK/YSIRYO_01. A hit skips the naming
						// check, so that folder gets neither 3043 nor 3044. CultureInfo with
						// useUserOverride false keeps upper-casing independent of the machine's
						// user settings.
						continue;
					}

					//フォルダ（サブサブ）命名規則チェック
					if (SubSubFolderNameCheck(subFolderList[i].ToUpper(new CultureInfo("ja-JP", false)), new string[] { "YSIRYO_*", "YKYOK_*", "YKYOS_*", "YTENKN_*", "YMENSK_*", "YZISKZ_*" }))
					{
						//NOTE:エラー処理で存在しない階層を見ようとしないよう上位層のフォルダ存在チェックは実装なし
						string strErrHead = ComUtil.SetPathEcd14(1, "SURVEY/YOUCHI/WORK/", "0");
						// Every subfolder that reaches this point produces an error. It is code
						// 3044 when SubSubFolderNameCheck returns true for the upper-cased name
						// against the six patterns, and 3043 otherwise. Either way the
						// original-case name is the message argument.
						ComUtil.ErrOutPut(intMedNo, "SURVEY/YOUCHI/WORK/", strErrHead + "3044", new string[] { subFolderList[i] });
					}
					else
					{
						string strErrMessage = ComUtil.SetPathEcd14(1, "SURVEY/YOUCHI/WORK/", "0");
						ComUtil.ErrOutPut(intMedNo, "SURVEY/YOUCHI/WORK/", strErrMessage + "3043", new string[] { subFolderList[i] });
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\YOUCHI\\WORKフォルダのフォルダチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyYouchiWorkPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				throw;
			}
			logger.Info("END");
			return;
		}
		public void SurveyYouchiWorkSubCheck(string strSurveyYouchiWorkSubPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				//ファイル格納状態チェック
				string[] files = { };
				// The returned entries are file names, which are later appended to a relative
				// path.
				files = ComUtil.GetFile(strSurveyYouchiWorkSubPath);

				// Only the first entry is tested for blankness, and returning here skips the END
				// log line.
				if (files.Length == 0 || string.IsNullOrEmpty(files[0].Trim()))
				{
					return;
				}
				//ファイル格納状態チェック
				for (int i = 0; files.Length > i; i++)
				{
					// Path.GetFileName on the folder path yields its last segment, so folder
					// ...\WORK\YKYOK_02 and file a.pdf are recorded as YOUCHI\WORK\YKYOK_02\a.pdf
					// under SURVEY.
					CheckUtil.RecordFileName(intMedNo, "SURVEY", @"YOUCHI\WORK\" + Path.GetFileName(strSurveyYouchiWorkSubPath) + @"\" + files[i]);
				}
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\YOUCHI\\WORKフォルダのサブフォルダチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyYouchiWorkSubPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				throw;
			}
			logger.Info("END");
			return;
		}
		//YOUCHI\DATAフォルダチェック
		public void SurveyYouchiDataCheck(string strSurveyYouchiDataPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				//ファイルチェック
				SurveyYouchiDataFileCheck(strSurveyYouchiDataPath, intMedNo);
				//フォルダチェック
				SurveyYouchiDataFolderCheck(strSurveyYouchiDataPath, intMedNo);
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\YOUCHI\\DATAフォルダのチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyYouchiDataPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				// As in WORK, a failure in the DATA file check prevents the folder check.
				throw;
			}
			logger.Info("END");
			return;
		}
		public void SurveyYouchiDataFileCheck(string strSurveyYouchiDataPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				string[] reservedFileNameArray = { "" };
				// Same IsFile call as for WORK, with the label SURVEY/YOUCHI/DATA/.
				ComUtil.IsFile(strSurveyYouchiDataPath, "SURVEY/YOUCHI/DATA/", reservedFileNameArray, intMedNo, 1);
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\YOUCHI\\DATAフォルダのファイルチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyYouchiDataPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				throw;
			}
			logger.Info("END");
			return;
		}
		public void SurveyYouchiDataFolderCheck(string strSurveyYouchiDataPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				//フォルダ（サブ）配下のフォルダ（サブサブ）内ファイルチェック
				string[] subFolderList = ComUtil.GetFolder(strSurveyYouchiDataPath);
				for (int i = 0; subFolderList.Length > i; i++)
				{
					// Recording happens before the duplicate skip, as in WORK.
					SurveyYouchiDataSubCheck(strSurveyYouchiDataPath + "\\" + subFolderList[i], intMedNo);

					//フォルダ（サブサブ）重複フォルダの場合、以降のチェック除外
					if (BaseProperty.subSubFolderDuplicateCheckList.IndexOf("SURVEY/YOUCHI/DATA/" + subFolderList[i].ToUpper(new CultureInfo("ja-JP", false))) > -1)
					{
						// The key uses the DATA label, so a WORK folder with the same name does
						// not cause a skip here.
						continue;
					}

					//フォルダ（サブサブ）命名規則チェック
					if (SubSubFolderNameCheck(subFolderList[i].ToUpper(new CultureInfo("ja-JP", false)), new string[] { "YSIRYO_*", "YKYOK_*", "YKYOS_*", "YTENKN_*", "YMENSK_*", "YZISKZ_*" }))
					{
						//NOTE:エラー処理で存在しない階層を見ようとしないよう上位層のフォルダ存在チェックは実装なし
						string strErrHead = ComUtil.SetPathEcd14(1, "SURVEY/YOUCHI/DATA/", "0");
						// As in WORK, 3044 goes with a true result from SubSubFolderNameCheck and
						// 3043 with a false one.
						ComUtil.ErrOutPut(intMedNo, "SURVEY/YOUCHI/DATA/", strErrHead + "3044", new string[] { subFolderList[i] });
					}
					else
					{
						string strErrMessage = ComUtil.SetPathEcd14(1, "SURVEY/YOUCHI/DATA/", "0");
						ComUtil.ErrOutPut(intMedNo, "SURVEY/YOUCHI/DATA/", strErrMessage + "3043", new string[] { subFolderList[i] });
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\YOUCHI\\DATAフォルダのフォルダチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyYouchiDataPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				throw;
			}
			logger.Info("END");
			return;
		}
		public void SurveyYouchiDataSubCheck(string strSurveyYouchiDataSubPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				//ファイル格納状態チェック
				string[] files = { };
				files = ComUtil.GetFile(strSurveyYouchiDataSubPath);

				// An empty or blank-first result returns early and skips the END log.
				if (files.Length == 0 || string.IsNullOrEmpty(files[0].Trim()))
				{
					return;
				}
				//ファイル格納状態チェック
				for (int i = 0; files.Length > i; i++)
				{
					CheckUtil.RecordFileName(intMedNo, "SURVEY", @"YOUCHI\DATA\" + Path.GetFileName(strSurveyYouchiDataSubPath) + @"\" + files[i]);
				}
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\YOUCHI\\DATAフォルダのサブフォルダチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyYouchiDataSubPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				throw;
			}
			logger.Info("END");
			return;
		}
		//YOUCHI\OTHRSフォルダチェック
		public void SurveyYouchiOthersCheck(string strSurveyYouchiOthersPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				//ファイルチェック
				SurveyYouchiOthersFileCheck(strSurveyYouchiOthersPath, intMedNo);
				//フォルダチェック
				SurveyYouchiOthersFolderCheck(strSurveyYouchiOthersPath, intMedNo);
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\YOUCHI\\OTHRSフォルダのチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyYouchiOthersPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				throw;
			}
			logger.Info("END");
			return;
		}
		public void SurveyYouchiOthersFileCheck(string strSurveyYouchiOthersPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				//ファイル格納状態チェック
				string[] files = { };
				files = ComUtil.GetFile(strSurveyYouchiOthersPath);

				// Returning here skips the END log line.
				if (files.Length == 0 || string.IsNullOrEmpty(files[0].Trim()))
				{
					return;
				}
				//ファイル格納状態チェック
				for (int i = 0; files.Length > i; i++)
				{
					// Files sit directly under OTHRS, so no subfolder segment is added: memo.txt
					// becomes YOUCHI\OTHRS\memo.txt. No reserved-name or naming check is applied.
					CheckUtil.RecordFileName(intMedNo, "SURVEY", @"YOUCHI\OTHRS\" + files[i]);
				}
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\YOUCHI\\OTHRSフォルダのファイルチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyYouchiOthersPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				throw;
			}
			logger.Info("END");
			return;
		}
		public void SurveyYouchiOthersFolderCheck(string strSurveyYouchiOthersPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				string[] subFolders = { };
				// Unlike WORK and DATA, OTHRS subfolders are not enumerated; this IsFolder call
				// with an empty array and flag 0 is the whole folder check.
				ComUtil.IsFolder(strSurveyYouchiOthersPath, "SURVEY/YOUCHI/OTHRS/", subFolders, intMedNo, 0);
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\YOUCHI\\OTHRSフォルダのフォルダチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyYouchiOthersPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				throw;
			}
			logger.Info("END");
			return;
		}

		/// <summary>
		/// SURVEY・DOC フォルダ用チェック
		/// </summary>
		/// <param name="strSurveyDocPath"></param>
		/// <param name="intMedNo"></param>
		public void SurveyDocCheck(string strSurveyDocPath, int intMedNo)
		{
			logger.Info("START");
			try
			{
				//下位フォルダチェック
				string[] subFolders = { };
				// This is the same IsFolder call pattern as for OTHRS, run before any file is
				// looked at.
				ComUtil.IsFolder(strSurveyDocPath, "SURVEY/DOC/", subFolders, intMedNo, 0);

				//ファイルチェック
				string[] files = { };
				files = ComUtil.GetFile(strSurveyDocPath);
				// With no files, or a blank first entry, both loops and the END log are skipped.
				if (files.Length == 0 || string.IsNullOrEmpty(files[0].Trim()))
				{
					return;
				}
				//ファイル格納状態チェック
				for (int i = 0; i < files.Length; i++)
				{
					bool yobiFlg = false;
					// The comparison ignores case, so SPECS001.PDF matches specs001.pdf in the
					// list. The loop keeps going after a match, which does not change the result.
					foreach (string reservedFileName in BaseProperty.yobiFileList)
					{
						if (string.Equals(reservedFileName, files[i], StringComparison.OrdinalIgnoreCase))
						{
							yobiFlg = true;
						}
					}
					// A file matching no entry in yobiFileList is reported as 3188 with its name.
					if (!yobiFlg)
					{
						string strErrMessage = ComUtil.SetPathEcd14(1, "SURVEY/DOC/", "0");
						ComUtil.ErrOutPut(intMedNo, "SURVEY/DOC/", strErrMessage + "3188", new string[] { files[i] });
					}
				}
				//保留チェック
				for (int i = 0; i < files.Length; i++)
				{
					// Every file goes through NameCheck, including ones found in yobiFileList, so
					// one file can produce both 3188 and 3189.
					string strSncr = NameCheck(files[i]);
					if ("sncrError".Equals(strSncr))
					{
						string strErrMessage = ComUtil.SetPathEcd14(1, "SURVEY/DOC/", "0");
						ComUtil.ErrOutPut(intMedNo, "SURVEY/DOC/", strErrMessage + "3189", new string[] { files[i] });
					}
					else if ("sncrWarn".Equals(strSncr))
					{
						string strErrMessage = ComUtil.SetPathEcd14(1, "SURVEY/DOC/", "0");
						ComUtil.ErrOutPut(intMedNo, "SURVEY/DOC/", strErrMessage + "3190", new string[] { files[i] });
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\DOCフォルダのチェックでエラーが発生しました。", ex);
				logger.Error("チェック対象フォルダパス：" + strSurveyDocPath);
				logger.Error("メディア番号：" + intMedNo.ToString());
				throw;
			}
			logger.Info("END");
			return;
		}
		/*******************************************************************/
		/// <summary>
		/// DOCフォルダのファイル名命名規則チェック
		/// </summary>
		/// <param name="strFileName">ファイル名</param>
		/// <returns>チェック結果(sncrOK:OK,sncrError:NG)</returns>
		public string NameCheck(string strFileName)
		{
			logger.Info("START");
			try
			{
				// The result starts as sncrError, so each early return below reports a failure.
				string strResult = "sncrError";
				// The name minus its extension must be exactly 8 characters: SPECS001.pdf is 12
				// minus 4 and passes, SPECS1.pdf is 6 and fails. This also keeps the Substring
				// calls below in range, and a null name is caught before GetExtension.
				if (string.IsNullOrEmpty(strFileName) || strFileName.Length - Path.GetExtension(strFileName).Length != 8)
				{
					return strResult;
				}
				// The prefix test is case-sensitive, so specs001.pdf fails even though DOC's
				// reserved-name check ignores case.
				if (!("SPECS".Equals(strFileName.Substring(0, 5))) && !("MEETS".Equals(strFileName.Substring(0, 5))) && !("SUVRP".Equals(strFileName.Substring(0, 5))))
				{
					return strResult;
				}
				else if (!StringUtil.IsDigit(strFileName.Substring(5, 1)))
				{
					// Characters 5, 6 and 7 must each pass StringUtil.IsDigit.
					return strResult;
				}
				else if (!StringUtil.IsDigit(strFileName.Substring(6, 1)))
				{
					return strResult;
				}
				else if (!StringUtil.IsDigit(strFileName.Substring(7, 1)))
				{
					return strResult;
				}
				else if ("000".Equals(strFileName.Substring(5, 3)))
				{
					// All zeros is rejected, so the number must run from 001 to 999; SPECS000.doc
					// fails.
					return strResult;
				}
				else
				{
					// Example: MEETS012.xlsx has a 13 − 5 = 8 character base, an allowed prefix
					// and digits 012, so it returns sncrOK.
					strResult = "sncrOK";
				}
				// The END log is reached only on the success path.
				logger.Info("END");
				return strResult;
			}
			catch (Exception ex)
			{
				logger.Error("SURVEY\\DOC フォルダ用命名規則チェックでエラーが発生しました。", ex);
				logger.Error("ファイル名：" + strFileName);
				// The exception is rethrown after the file name is logged, so it ends
				// SurveyDocCheck through that method's own handler.
				throw;
			}
		}
	}
}
