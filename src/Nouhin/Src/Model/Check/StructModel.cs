/*
 * Checks a delivery's folder structure against a template. It covers REPORT, REPORT/ORG, DRAWING,
 * BORING with six sub-folders, and SURVEY with six sub-folders. For each folder it asks
 * FileFolderExistsCheckUtil for the folder and XML status, looks for a matching entry in
 * BaseProperty.hozonFilePropertyList, and passes any findings to ComUtil.ErrOutPut instead of
 * throwing. CheckStruct runs the checks in a fixed order, ending with KiteiGaiFileCheck, which
 * hands listed files that are not exempt to IsNotNeedFile. All input comes from static
 * BaseProperty state, which must be filled before any check runs. Every method logs START and END
 * and logs and rethrows exceptions.
 */
using log4net;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using System;
using System.Globalization;


namespace Nouhin.Src.Model.Check
{
	/**********************************************************/
	/** @brief Structフォルダチェッククラス
	/**
	/** @date 2020/01/xx
	/**********************************************************/
	public class StructModel : BaseModel
	{
		/// <summary>
		/// Structフォルダ
		/// </summary>
		string checkFolderPath = "";

		/// <summary>
		/// Structフォルダチェッククラスコンストラクタ
		/// </summary>
		public StructModel()
		{
		}

		/// <summary>
		/// Structフォルダチェッククラスコンストラクタ
		/// </summary>
		/// <param name="argFolderPath">Struct直下のフォルダのパス</param>
		public StructModel(string argFolderPath)
		{
			this.checkFolderPath = argFolderPath;
		}

		/// <summary>
		/// Structフォルダチェック
		/// </summary>
		public void CheckStruct()
		{
			// No step returns a result, and no step's outcome gates the next one. Findings go to
			// ComUtil.ErrOutPut, so every step runs and a single call can report several problems,
			// unless a step throws.
			logger.Info("START");

			// Order decides the order of reported errors and which steps are skipped when one
			// throws. KiteiGaiFileCheck comes last and reads the same name lists (AryRepFileName,
			// AryBoringFileName, ListSurveyFileName and the rest) that the earlier existence
			// checks use.
			try
			{
				//REPORTフォルダチェック
				ReportDataCheck();
				//REPORT/ORGフォルダチェック
				ReportOrgDataCheck();
				//DRAWINGフォルダチェック
				DrawingDataCheck();
				//BORINGフォルダチェック
				BoringDataCheck();
				//SURVEYフォルダチェック
				SurveyDataCheck();
				//規定外ファイルチェック
				KiteiGaiFileCheck();

			}
			catch (Exception ex)
			{
				// The failing step has already logged this exception with its own message, so it
				// appears in the log twice. Here ex is appended to the message string rather than
				// passed as log4net's separate exception argument.
				logger.Error("Structフォルダチェックでエラーが発生しました。" + ex);
				// throw; keeps the original stack trace, so the caller still sees where inside the
				// step the failure arose.
				throw;
			}

			// Written only when all six steps completed without an exception.
			logger.Info("END");
		}

		/// <summary>
		/// REPORTフォルダチェック
		/// </summary>
		public void ReportDataCheck()
		{
			// REPORT is checked in three stages: the folder's status, an entry for the folder in
			// the saved file list, and the status of the REPORT XML. After that, IsNeedFile checks
			// the listed file names, whatever the earlier stages found.
			logger.Info("START");

			try
			{
				//REPORTフォルダ存在チェック
				switch (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FOLDER_REPORT))
				{
					// A missing folder is an error only when the template's NohinReport equals
					// NouhinbutsuPathRequired. An optional missing REPORT produces no output.
					// Either way, control goes on to the IsNeedFile call after the switch.
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist:
						//REPORTフォルダが必要かチェック
						if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinReport))
						{
							// The first argument is 1 and the path is empty. The code is built by
							// appending ERR_CHECK_STRUCT_DIR_NOT_EXIST to SetPathEcd14's result
							// for the folder, and the folder name goes as a fourth argument. The
							// other folder-missing reports in this class follow the same shape.
							ComUtil.ErrOutPut(1, "", ComUtil.SetPathEcd14(1, Constant.DATA_FOLDER_REPORT, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_STRUCT_DIR_NOT_EXIST, Constant.DATA_FOLDER_REPORT);
						}
						break;
					// With the folder present, a matching entry must exist in
					// hozonFilePropertyList. GetFileStatus results other than feNotExist and
					// feExists match no case, so they skip straight to the IsNeedFile call.
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feExists:
						//REPORT.XMLの記載がない場合、記載なしエラーを投げる
						bool isRepXml = false;
						// Linear scan for the first entry whose Folder matches. break stops at the
						// first hit because only presence matters. An empty list leaves isRepXml
						// false, which leads to the no-entry error when REPORT is required.
						for(int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
						{
							// Folder is upper-cased with a fresh ja-JP CultureInfo on each pass
							// before Equals. For example, a recorded "report" becomes "REPORT", so
							// case differences in the entry do not matter as long as the constant
							// is written in upper case.
							if (Constant.DATA_FOLDER_REPORT.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
							{
								isRepXml = true;
								break;
							}
						}

						// The folder exists but has no entry. This is reported with
						// XML_PATH_REPORT as the path, and only when REPORT is required. The
						// XML-status checks in the else branch do not run on this path.
						if (!isRepXml)
						{
							//REPORTフォルダが必要かチェック
							if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinReport))
							{
								ComUtil.ErrOutPut(1, Constant.XML_PATH_REPORT, ComUtil.SetPathEcd14(1, Constant.XML_PATH_REPORT, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_REPORT_REPORT_XML_VERIFY_ERR);

							}
						}
						else
						{
							//REPORT.XMLが重複かつ相違する場合エラー3134を投げる
							if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_REP_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
							{
								// The literal "3134" is appended in place of a named constant.
								// GetFileStatus is called again in the else-if, so the status is
								// evaluated a second time whenever this first test fails.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_REPORT, ComUtil.SetPathEcd14(1, Constant.XML_PATH_REPORT, Constant.NOHIN_ZERO) + "3134");
							}
							else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_REP_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
							{
								// The folder and its entry exist but the XML is missing. This is
								// reported without looking at NohinReport, unlike the two
								// template-dependent errors above.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_REPORT, ComUtil.SetPathEcd14(1, Constant.XML_PATH_REPORT, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_REPORT_FILE_DIR_VERIFY_ERR);
							}
						}
						// No branch in this method returns early. The per-file check below
						// therefore runs even after a missing folder, entry or XML has been
						// reported.
						break;
				}


				//REPORTフォルダ配下のファイル存在チェック
				FileFolderExistsCheckUtil.IsNeedFile(BaseProperty.xmlFileProperty.AryRepFileName, BaseProperty.hozonFilePropertyList, BaseProperty.xmlFileProperty.ReportXmlMedNo, Constant.DATA_FOLDER_REPORT, Constant.XML_PATH_REPORT);

			}
			catch (Exception ex)
			{
				// The exception goes to log4net as a separate argument, then is rethrown. When
				// called from CheckStruct, this aborts the remaining steps there.
				logger.Error("REPORTフォルダデータ構成チェックでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");
		}
		
