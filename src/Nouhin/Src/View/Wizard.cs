/*
 * Drives a chain of six modal wizard dialogs, 01A to 06A, starting from a form id. StartWizard
 * creates the dialog for that id, shows it with ShowDialog and reads its RetCode. Next recurses
 * with the following id and Back with the previous one, where that step handles them; other codes
 * end the chain. Each move nests one more StartWizard call, so a dialog is closed in its finally
 * only after every later step has returned. Errors are logged per step, rethrown to the same
 * call's outer catch, and passed by type name to ExitApp.
 */
using Nouhin.Src.Common.Definitions;
using System;
using System.Windows.Forms;

namespace Nouhin.Src.View
{
    /// <summary>
    /// ウィザード確認画面
    /// </summary>
    public partial class Wizard : BaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Wizard()
        {
            logger.Info("START");
            InitializeComponent();
            logger.Info("END");
        }

        /// <summary>
        /// ウィザード確認画面開始
        /// </summary>
        public void StartWizard(string formId)
        {
            logger.Info("START");
            try
            {
                // Only one branch runs per call. A formId that matches none of the six ids shows
                // no dialog, and the method just logs START and END.
                if (Constant.FormIdWizard01A.Equals(formId))
                {
                    Wizard01A wizard01A = new Wizard01A();
                    try
                    {
                        try
                        {
                            // ShowDialog blocks until 01A closes, and its RetCode then decides the
                            // next step. Only FormRtnCodeNext continues, to 02A; any other code
                            // ends this call and returns control to whichever call opened 01A.
                            wizard01A.ShowDialog();

                            // 画面戻り値コードを制御する。
                            if (wizard01A.RetCode == Constant.FormRtnCodeNext)
                            {
                                // 次画面へ表示する。
                                StartWizard(Constant.FormIdWizard02A);
                            }
                            else
                            {
                                // 処理なし
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error("ウィザード画面01Aでエラーが発生しました。");
                            logger.Error(ex);
                            // Rethrowing lets the finally close the dialog first. The outer catch
                            // of this same call then logs again and hands the exception type name
                            // to ExitApp.
                            throw;
                        }
                    }
                    finally
                    {
                        // This runs after any nested StartWizard call has returned, so this dialog
                        // object stays alive while later steps are shown.
                        wizard01A.Close();
                    }
                }
                else if (Constant.FormIdWizard02A.Equals(formId))
                {
                    Wizard02A wizard02A = new Wizard02A();
                    try
                    {
                        try
                        {
                            // 02A is the first step that can go back. Back reopens 01A as a new
                            // instance, Next goes to 03A, and other codes stop here.
                            wizard02A.ShowDialog();

                            // 画面戻り値コードを制御する。
                            if (wizard02A.RetCode == Constant.FormRtnCodeBack)
                            {
                                // 前画面へ表示する。
                                StartWizard(Constant.FormIdWizard01A);
                            }
                            else if (wizard02A.RetCode == Constant.FormRtnCodeNext)
                            {
                                // 次画面へ表示する。
                                StartWizard(Constant.FormIdWizard03A);
                            }
                            else
                            {
                                // 処理なし
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error("ウィザード画面02Aでエラーが発生しました。");
                            logger.Error(ex);
                            throw;
                        }
                    }
                    finally
                    {
                        wizard02A.Close();
                    }
                }
                else if (Constant.FormIdWizard03A.Equals(formId))
                {
                    Wizard03A wizard03A = new Wizard03A();
                    try
                    {
                        try
                        {
                            // Steps 03A to 05A follow the same rule as 02A, each moving by one id
                            // in the order 01A to 06A.
                            wizard03A.ShowDialog();

                            // 画面戻り値コードを制御する。
                            if (wizard03A.RetCode == Constant.FormRtnCodeBack)
                            {
                                // 前画面へ表示する。
                                StartWizard(Constant.FormIdWizard02A);
                            }
                            else if (wizard03A.RetCode == Constant.FormRtnCodeNext)
                            {
                                // 次画面へ表示する。
                                StartWizard(Constant.FormIdWizard04A);
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error("ウィザード画面03Aでエラーが発生しました。");
                            logger.Error(ex);
                            throw;
                        }
                    }
                    finally
                    {
                        wizard03A.Close();
                    }
                }
                else if (Constant.FormIdWizard04A.Equals(formId))
                {
                    Wizard04A wizard04A = new Wizard04A();
                    try
                    {
                        try
                        {
                            wizard04A.ShowDialog();

                            // 画面戻り値コードを制御する。
                            if (wizard04A.RetCode == Constant.FormRtnCodeBack)
                            {
                                // 前画面へ表示する。
                                StartWizard(Constant.FormIdWizard03A);
                            }
                            else if (wizard04A.RetCode == Constant.FormRtnCodeNext)
                            {
                                // 次画面へ表示する。
                                StartWizard(Constant.FormIdWizard05A);
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error("ウィザード画面04Aでエラーが発生しました。");
                            logger.Error(ex);
                            throw;
                        }
                    }
                    finally
                    {
                        wizard04A.Close();
                    }
                }
                else if (Constant.FormIdWizard05A.Equals(formId))
                {
                    Wizard05A wizard05A = new Wizard05A();
                    try
                    {
                        try
                        {
                            wizard05A.ShowDialog();

                            // 画面戻り値コードを制御する。
                            if (wizard05A.RetCode == Constant.FormRtnCodeBack)
                            {
                                // 前画面へ表示する。
                                StartWizard(Constant.FormIdWizard04A);
                            }
                            else if (wizard05A.RetCode == Constant.FormRtnCodeNext)
                            {
                                // 次画面へ表示する。
                                StartWizard(Constant.FormIdWizard06A);
                            }
                            else
                            {
                                // 処理なし
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error("ウィザード画面05Aでエラーが発生しました。");
                            logger.Error(ex);
                            throw;
                        }
                    }
                    finally
                    {
                        wizard05A.Close();
                    }
                }
                else if (Constant.FormIdWizard06A.Equals(formId))
                {
                    // 06A is the last step. It handles only Back, to 05A, so no RetCode leads
                    // further.
                    Wizard06A wizard06A = new Wizard06A();
                    try
                    {
                        try
                        {
                            // ポップアップ元の生成元フォーム指定
                            wizard06A.Owner = Owner;
                            // Only step 06A is given an owner: this Wizard's Owner, set before
                            // ShowDialog so the dialog is tied to that form.
                            wizard06A.ShowDialog();

                            // 画面戻り値コードを制御する。
                            if (wizard06A.RetCode == Constant.FormRtnCodeBack)
                            {
                                // 前画面へ表示する。
                                StartWizard(Constant.FormIdWizard05A);
                            }
                            else
                            {
                                // 処理なし
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error("ウィザード画面06Aでエラーが発生しました。");
                            logger.Error(ex);
                            throw;
                        }
                    }
                    finally
                    {
                        wizard06A.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches exceptions rethrown by the inner catches of this call. An exception
                // inside a nested StartWizard call is caught by that call's own handler, so it
                // does not reach the catch blocks of the outer levels.
                logger.Error("ウィザード画面表示開始でエラーが発生しました。", ex);
                ExitApp(ex.GetType().ToString());
            }
            // For example, 01A Next, then 02A Back, then closing the new 01A with another code
            // nests three calls. They finish innermost first, each closing its own dialog and
            // logging END.
            logger.Info("END");
        }
    }
}
