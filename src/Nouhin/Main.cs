/*
 * Starts the program as a single instance and sends any exception that reaches the top into one
 * exit path. Main logs startup and environment details. If another process with the same name is
 * already running, it shows a message; otherwise it runs the StartUp form until that form closes.
 * Both global exception handlers and the catch around startup call ExitApp. ExitApp shows an error
 * box, clears the key folder through DeleteKeyFiles, logs the environment details again at error
 * level and ends the process.
 */
using log4net;
using Microsoft.Win32;
using Nouhin.Properties;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.View;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Nouhin
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            ILog logger = LogManager.GetLogger(Constant.DebugLog);

            //アプリケーションで捕えていない例外
            System.Windows.Forms.Application.ThreadException +=
                new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

            //すべてのアプリケーションドメインで捕えられていない例外
            Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);

            // Both handlers are attached above, before this logging, so an exception from the
            // registry reads below already reaches the domain-level handler.
            logger.Info("START");
            logger.Info("アプリケーション起動");
            logger.Info("アプリケーションバージョン：" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            // Registry.GetValue returns the supplied default "" when the value name is absent, so
            // a missing ProductName logs as an empty string.
            logger.Info("OS：" + Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "").ToString());
            logger.Info("OSバージョン：" + Environment.OSVersion.VersionString);
            logger.Info(".NET Framework：" + Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Version", "").ToString());
            logger.Info(".NET Framework詳細：" + Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release", "").ToString());
            // Both calls must come before the first window is created;
            // SetCompatibleTextRenderingDefault throws once any window exists.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                string processName = Process.GetCurrentProcess().ProcessName;
                // The result includes the current process itself, so a length of 1 means no other
                // instance, and 2 or more means one is already running.
                Process[] processes = Process.GetProcessesByName(processName);

                //複数起動判定
                if (processes.Length > 1)
                {
                    //メッセージボックス表示
                    MessageBox.Show(MessageUtil.GetMessage(MessageId.Msg0001), Constant.MsgBoxTitleStartUpError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    //アプリケーション終了
                    Application.Exit();
                }
                else
                {
                    //起動画面
                    using (var startUpForm = new StartUp())
                    {
                        // Run blocks here until the StartUp form closes or the message loop is
                        // told to exit; the using block then disposes the form.
                        System.Windows.Forms.Application.Run(startUpForm);
                    }
                }
            }
            catch (Exception ex)
            {
                // A synchronous exception from the startup code is reported by its type name, for
                // example "System.InvalidOperationException". ExitApp ends the process, so the END
                // line below is not logged on this path.
                ExitApp(ex.GetType().ToString());
            }
            logger.Info("END");
        }

        //アプリケーションで捕えていない例外
        public static void Application_ThreadException(
            object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Handles exceptions raised on the UI thread. Only the fixed text "Exception" is
            // passed, not the exception's type.
            ExitApp("Exception");
        }

        //すべてのアプリケーションドメインで捕えられていない例外
        public static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object and need not be an Exception; in that case the
            // as-cast gives null and no message is shown.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                ExitApp(ex.GetType().ToString());
            }
        }

        /// <summary>
        /// アプリケーション 異常終了
        /// </summary>
        /// <param name="errType">エラーの種類</param>
        public static void ExitApp(string errType)
        {
            //エラーメッセージ表示
            MessageBox.Show(
                MessageUtil.GetMessage(MessageId.Msg0053) + "\r\n\r\nエラー種別：" + errType,
                Constant.MsgBoxTitleError,
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);

            // The order is: the error box is shown first, then the key files are removed, then the
            // diagnostics are written. Environment.Exit then ends the process at once with code 0
            // instead of returning to the message loop.
            ILog logger = LogManager.GetLogger(Constant.DebugLog);

            DeleteKeyFiles();

            //ログファイルにシステム情報出力
            logger.Error("アプリケーションバージョン：" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            logger.Error("OS：" + Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "").ToString());
            logger.Error("OSバージョン：" + Environment.OSVersion.VersionString);
            logger.Error(".NET Framework：" + Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Version", "").ToString());
            logger.Error(".NET Framework詳細：" + Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release", "").ToString());

            //アプリケーション終了
            Environment.Exit(0);
        }


        /// <summary>
        /// 認証ファイル 削除
        /// </summary>
        public static void DeleteKeyFiles()
        {
            ILog logger = LogManager.GetLogger(Constant.DebugLog);
            logger.Info("START");

            // The path is plain concatenation of the environment variable and the constant, so
            // KeyFolderPath has to carry its own leading separator. Only files directly in this
            // folder are deleted; subfolders are left in place.
            string folderPath = Environment.GetEnvironmentVariable(Constant.EnvPathTemp) + Constant.KeyFolderPath;
            if (Directory.Exists(folderPath))
            {
                //フォルダ内ファイル取得
                var fileList = Directory.EnumerateFiles(folderPath).ToList();

                //ファイル削除
                foreach (var filePath in fileList)
                {
                    File.Delete(filePath);
                }
            }
            logger.Info("END");
        }
    }
}
