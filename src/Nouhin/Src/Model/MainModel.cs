/*
 * Manages the wizard state held in BaseProperty.wizardProperty for the main screen.
 * CreateWizardProp sets AbortCount from the config only while the wizard state still matches a
 * freshly constructed WizardProperty, then calls RefreshWizardProperty, which overwrites fields
 * from a per-contract ini file when that file exists. WizardInfoClear resets only the folder list
 * and the end flag. Each method logs START and END and rethrows after logging an error.
 */
using log4net;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop.Config;
using Nouhin.Src.Prop;
using System;
using System.Collections.Generic;
using System.Management;
using static Nouhin.Src.Common.Definitions.Constant;

namespace Nouhin.Src.Model
{
    /// <summary>
    /// Main画面に関するModelクラス
    /// </summary>
    public class MainModel : BaseModel
    {
        /// <summary>
        /// ウィザード情報プロパティを作成する
        /// </summary>
        public void CreateWizardProp()
        {
            // 開始

            logger.Info("START");

            try
            {
                // Comparing the string form against a new default instance detects wizard state
                // that nothing has changed yet; only then is the configured maximum used.
                if (string.Equals(BaseProperty.wizardProperty.ObjectToString, new WizardProperty().ObjectToString))
                {
                    BaseProperty.wizardProperty.AbortCount = BaseProperty.configProperty.MaxErrorMessageCount;
                }

                // This runs after the default check, so when the ini file exists its AbortCount
                // replaces the value set just above.
                RefreshWizardProperty();
            }
            catch (Exception e)
            {
                logger.Error("ウィザード情報の作成でエラーは発生しました。", e);

                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// ウィザード情報プロパティをクリアする
        /// </summary>
        public void WizardInfoClear()
        {
            // 開始

            logger.Info("START");

            try
            {
                BaseProperty.wizardProperty.Folder = new List<string>();

                // Other fields, including AbortCount, are left as they are.
                BaseProperty.wizardProperty.CheckEndFlg = CheckEndFlgNG;


            }
            catch (Exception e)
            {
                logger.Error("ウィザード情報クリアでエラーが発生しました。", e);
                throw;
            }

            logger.Info("END");
        }

        /// <summary>
        /// ウィザード情報プロパティの作成
        /// </summary>
        public void RefreshWizardProperty()
        {
            // 開始

            logger.Info("START");

            try
            {
                // The path is built from the current directory, so it depends on where the process
                // runs; for KeiyakuNo "123" it ends in WizardFolderPath\123\123.ini.
                string wizardIniFilePath = Environment.CurrentDirectory + Constant.WizardFolderPath + @"\" + BaseProperty.templateProperty.KeiyakuNo + @"\" + BaseProperty.templateProperty.KeiyakuNo + ".ini";
                // When the file is missing, every wizard field keeps its current value.
                if (System.IO.File.Exists(wizardIniFilePath))
                {
                    WizardReadProperty wizardReadProperty = IniFileUtil.Read<WizardReadProperty>(Constant.IniFileSectionWizard, wizardIniFilePath);

                    BaseProperty.wizardProperty.REStart = wizardReadProperty.REStart;
                    BaseProperty.wizardProperty.TourokuInfo = wizardReadProperty.TourokuInfo;
                    BaseProperty.wizardProperty.NouhinDataInfo = wizardReadProperty.NouhinDataInfo;
                    // Folders are stored as one pipe-separated string, so "a|b" becomes the two
                    // entries "a" and "b".
                    BaseProperty.wizardProperty.Folder = wizardReadProperty.Folder.Split(new char[] { '|' });

                    BaseProperty.wizardProperty.AbortCount =  wizardReadProperty.AbortCount;

                    BaseProperty.wizardProperty.CheckEndFlg = wizardReadProperty.CheckEndFlg;

                    // フォルダが空文字1個の時は空のリストに変換
                    if (BaseProperty.wizardProperty.Folder.Count == 1 && string.IsNullOrEmpty(BaseProperty.wizardProperty.Folder[0]))
                    {
                        BaseProperty.wizardProperty.Folder = new List<string>();
                    }

                }
            }
            catch (Exception e)
            {
                logger.Error("ウィザード情報プロパティの更新でエラーが発生しました。", e);
                throw;
            }

            logger.Info("END");
        }
    }
}