		/// <summary>
		/// REPORT/ORGフォルダチェック
		/// </summary>
		public void ReportOrgDataCheck()
		{
			// REPORT/ORG has no folder-status or entry stage. It only checks the names in
			// AryReportOrgFileName against the saved list, passing ReportXmlMedNo, the same media
			// number REPORT uses.
			logger.Info("START");

			try
			{
				//REPORT/ORGフォルダ配下のファイル存在チェック
				FileFolderExistsCheckUtil.IsNeedFile(BaseProperty.xmlFileProperty.AryReportOrgFileName, BaseProperty.hozonFilePropertyList, BaseProperty.xmlFileProperty.ReportXmlMedNo, Constant.PATH_FOLDER_REPORT_ORG, Constant.XML_PATH_REPORT_ORG);

			}
			catch (Exception ex)
			{
				// Logged and rethrown like the other steps, so CheckStruct skips DRAWING and
				// everything after it.
				logger.Error("REPORT/ORGフォルダデータ構成チェックでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");

		}
		
		/// <summary>
		/// DRAWINGフォルダチェック
		/// </summary>
		public void DrawingDataCheck()
		{
			// Same three-stage pattern as REPORT, driven by NohinDrawing, DATA_FILE_DRAW_XML,
			// AryDrwFileName and DrawingXmlMedNo. No branch returns, so the closing IsNeedFile
			// always runs unless something throws.
			logger.Info("START");

			try
			{
				//DRAWINGフォルダ存在チェック
				switch (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FOLDER_DRAWING))
				{
					// A missing DRAWING folder is reported only when NohinDrawing equals
					// NouhinbutsuPathRequired. The error code is built from XML_PATH_DRAWING, and
					// DATA_FOLDER_DRAWING goes as the fourth argument.
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist:
						//DRAWINGフォルダが必要かチェック
						if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinDrawing))
						{
							ComUtil.ErrOutPut(1, "", ComUtil.SetPathEcd14(1, Constant.XML_PATH_DRAWING, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_STRUCT_DIR_NOT_EXIST, Constant.DATA_FOLDER_DRAWING);
						}
						break;
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feExists:
						//DRAWING.XMLの記載がない場合、記載なしエラーを投げる
						bool isDrwXml = false;
						for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
						{
							// First-match scan of the saved entries for an upper-cased Folder
							// equal to DATA_FOLDER_DRAWING. An empty list leaves isDrwXml false.
							if (Constant.DATA_FOLDER_DRAWING.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
							{
								isDrwXml = true;
								break;
							}
						}

						// No entry for an existing DRAWING folder: reported only when the template
						// requires DRAWING, and the XML stage is then skipped.
						if (!isDrwXml)
						{
							//DRAWINGフォルダが必要かチェック
							if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinDrawing))
							{
								ComUtil.ErrOutPut(1, Constant.XML_PATH_DRAWING, ComUtil.SetPathEcd14(1, Constant.XML_PATH_DRAWING, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_DRAWING_DRAWING_XML_VERIFY_ERR);

							}
						}
						else
						{
							//DRAWING.XMLが重複かつ相違する場合エラー3137を投げる
							if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_DRAW_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
							{
								// The literal "3137" is appended directly. Processing still
								// continues to the per-file check after this report.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_DRAWING, ComUtil.SetPathEcd14(1, Constant.XML_PATH_DRAWING, Constant.NOHIN_ZERO) + "3137");
							}
							else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_DRAW_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
							{
								// A missing DRAWING XML is reported regardless of NohinDrawing.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_DRAWING, ComUtil.SetPathEcd14(1, Constant.XML_PATH_DRAWING, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_DRAWING_FILE_DIR_VERIFY_ERR);
							}
						}
						break;
				}


				//DRAWINGフォルダ配下のファイル存在チェック
				FileFolderExistsCheckUtil.IsNeedFile(BaseProperty.xmlFileProperty.AryDrwFileName, BaseProperty.hozonFilePropertyList, BaseProperty.xmlFileProperty.DrawingXmlMedNo, Constant.DATA_FOLDER_DRAWING, Constant.XML_PATH_DRAWING);

			}
			catch (Exception ex)
			{
				logger.Error("DRAWINGフォルダデータ構成チェックでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");
		}
		
		/// <summary>
		/// BORINGフォルダチェック
		/// </summary>
		public void BoringDataCheck()
		{
			// Unlike REPORT and DRAWING, each failure in the folder or XML stage returns at once.
			// That skips the BORING file check and all six sub-folder checks. A
			// duplicate-and-differ XML is the only reported case that still goes on.
			logger.Info("START");

			try
			{
				//BORINGフォルダ存在チェック
				switch (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FOLDER_BORING))
				{
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist:
						//BORINGフォルダが必要かチェック
						if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinBoring))
						{
							ComUtil.ErrOutPut(1, "", ComUtil.SetPathEcd14(1, Constant.DATA_FOLDER_BORING, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_STRUCT_DIR_NOT_EXIST, Constant.DATA_FOLDER_BORING);
						}
						// return rather than break, so with no BORING folder nothing below runs,
						// whether or not an error was reported. Because the return sits inside
						// try, the END log line is not written on this path.
						return;
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feExists:
						//BORING.XMLの記載がない場合、記載なしエラーを投げる
						bool isBoringXml = false;
						for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
						{
							// Same first-match scan, against DATA_FOLDER_BORING.
							if (Constant.DATA_FOLDER_BORING.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
							{
								isBoringXml = true;
								break;
							}
						}

						if (!isBoringXml)
						{
							//BORINGフォルダが必要かチェック
							if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinBoring))
							{
								ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_BORING_BORING_XML_VERIFY_ERR);

							}
							// This also returns when BORING is optional. Without an entry, neither
							// the BORING file check nor any sub-folder check is attempted.
							return;
						}
						else
						{
							//BORING.XMLが重複かつ相違する場合エラー3149を投げる
							if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_BOR_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
							{
								// The literal "3149" is appended directly. No return follows, so
								// the file and sub-folder checks still run.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING, Constant.NOHIN_ZERO) + "3149");
							}
							else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_BOR_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
							{
								ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_BORING_FILE_DIR_VERIFY_ERR);
								// A missing BORING XML ends the method whatever NohinBoring says.
								return;
							}
						}
						// Reached when the folder exists, has an entry, and its XML exists or is
						// only duplicated-and-different, or for any other folder status. The six
						// sub-folder checks that follow each run only when their own name list is
						// non-empty.
						break;
				}


				//BORINGフォルダ配下のファイル存在チェック
				FileFolderExistsCheckUtil.IsNeedFile(BaseProperty.xmlFileProperty.AryBoringFileName, BaseProperty.hozonFilePropertyList, BaseProperty.xmlFileProperty.BoringXmlMedNo, Constant.DATA_FOLDER_BORING, Constant.XML_PATH_BORING);

				//DATA配下のファイル存在チェック
				BoringDataDataCheck();
				//LOG配下のファイル存在チェック
				BoringLogDataCheck();
				//DRA配下のファイル存在チェック
				BoringDraDataCheck();
				//PIC配下のファイル存在チェック
				BoringPicDataCheck();
				//TEST配下のファイル存在チェック
				BoringTestDataCheck();
				//OTHRS配下のファイル存在チェック
				BoringOthrsDataCheck();

			}
			catch (Exception ex)
			{
				// Exceptions from the sub-folder checks are logged once in the sub-check, again
				// here, and a third time in CheckStruct.
				logger.Error("BORINGフォルダデータ構成チェックでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");
		}
		
		/// <summary>
		/// BORING\DATAフォルダチェック
		/// </summary>
		public void BoringDataDataCheck()
		{
			// Runs only when AryBoringDataFileName has at least one name. An empty array means
			// nothing is expected in BORING/DATA, and the method just logs START and END. With
			// names present, a missing entry is reported if BORING is required but, unlike PIC,
			// TEST and OTHRS, it does not stop the file check.
			logger.Info("START");

			try
			{ 
				//[BORING\DATA]フォルダ配下のファイルがある場合
				if (BaseProperty.xmlFileProperty.AryBoringDataFileName.Length != 0)
				{
					//BORING.XMLの記載がない場合、記載なしエラーを投げる
					bool isBoringDataXml = false;
					for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
					{
						// The scan compares against DATA_FOLDER_BORING_DATA. The path passed to
						// ErrOutPut and IsNeedFile is the separate constant XML_PATH_BORING_DATA.
						if (Constant.DATA_FOLDER_BORING_DATA.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
						{
							isBoringDataXml = true;
							break;
						}
					}

					if (!isBoringDataXml)
					{
						//BORING/DATAフォルダが必要かチェック
						if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinBoring))
						{
							// The literal "3033" is shared by all six BORING sub-folder checks.
							// The sub-folder path is passed as both the path and the fourth
							// argument. Whether the folder is required is decided by NohinBoring,
							// the same setting that governs BORING itself.
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_DATA, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_DATA, Constant.NOHIN_ZERO) + "3033", Constant.XML_PATH_BORING_DATA);
						}
					}
					//BORING/DATA配下のファイル存在チェック
					FileFolderExistsCheckUtil.IsNeedFile(BaseProperty.xmlFileProperty.AryBoringDataFileName, BaseProperty.hozonFilePropertyList, BaseProperty.xmlFileProperty.BoringXmlMedNo, Constant.DATA_FOLDER_BORING_DATA, Constant.XML_PATH_BORING_DATA);

				}

			}
			catch (Exception ex)
			{
				// Logged and rethrown; BoringDataCheck's catch then logs it again.
				logger.Error("BORING\\DATAﾌｫﾙﾀﾞのﾁｪｯｸでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");

		}
		
		/// <summary>
		/// BORING\LOGフォルダチェック
		/// </summary>
		public void BoringLogDataCheck()
		{
			// Same structure as the DATA check, for BORING/LOG. It runs only when
			// AryBoringLogFileName is non-empty, scans for an entry, and reports "3033"
			// conditionally. IsNeedFile with BoringXmlMedNo then runs whether or not an entry was
			// found.
			logger.Info("START");

			try
			{
				//[BORING\LOG]フォルダ配下のファイルがある場合
				if (BaseProperty.xmlFileProperty.AryBoringLogFileName.Length != 0)
				{
					//BORING.XMLの記載がない場合、記載なしエラーを投げる
					bool isBoringLogXml = false;
					for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
					{
						// First-match scan for an upper-cased Folder equal to
						// DATA_FOLDER_BORING_LOG.
						if (Constant.DATA_FOLDER_BORING_LOG.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
						{
							isBoringLogXml = true;
							break;
						}
					}

					if (!isBoringLogXml)
					{
						//BORING/LOGフォルダが必要かチェック
						if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinBoring))
						{
							// Reported only when NohinBoring marks BORING as required. There is no
							// return, so the file check below still runs.
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_LOG, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_LOG, Constant.NOHIN_ZERO) + "3033", Constant.XML_PATH_BORING_LOG);
						}
					}
					//BORING/LOG配下のファイル存在チェック
					FileFolderExistsCheckUtil.IsNeedFile(BaseProperty.xmlFileProperty.AryBoringLogFileName, BaseProperty.hozonFilePropertyList, BaseProperty.xmlFileProperty.BoringXmlMedNo, Constant.DATA_FOLDER_BORING_LOG, Constant.XML_PATH_BORING_LOG);

				}

			}
			catch (Exception ex)
			{
				logger.Error("BORING\\LOGﾌｫﾙﾀﾞのﾁｪｯｸでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");

		}
		
		/// <summary>
		/// BORING\DRAフォルダチェック
		/// </summary>
		public void BoringDraDataCheck()
		{
			// Same structure as the DATA and LOG checks, for BORING/DRA, gated on
			// AryBoringDraFileName being non-empty. No path returns early.
			logger.Info("START");

			try
			{
				//[BORING\DRA]フォルダ配下のファイルがある場合
				if (BaseProperty.xmlFileProperty.AryBoringDraFileName.Length != 0)
				{
					//BORING.XMLの記載がない場合、記載なしエラーを投げる
					bool isBoringDraXml = false;
					for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
					{
						// First-match scan for an upper-cased Folder equal to
						// DATA_FOLDER_BORING_DRA.
						if (Constant.DATA_FOLDER_BORING_DRA.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
						{
							isBoringDraXml = true;
							break;
						}
					}

					if (!isBoringDraXml)
					{
						//BORING/DRAフォルダが必要かチェック
						if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinBoring))
						{
							// The literal "3033" again, with the DRA path as both the path and the
							// fourth argument.
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_DRA, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_DRA, Constant.NOHIN_ZERO) + "3033", Constant.XML_PATH_BORING_DRA);
						}
					}
					//BORING/DRA配下のファイル存在チェック
					FileFolderExistsCheckUtil.IsNeedFile(BaseProperty.xmlFileProperty.AryBoringDraFileName, BaseProperty.hozonFilePropertyList, BaseProperty.xmlFileProperty.BoringXmlMedNo, Constant.DATA_FOLDER_BORING_DRA, Constant.XML_PATH_BORING_DRA);

				}

			}
			catch (Exception ex)
			{
				logger.Error("BORING\\DRAﾌｫﾙﾀﾞのﾁｪｯｸでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");

		}
		
		/// <summary>
		/// BORING\PICフォルダチェック
		/// </summary>
		public void BoringPicDataCheck()
		{
			// PIC adds an XML stage for DATA_FILE_BOR_COREPIC_XML after the entry scan. Both a
			// missing entry and a missing XML return before IsNeedFile, so in those cases no
			// per-file errors are reported for PIC.
			logger.Info("START");

			try
			{
				//[BORING\PIC]フォルダ配下のファイルがある場合
				if (BaseProperty.xmlFileProperty.AryBoringPicFileName.Length != 0)
				{
					//BORING.XMLの記載がない場合、記載なしエラーを投げる
					bool isBoringPicXml = false;
					for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
					{
						if (Constant.DATA_FOLDER_BORING_PIC.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
						{
							isBoringPicXml = true;
							break;
						}
					}

					if (!isBoringPicXml)
					{
						//BORING/PICフォルダが必要かチェック
						if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinBoring))
						{
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_PIC, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_PIC, Constant.NOHIN_ZERO) + "3033", Constant.XML_PATH_BORING_PIC);
						}
						// This returns even when BORING is optional, skipping the XML stage and
						// the file check.
						return;
					}
					else
					{
						//COREPIC.XMLが重複かつ相違する場合エラー3144を投げる
						if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_BOR_COREPIC_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
						{
							// For a duplicate-and-differ XML, the first argument is not the fixed
							// 1. It is the first element of GetErrorMediaNums for that XML,
							// converted with Convert.ToInt32. The method then goes on to the
							// per-file check.
							ComUtil.ErrOutPut(Convert.ToInt32(FileFolderExistsCheckUtil.GetErrorMediaNums(Constant.DATA_FILE_BOR_COREPIC_XML)[0]), Constant.XML_PATH_BORING_PIC, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_PIC, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_BORING_PIC_PATTERN_VERIFY_ERR);
						}
						else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_BOR_COREPIC_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
						{
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_PIC, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_PIC, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_BORING_PIC_FILE_DIR_VERIFY_ERR);
							// A missing COREPIC XML ends the method without checking the PIC file
							// names.
							return;
						}
					}

					//BORING/PIC配下のファイル存在チェック
					FileFolderExistsCheckUtil.IsNeedFile(BaseProperty.xmlFileProperty.AryBoringPicFileName, BaseProperty.hozonFilePropertyList, BaseProperty.xmlFileProperty.BoringXmlMedNo, Constant.DATA_FOLDER_BORING_PIC, Constant.XML_PATH_BORING_PIC);

				}

			}
			catch (Exception ex)
			{
				logger.Error("BORING\\PICﾌｫﾙﾀﾞのﾁｪｯｸでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");

		}
		
		/// <summary>
		/// BORING\TESTフォルダチェック
		/// </summary>
		public void BoringTestDataCheck()
		{
			// Runs only when ListBoringTestFileName, a list rather than an array, has any element.
			// GRNDTST and STLIST XMLs are checked in that order. A missing one returns before the
			// rest, while duplicate-and-differ only reports. The file check uses
			// IsNeedFileNoScopeDtd instead of IsNeedFile.
			logger.Info("START");

			try
			{
				//[BORING\TEST]フォルダ配下のファイルがある場合
				if (BaseProperty.xmlFileProperty.ListBoringTestFileName.Count > 0)
				{
					//BORING.XMLの記載がない場合、記載なしエラーを投げる
					bool isBoringTestXml = false;
					for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
					{
						if (Constant.DATA_FOLDER_BORING_TEST.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
						{
							isBoringTestXml = true;
							break;
						}
					}

					if (!isBoringTestXml)
					{
						//BORING/TESTフォルダが必要かチェック
						if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinBoring))
						{
							// The fourth argument is the literal "BORING/TEST", while the path
							// argument uses XML_PATH_BORING_TEST.
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_TEST, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_TEST, Constant.NOHIN_ZERO) + "3033", "BORING/TEST");
						}
						// Returns whether or not BORING is required, so neither XML is examined
						// without an entry.
						return;
					}
					else
					{
						//GRNDTST.XMLが重複かつ相違する場合エラー3150を投げる
						if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_BOR_GRNDTST_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
						{
							// Processing continues to the STLIST check after this report.
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_TEST, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_TEST, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_BORING_TEST_GRND_VERIFY_ERR);
						}
						else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_BOR_GRNDTST_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
						{
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_TEST, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_TEST, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_BORING_TEST_GRND_FILE_DIR_VERIFY_ERR);
							// A missing GRNDTST XML ends the method, so STLIST and the file names
							// are not examined.
							return;
						}

						//STLIST.XMLが重複かつ相違する場合エラー3152を投げる
						if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_BOR_STLIST_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
						{
							// Reached only after GRNDTST existed or was only
							// duplicated-and-different. After this report the file check still
							// runs.
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_TEST, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_TEST, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_BORING_TEST_STLIST_VERIFY_ERR);
						}
						else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_BOR_STLIST_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
						{
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_TEST, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_TEST, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_BORING_TEST_STLIST_FILE_DIR_VERIFY_ERR);
							// A missing STLIST XML returns before the TEST file names are checked.
							return;
						}
					}

					//BORING/TEST配下のファイル存在チェック
					FileFolderExistsCheckUtil.IsNeedFileNoScopeDtd(BaseProperty.xmlFileProperty.ListBoringTestFileName.ToArray(), BaseProperty.hozonFilePropertyList, BaseProperty.xmlFileProperty.BoringXmlMedNo, Constant.DATA_FOLDER_BORING_TEST, Constant.XML_PATH_BORING_TEST);

				}

			}
			catch (Exception ex)
			{
				logger.Error("BORING\\TESTﾌｫﾙﾀﾞのﾁｪｯｸでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");

		}

		/// <summary>
		/// BORING\OTHRSフォルダチェック
		/// </summary>
		public void BoringOthrsDataCheck()
		{
			// Same shape as the PIC check, for BORING/OTHRS with DATA_FILE_BOR_OTHRFLS_XML. It is
			// gated on AryBoringOthrsFileName being non-empty, and a missing entry or missing XML
			// returns before IsNeedFile.
			logger.Info("START");

			try
			{
				//[BORING\OTHRS]フォルダ配下のファイルがある場合
				if (BaseProperty.xmlFileProperty.AryBoringOthrsFileName.Length != 0)
				{
					//BORING.XMLの記載がない場合、記載なしエラーを投げる
					bool isBoringOthrsXml = false;
					for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
					{
						if (Constant.DATA_FOLDER_BORING_OTHRS.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
						{
							isBoringOthrsXml = true;
							break;
						}
					}

					if (!isBoringOthrsXml)
					{
						//BORING/OTHRSフォルダが必要かチェック
						if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinBoring))
						{
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_OTHRS, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_OTHRS, Constant.NOHIN_ZERO) + "3033", Constant.XML_PATH_BORING_OTHRS);
						}
						// Returns whether or not BORING is required.
						return;
					}
					else
					{
						//OTHRFLS.XMLが重複かつ相違する場合エラー3148を投げる
						if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_BOR_OTHRFLS_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
						{
							// As with PIC, the first argument is the first media number that
							// GetErrorMediaNums reports for the OTHRS XML, not 1.
							ComUtil.ErrOutPut(Convert.ToInt32(FileFolderExistsCheckUtil.GetErrorMediaNums(Constant.DATA_FILE_BOR_OTHRFLS_XML)[0]), Constant.XML_PATH_BORING_OTHRS, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_OTHRS, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_BORING_OTHRS_VERIFY_ERR);
						}
						else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_BOR_OTHRFLS_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
						{
							ComUtil.ErrOutPut(1, Constant.XML_PATH_BORING_OTHRS, ComUtil.SetPathEcd14(1, Constant.XML_PATH_BORING_OTHRS, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_BORING_OTHERS_FILE_DIR_VERIFY_ERR);
							// A missing OTHRS XML ends the method without checking the OTHRS file
							// names.
							return;
						}
					}

					//BORING/OTHRS配下のファイル存在チェック
					FileFolderExistsCheckUtil.IsNeedFile(BaseProperty.xmlFileProperty.AryBoringOthrsFileName, BaseProperty.hozonFilePropertyList, BaseProperty.xmlFileProperty.BoringXmlMedNo, Constant.DATA_FOLDER_BORING_OTHRS, Constant.XML_PATH_BORING_OTHRS);

				}

			}
			catch (Exception ex)
			{
				logger.Error("BORING\\OTHRSﾌｫﾙﾀﾞのﾁｪｯｸでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");

		}

		/// <summary>
		/// SURVEYフォルダチェック
		/// </summary>
		public void SurveyDataCheck()
		{
			// SURVEY is checked first, then KITEN, SUIJUN, CHIKEI, ROSEN, KASEN and YOUCHI, then
			// the survey file names. Any return ends the whole method, so a failure in one
			// sub-folder skips every later one and the final file check. Sub-folder requirements
			// come from surveyHissuFlgList, not templateProperty.
			logger.Info("START");

			try
			{
				//SURVEYフォルダ存在チェック
				switch (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FOLDER_SURV))
				{
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist:
						//SURVEYフォルダが必要かチェック
						if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinSurvey))
						{
							ComUtil.ErrOutPut(1, "", ComUtil.SetPathEcd14(1, Constant.DATA_FOLDER_SURV, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_STRUCT_DIR_NOT_EXIST, Constant.DATA_FOLDER_SURV);
						}
						// A missing SURVEY folder returns at once, so no sub-folder or file check
						// runs, whether or not NohinSurvey makes it required.
						return;

					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feExists:
						//SURVEY.XMLの記載がない場合、記載なしエラーを投げる
						bool isSurveyXml = false;
						for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
						{
							// First-match scan for an upper-cased Folder equal to
							// DATA_FOLDER_SURV. Any entry there, including one for a sub-folder
							// file, is enough to set isSurveyXml.
							if (Constant.DATA_FOLDER_SURV.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
							{
								isSurveyXml = true;
								break;
							}
						}

						if (!isSurveyXml)
						{
							//SURVEYフォルダが必要かチェック
							if (Constant.NouhinbutsuPathRequired.Equals(BaseProperty.templateProperty.NohinSurvey))
							{
								// The literal "3153" is passed with no fourth argument, unlike the
								// folder-missing report above.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY, Constant.NOHIN_ZERO) + "3153");
							}
							// Returns even when SURVEY is optional, skipping every sub-folder.
							return;
						}
						else
						{
							//SURVEY.XMLが重複かつ相違する場合エラー3154を投げる
							if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_SURVEY_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
							{
								// After this report, processing moves on to the KITEN sub-folder.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_MAIN_VERIFY_ERR);
							}
							else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_SURVEY_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
							{
								ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_MAIN_FILE_DIR_VERIFY_ERR);
								// A missing SURVEY XML ends the method regardless of NohinSurvey.
								return;
							}
						}
						break;
				}

				//SURVEY/KITENフォルダ存在チェック
				switch (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FOLDER_SURV_KTN))
				{
					// A missing KITEN folder is reported only when "shKITEN" is in
					// surveyHissuFlgList. break then moves on to SUIJUN, unlike a missing entry or
					// XML, which return.
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist:
						//SURVEY/KITENフォルダが必要かチェック
						if (BaseProperty.surveyHissuFlgList.Contains("shKITEN"))
						{
							ComUtil.ErrOutPut(1, "", ComUtil.SetPathEcd14(1, "SURVEY/KITEN", Constant.NOHIN_ZERO) + Constant.ERR_CHECK_STRUCT_DIR_NOT_EXIST, "SURVEY/KITEN");
						}
						break;

					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feExists:
						//SURV_KTN.XMLの記載がない場合、記載なしエラーを投げる
						bool isSurveyKtnXml = false;
						for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
						{
							// An entry counts for KITEN only when both tests pass: its upper-cased
							// Folder equals DATA_FOLDER_SURV, and its upper-cased FileName
							// contains KITEN followed by a backslash. For example, FileName
							// "kiten\a.xml" becomes "KITEN\A.XML" and matches, while "a.xml" does
							// not.
							if (Constant.DATA_FOLDER_SURV.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))) &&
								 BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false)).IndexOf("KITEN\\") > -1)
							{
								isSurveyKtnXml = true;
								break;
							}
						}

						if (!isSurveyKtnXml)
						{
							//SURVEY/KITENが必要かチェック
							if (BaseProperty.surveyHissuFlgList.Contains("shKITEN"))
							{
								// The literal "3156" is used. The method returns whether or not
								// KITEN is required, so SUIJUN and everything later is skipped.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_KTN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_KTN, Constant.NOHIN_ZERO) + "3156");

							}
							return;
						}
						else
						{
							//SURV_KTN.XMLが重複かつ相違する場合エラー3157を投げる
							if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_KTN_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
							{
								// The first argument is the first media number from
								// GetErrorMediaNums for the KITEN XML. Processing then continues
								// to SUIJUN.
								ComUtil.ErrOutPut(Convert.ToInt32(FileFolderExistsCheckUtil.GetErrorMediaNums(Constant.DATA_FILE_SURV_KTN_XML)[0]), Constant.XML_PATH_SURVEY_KTN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_KTN, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_KTN_VERIFY_ERR);
							}
							else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_KTN_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
							{
								// Unlike the top-level SURVEY XML, a missing KITEN XML is reported
								// only when shKITEN is required, yet the method returns in both
								// cases.
								if (BaseProperty.surveyHissuFlgList.Contains("shKITEN"))
								{
									ComUtil.ErrOutPut(Convert.ToInt32(FileFolderExistsCheckUtil.GetErrorMediaNums(Constant.DATA_FILE_SURV_KTN_XML)[0]), Constant.XML_PATH_SURVEY_KTN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_KTN, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_KTN_FILE_DIR_VERIFY_ERR);
								}
								return;
							}
						}
						break;
				}

				//SURVEY/SUIJUNフォルダ存在チェック
				switch (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FOLDER_SURV_SJN))
				{
					// SUIJUN is handled like KITEN, keyed on DATA_FOLDER_SURV_SJN, the SUIJUN
					// file-name prefix and "shSUIJUN". Here every report passes 1 as the first
					// argument.
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist:
						//SURVEY/SUIJUNフォルダが必要かチェック
						if (BaseProperty.surveyHissuFlgList.Contains("shSUIJUN"))
						{
							ComUtil.ErrOutPut(1, "", ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_SJN, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_STRUCT_DIR_NOT_EXIST, Constant.XML_PATH_SURVEY_SJN);
						}
						break;

					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feExists:
						//SURV_SJN.XMLの記載がない場合、記載なしエラーを投げる
						bool isSurveySjnXml = false;
						for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
						{
							// Same two-part test as for KITEN, with SUIJUN followed by a backslash
							// as the FileName fragment.
							if (Constant.DATA_FOLDER_SURV.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))) &&
								 BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false)).IndexOf("SUIJUN\\") > -1)
							{
								isSurveySjnXml = true;
								break;
							}
						}

						if (!isSurveySjnXml)
						{
							//SURVEY/SUIJUNが必要かチェック
							if (BaseProperty.surveyHissuFlgList.Contains("shSUIJUN"))
							{
								// The literal "3159" is used. The method returns whether or not
								// SUIJUN is required.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_SJN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_SJN, Constant.NOHIN_ZERO) + "3159");
							}
							return;
						}
						else
						{
							//SURV_SJN.XMLが重複かつ相違する場合エラー3160を投げる
							if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_SJN_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
							{
								ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_SJN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_SJN, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_SJN_VERIFY_ERR);
							}
							else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_SJN_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
							{
								if (BaseProperty.surveyHissuFlgList.Contains("shSUIJUN"))
								{
									ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_SJN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_SJN, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_SJN_FILE_DIR_VERIFY_ERR);
								}
								// A missing SUIJUN XML ends the method even when shSUIJUN is
								// absent, so CHIKEI and later are skipped.
								return;
							}
						}
						break;
				}

				//SURVEY/CHIKEIフォルダ存在チェック
				switch (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FOLDER_SURV_CHI))
				{
					// CHIKEI follows the same pattern with "shCHIKEI". Its duplicate-and-differ
					// report takes the first argument from GetErrorMediaNums, while its
					// missing-XML report passes 1.
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist:
						//SURVEY/CHIKEIフォルダが必要かチェック
						if (BaseProperty.surveyHissuFlgList.Contains("shCHIKEI"))
						{
							ComUtil.ErrOutPut(1, "", ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_CHI, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_STRUCT_DIR_NOT_EXIST, Constant.XML_PATH_SURVEY_CHI);
						}
						break;

					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feExists:
						//SURV_CHI.XMLの記載がない場合、記載なしエラーを投げる
						bool isSurveyChiXml = false;
						for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
						{
							// Matches entries under SURVEY whose upper-cased FileName contains
							// CHIKEI followed by a backslash.
							if (Constant.DATA_FOLDER_SURV.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))) &&
								 BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false)).IndexOf("CHIKEI\\") > -1)
							{
								isSurveyChiXml = true;
								break;
							}
						}

						if (!isSurveyChiXml)
						{
							//SURVEY/CHIKEIが必要かチェック
							if (BaseProperty.surveyHissuFlgList.Contains("shCHIKEI"))
							{
								// The literal "3162" is used, and the method then returns
								// regardless of the flag.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_CHI, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_CHI, Constant.NOHIN_ZERO) + "3162");
							}
							return;
						}
						else
						{
							if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_CHI_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
							{
								ComUtil.ErrOutPut(Convert.ToInt32(FileFolderExistsCheckUtil.GetErrorMediaNums(Constant.DATA_FILE_SURV_CHI_XML)[0]), Constant.XML_PATH_SURVEY_CHI, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_CHI, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_CHI_VERIFY_ERR);
							}
							else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_CHI_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
							{
								if (BaseProperty.surveyHissuFlgList.Contains("shCHIKEI"))
								{
									ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_CHI, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_CHI, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_CHI_FILE_DIR_VERIFY_ERR);
								}
								return;
							}
						}
						break;
				}

				//SURVEY/ROSENフォルダ存在チェック
				switch (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FOLDER_SURV_RSN))
				{
					// ROSEN follows the same pattern with "shROSEN". Both of its XML reports take
					// the first argument from GetErrorMediaNums.
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist:
						//SURVEY/ROSENフォルダが必要かチェック
						if (BaseProperty.surveyHissuFlgList.Contains("shROSEN"))
						{
							ComUtil.ErrOutPut(1, "", ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_RSN, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_STRUCT_DIR_NOT_EXIST, Constant.XML_PATH_SURVEY_RSN);
						}
						break;

					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feExists:
						//SURV_RSN.XMLの記載がない場合、記載なしエラーを投げる
						bool isSurveyRsnXml = false;
						for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
						{
							// Matches entries under SURVEY whose upper-cased FileName contains
							// ROSEN followed by a backslash.
							if (Constant.DATA_FOLDER_SURV.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))) &&
								 BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false)).IndexOf("ROSEN\\") > -1)
							{
								isSurveyRsnXml = true;
								break;
							}
						}

						if (!isSurveyRsnXml)
						{
							//SURVEY/ROSENが必要かチェック
							if (BaseProperty.surveyHissuFlgList.Contains("shROSEN"))
							{
								// The literal "3165" is used, and the method then returns
								// regardless of the flag.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_RSN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_RSN, Constant.NOHIN_ZERO) + "3165");
							}
							return;
						}
						else
						{
							if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_RSN_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
							{
								ComUtil.ErrOutPut(Convert.ToInt32(FileFolderExistsCheckUtil.GetErrorMediaNums(Constant.DATA_FILE_SURV_RSN_XML)[0]), Constant.XML_PATH_SURVEY_RSN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_RSN, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_RSN_VERIFY_ERR);
							}
							else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_RSN_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
							{
								if (BaseProperty.surveyHissuFlgList.Contains("shROSEN"))
								{
									ComUtil.ErrOutPut(Convert.ToInt32(FileFolderExistsCheckUtil.GetErrorMediaNums(Constant.DATA_FILE_SURV_RSN_XML)[0]), Constant.XML_PATH_SURVEY_RSN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_RSN, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_RSN_FILE_DIR_VERIFY_ERR);
								}
								return;
							}
						}
						break;
				}

				//SURVEY/KASENフォルダ存在チェック
				switch (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FOLDER_SURV_KSN))
				{
					// KASEN follows the same pattern with "shKASEN". Duplicate-and-differ uses
					// GetErrorMediaNums for the first argument, and a missing XML uses 1.
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist:
						//SURVEY/KASENフォルダが必要かチェック
						if (BaseProperty.surveyHissuFlgList.Contains("shKASEN"))
						{
							ComUtil.ErrOutPut(1, "", ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_KSN, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_STRUCT_DIR_NOT_EXIST, Constant.XML_PATH_SURVEY_KSN);
						}
						break;

					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feExists:
						//SURV_KSN.XMLの記載がない場合、記載なしエラーを投げる
						bool isSurveyKsnXml = false;
						for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
						{
							// Matches entries under SURVEY whose upper-cased FileName contains
							// KASEN followed by a backslash.
							if (Constant.DATA_FOLDER_SURV.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))) &&
								 BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false)).IndexOf("KASEN\\") > -1)
							{
								isSurveyKsnXml = true;
								break;
							}
						}

						if (!isSurveyKsnXml)
						{
							//SURVEY/KASENが必要かチェック
							if (BaseProperty.surveyHissuFlgList.Contains("shKASEN"))
							{
								// The literal "3168" is used, and the method then returns
								// regardless of the flag.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_KSN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_KSN, Constant.NOHIN_ZERO) + "3168");
							}
							return;
						}
						else
						{
							if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_KSN_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
							{
								ComUtil.ErrOutPut(Convert.ToInt32(FileFolderExistsCheckUtil.GetErrorMediaNums(Constant.DATA_FILE_SURV_KSN_XML)[0]), Constant.XML_PATH_SURVEY_KSN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_KSN, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_KSN_VERIFY_ERR);
							}
							else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_KSN_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
							{
								if (BaseProperty.surveyHissuFlgList.Contains("shKASEN"))
								{
									ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_KSN, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_KSN, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_KSN_FILE_DIR_VERIFY_ERR);
								}
								return;
							}
						}
						break;
				}

				//SURVEY/YOUCHIフォルダ存在チェック
				switch (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FOLDER_SURV_YCH))
				{
					// YOUCHI, the last sub-folder, follows the same pattern with "shYOUCHI". Both
					// XML reports pass 1.
					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist:
						//SURVEY/YOUCHIフォルダが必要かチェック
						if (BaseProperty.surveyHissuFlgList.Contains("shYOUCHI"))
						{
							ComUtil.ErrOutPut(1, "", ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_YCH, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_STRUCT_DIR_NOT_EXIST, Constant.XML_PATH_SURVEY_YCH);
						}
						break;

					case Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feExists:
						//SURV_YCH.XMLの記載がない場合、記載なしエラーを投げる
						bool isSurveyYchXml = false;
						for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
						{
							// Matches entries under SURVEY whose upper-cased FileName contains
							// YOUCHI followed by a backslash.
							if (Constant.DATA_FOLDER_SURV.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))) &&
								 BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false)).IndexOf("YOUCHI\\") > -1)
							{
								isSurveyYchXml = true;
								break;
							}
						}

						if (!isSurveyYchXml)
						{
							//SURVEY/YOUCHIが必要かチェック
							if (BaseProperty.surveyHissuFlgList.Contains("shYOUCHI"))
							{
								// The literal "3171" is used. Returning here also skips the survey
								// file-name check.
								ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_YCH, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_YCH, Constant.NOHIN_ZERO) + "3171");
							}
							return;
						}
						else
						{
							if (FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_YCH_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feDuplicateAndDiffer)
							{
								ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_YCH, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_YCH, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_YCH_VERIFY_ERR);
							}
							else if(FileFolderExistsCheckUtil.GetFileStatus(Constant.DATA_FILE_SURV_YCH_XML) == Prop.Check.FileFolderStatusProperty.FileFolderExistsStatus.feNotExist)
							{
								if (BaseProperty.surveyHissuFlgList.Contains("shYOUCHI"))
								{
									ComUtil.ErrOutPut(1, Constant.XML_PATH_SURVEY_YCH, ComUtil.SetPathEcd14(1, Constant.XML_PATH_SURVEY_YCH, Constant.NOHIN_ZERO) + Constant.ERR_CHECK_SURVEY_YCH_FILE_DIR_VERIFY_ERR);
								}
								return;
							}
						}
						// The IsNeedFile call below is reached only if no stage returned.
						// ListSurveyFileName is copied to an array with ToArray for the call, and
						// SurveyXmlMedNo serves for every survey file.
						break;
				}

				//SURVEY配下のファイル存在チェック
				FileFolderExistsCheckUtil.IsNeedFile(BaseProperty.xmlFileProperty.ListSurveyFileName.ToArray(), BaseProperty.hozonFilePropertyList, BaseProperty.xmlFileProperty.SurveyXmlMedNo, Constant.DATA_FOLDER_SURV, Constant.XML_PATH_SURVEY);

			}
			catch (Exception ex)
			{
				logger.Error("SURVEYフォルダのデータ構成チェックでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");

		}

		/// <summary>
		/// 規定外チェック
		/// </summary>
		public void KiteiGaiFileCheck()
		{
			// Visits each saved entry once and picks the first branch of a fixed else-if chain
			// whose constant equals the entry's upper-cased Folder. Each branch skips its own
			// exempt names and passes every other file to IsNotNeedFile with that folder's allowed
			// list, path and the entry's MedNo. Entries whose Folder matches no branch are not
			// examined.
			logger.Info("START");

			try
			{
				//セッション情報にあるファイルパスと規定フォルダのファイルパスを比較
				for (int i = 0; i < BaseProperty.hozonFilePropertyList.Count; i++)
				{
					//REPORTフォルダ存在チェック
					if (Constant.PATH_FOLDER_REPORT.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
					{
						//REP03.DTDとREPORT.XML以外を規定外ファイルと判定 
						if (string.Compare(Constant.DATA_FILE_REP_DTD, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO ||
							 string.Compare(Constant.DATA_FILE_REP_XML, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO)
						{
							// A match is tested by comparing string.Compare's result with
							// Constant.INTEGER_ZERO. Only the entry's FileName is upper-cased; the
							// constant is used as written. Exempt REPORT files never reach
							// IsNotNeedFile.
							continue;
						}
						// Every other REPORT file is checked against AryRepFileName, the same list
						// ReportDataCheck requires, along with the entry's own MedNo.
						FileFolderExistsCheckUtil.IsNotNeedFile(BaseProperty.hozonFilePropertyList[i].FileName, BaseProperty.xmlFileProperty.AryRepFileName, Constant.XML_PATH_REPORT, BaseProperty.hozonFilePropertyList[i].MedNo);

					}
					//REPORT/ORGフォルダ存在チェック
					else if (Constant.PATH_FOLDER_REPORT_ORG.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
					{
						// REPORT/ORG has no exempt names, so every entry there goes to
						// IsNotNeedFile against AryReportOrgFileName.
						FileFolderExistsCheckUtil.IsNotNeedFile(BaseProperty.hozonFilePropertyList[i].FileName, BaseProperty.xmlFileProperty.AryReportOrgFileName, Constant.XML_PATH_REPORT_ORG, BaseProperty.hozonFilePropertyList[i].MedNo);

					}
					//DRAWINGフォルダ存在チェック
					else if (Constant.PATH_FOLDER_DRAWING.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
					{
						//DRAW04.DTDとDRAWING.XML以外を規定外ファイルと判定 
						if(string.Compare(Constant.DATA_FILE_DRAW_DTD, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO ||
							 string.Compare(Constant.DATA_FILE_DRAW_XML, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO)
						{
							// Exempts the DRAWING DTD and XML. Anything else in DRAWING goes to
							// IsNotNeedFile below.
							continue;
						}
						// Remaining DRAWING files are checked against AryDrwFileName, the same
						// list DrawingDataCheck uses.
						FileFolderExistsCheckUtil.IsNotNeedFile(BaseProperty.hozonFilePropertyList[i].FileName, BaseProperty.xmlFileProperty.AryDrwFileName, Constant.XML_PATH_DRAWING, BaseProperty.hozonFilePropertyList[i].MedNo);

					}
					//BORINGフォルダ存在チェック
					else if (Constant.PATH_FOLDER_BORING.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
					{
						//BRG0150.DTDとBORING.XML以外を規定外ファイルと判定
						if (string.Compare("BRG0150.DTD", BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO ||
							 string.Compare(Constant.DATA_FILE_BOR_XML, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO)
						{
							// The BORING DTD name is written here as a literal rather than a
							// constant.
							continue;
						}
						// Remaining files directly in BORING are checked against
						// AryBoringFileName.
						FileFolderExistsCheckUtil.IsNotNeedFile(BaseProperty.hozonFilePropertyList[i].FileName, BaseProperty.xmlFileProperty.AryBoringFileName, Constant.XML_PATH_BORING, BaseProperty.hozonFilePropertyList[i].MedNo);

					}
					//BORING/DATAフォルダ存在チェック
					else if (Constant.PATH_FOLDER_BORING_DATA.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
					{
						//BED0210.DTD以外を規定外ファイルと判定
						if (string.Compare(Constant.DATA_FILE_BOR_BED0210_DTD, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO)
						{
							// BORING/DATA exempts only its DTD; no XML name is exempted here.
							continue;
						}
						// The error path is the literal "BORING/DATA", and the same literal style
						// is used for LOG, DRA, PIC and OTHRS below.
						FileFolderExistsCheckUtil.IsNotNeedFile(BaseProperty.hozonFilePropertyList[i].FileName, BaseProperty.xmlFileProperty.AryBoringDataFileName, "BORING/DATA", BaseProperty.hozonFilePropertyList[i].MedNo);

					}
					//BORING/LOGフォルダ存在チェック
					else if (Constant.PATH_FOLDER_BORING_LOG.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
					{
						// BORING/LOG exempts nothing, so every entry is checked against
						// AryBoringLogFileName.
						FileFolderExistsCheckUtil.IsNotNeedFile(BaseProperty.hozonFilePropertyList[i].FileName, BaseProperty.xmlFileProperty.AryBoringLogFileName, "BORING/LOG", BaseProperty.hozonFilePropertyList[i].MedNo);

					}
					//BORING/DRAフォルダ存在チェック
					else if (Constant.PATH_FOLDER_BORING_DRA.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
					{
						// BORING/DRA also exempts nothing.
						FileFolderExistsCheckUtil.IsNotNeedFile(BaseProperty.hozonFilePropertyList[i].FileName, BaseProperty.xmlFileProperty.AryBoringDraFileName, "BORING/DRA", BaseProperty.hozonFilePropertyList[i].MedNo);

					}
					//BORING/PICフォルダ存在チェック
					else if (Constant.PATH_FOLDER_BORING_PIC.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
					{
						//CPIC0110.DTDとCOREPIC.XML以外を規定外ファイルと判定
						if (string.Compare(Constant.DATA_FILE_BOR_CPIC0110_DTD, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO ||
							 string.Compare(Constant.DATA_FILE_BOR_COREPIC_XML, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO)
						{
							// Exempts the PIC DTD and the COREPIC XML.
							continue;
						}
						FileFolderExistsCheckUtil.IsNotNeedFile(BaseProperty.hozonFilePropertyList[i].FileName, BaseProperty.xmlFileProperty.AryBoringPicFileName, "BORING/PIC", BaseProperty.hozonFilePropertyList[i].MedNo);

					}
					//BORING/TESTフォルダ存在チェック
					else if(Constant.PATH_FOLDER_BORING_TEST.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
					{
						//GTST0120.DTDとGRNDTST.XML以外を規定外ファイルと判定
						if (string.Compare(Constant.DATA_FILE_BOR_GTST0120_DTD, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false)))== Constant.INTEGER_ZERO ||
							  string.Compare(Constant.DATA_FILE_BOR_GRNDTST_XML, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO )
						{
							// The GRNDTST DTD and XML are exempted first; the else-if below
							// exempts the STLIST group.
							continue;
						}
						//ST0210.DTD・STLIST.XML・STLIST.PDF・T_IND_02.DTD・T_GRP_02.DTD以外を規定外ファイルと判定
						else if (!(string.Compare(Constant.DATA_FILE_BOR_ST0210_DTD, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false)))!= Constant.INTEGER_ZERO &&
										string.Compare(Constant.DATA_FILE_BOR_STLIST_XML, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false)))!= Constant.INTEGER_ZERO &&
										string.Compare(Constant.DATA_FILE_STLIST_PDF, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false)))!= Constant.INTEGER_ZERO &&
										string.Compare(Constant.DATA_FILE_T_IND_02_DTD, System.IO.Path.GetFileName(BaseProperty.hozonFilePropertyList[i].FileName).ToUpper(new CultureInfo("ja-JP", false)))!= Constant.INTEGER_ZERO) ||
											string.Compare(Constant.DATA_FILE_T_GRP_02_DTD, System.IO.Path.GetFileName(BaseProperty.hozonFilePropertyList[i].FileName).ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO)
						{
							// The condition is true when the upper-cased FileName equals the
							// ST0210 DTD, STLIST XML or STLIST PDF constant, or when the last path
							// segment from Path.GetFileName equals T_IND_02.DTD or T_GRP_02.DTD.
							// Only the T_ files are matched by segment. For example,
							// "sub\t_grp_02.dtd" gives "T_GRP_02.DTD" and is skipped, while
							// "sub\stlist.pdf" is still checked.
							continue;
						}
						// Remaining TEST files are checked against ListBoringTestFileName as an
						// array, the list BoringTestDataCheck also uses.
						FileFolderExistsCheckUtil.IsNotNeedFile(BaseProperty.hozonFilePropertyList[i].FileName, BaseProperty.xmlFileProperty.ListBoringTestFileName.ToArray(), Constant.XML_PATH_BORING_TEST, BaseProperty.hozonFilePropertyList[i].MedNo);

					}
					//BORING/OTHRSフォルダ存在チェック
					else if(Constant.PATH_FOLDER_BORING_OTHRS.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
					{
						//OTHR0110.DTDとOTHRFLS.XML以外を規定外ファイルと判定
						if (string.Compare(Constant.DATA_FILE_BOR_OTHRS_OTHR0110_DTD, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO ||
							 string.Compare(Constant.DATA_FILE_BOR_OTHRFLS_XML, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO)
						{
							// Exempts the OTHRS DTD and the OTHRFLS XML.
							continue;
						}
						// Remaining OTHRS files are checked against AryBoringOthrsFileName.
						FileFolderExistsCheckUtil.IsNotNeedFile(BaseProperty.hozonFilePropertyList[i].FileName, BaseProperty.xmlFileProperty.AryBoringOthrsFileName, "BORING/OTHRS", BaseProperty.hozonFilePropertyList[i].MedNo);

					}
					//SURVEYフォルダ存在チェック
					else if (Constant.DATA_FOLDER_SURV.Equals(BaseProperty.hozonFilePropertyList[i].Folder.ToUpper(new CultureInfo("ja-JP", false))))
					{
						//SURVEY02.DTDとSURVEY.XML以外を規定外ファイルと判定
						if (string.Compare(Constant.DATA_FILE_SURV_DTD, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO ||
							 string.Compare(Constant.DATA_FILE_SURV_XML, BaseProperty.hozonFilePropertyList[i].FileName.ToUpper(new CultureInfo("ja-JP", false))) == Constant.INTEGER_ZERO)
						{
							// Only the exact names DATA_FILE_SURV_DTD and DATA_FILE_SURV_XML are
							// exempt. A sub-folder XML recorded under SURVEY is not exempted by
							// this test.
							continue;
						}
						FileFolderExistsCheckUtil.IsNotNeedFile(BaseProperty.hozonFilePropertyList[i].FileName, BaseProperty.xmlFileProperty.ListSurveyFileName.ToArray(), Constant.XML_PATH_SURVEY, BaseProperty.hozonFilePropertyList[i].MedNo);

					}


				}

			}
			catch (Exception ex)
			{
				// Logged and rethrown; CheckStruct logs the exception again.
				logger.Error("規定外ファイルチェックでエラーが発生しました。", ex);
				throw;
			}

			logger.Info("END");

		}

	}

}
