/*
 * Drives WinForms screens from tests by reflection and catches the modal windows that open while a
 * test action runs. Prepare sets the working folder and returns the key folder. OnNewThread runs a
 * screen scenario on its own STA thread and rethrows any failure. RunModal polls the open forms
 * from a timer, records and closes message boxes, and passes other modal forms to a handler. Get,
 * Click and SaveAs reach controls and handlers by name, so a renamed control breaks tests only at
 * run time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nouhin.Tests
{
    /// <summary>
    /// テスト用：画面の操作と、開いたモーダル画面（メッセージボックスを含む）の捕捉
    /// </summary>
    internal static class FormHelper
    {
        /// <summary>
        /// These flags find public and non-public instance members, not static ones.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>実行フォルダ（Nouhin.exeと設定ファイルがある）をカレントにし、鍵フォルダを返す</summary>
        public static string Prepare()
        {
            // The trailing separator is trimmed, and screens that open files by relative path then
            // resolve them in the test output folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            // Other tests read TEMP\NouhinKey directly, so this path must match theirs.
            var keyFolder = Environment.GetEnvironmentVariable("TEMP") + @"\NouhinKey";
            Directory.CreateDirectory(keyFolder);
            return keyFolder;
        }

        /// <summary>
        /// 画面の操作を新しいスレッドで実行する（Application.Exitの終了通知を他のテストに残さないため）
        /// </summary>
        public static void OnNewThread(Action action)
        {
            Exception error = null;
            var thread = new System.Threading.Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            // WinForms forms and dialogs need a single-threaded apartment, and it must be set
            // before Start.
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                // ExceptionDispatchInfo keeps the worker's stack trace, so a failed assertion
                // inside the action fails the calling test.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>画面の処理を進めながら、条件が満たされるまで待つ（1分で打ち切る）</summary>
        public static void WaitUntil(Func<bool> condition)
        {
            var limit = DateTime.Now.AddMinutes(1);
            while (!condition())
            {
                if (DateTime.Now > limit)
                {
                    throw new TimeoutException("画面の処理が終わりませんでした。");
                }
                // DoEvents pumps waiting messages, so posted work and timer ticks keep running
                // while this loop blocks the UI thread.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>画面の非公開フィールド（部品）を取得する</summary>
        public static T Get<T>(object form, string name)
        {
            var type = form.GetType();
            // The loop walks up the base types because GetField on a derived type does not return
            // private fields declared in a base class.
            while (type.GetField(name, Flags) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, Flags).GetValue(form);
        }

        /// <summary>ファイル保存ダイアログ（monoの画面）でファイル名を入れて保存を押す</summary>
        public static void SaveAs(Form dialogForm, string path)
        {
            var dialog = Get<FileDialog>(dialogForm, "owner");
            Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Flags).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
        }

        /// <summary>画面のイベントハンドラを呼ぶ</summary>
        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, Flags).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// actionを実行し、その間に開いたモーダル画面をhandlerに渡して閉じる（openedには開いた順に渡す）。メッセージボックスの文を返す。
        /// </summary>
        public static List<string> RunModal(Action action, Action<Form> handler = null, Action<Form> opened = null)
        {
            var texts = new List<string>();
            // The timer sees a form on many ticks, so this set makes sure each form reaches opened
            // and the handler only once.
            var handled = new HashSet<Form>();
            // A WinForms timer ticks on this thread's message loop, which keeps running while
            // action is blocked in ShowDialog or a message box. New forms are noticed within about
            // 100 ms.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because closing forms inside the loop changes
                // Application.OpenForms.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !handled.Contains(f)).ToList())
                {
                    handled.Add(form);
                    opened?.Invoke(form);
                    // A form that has a msgbox_text field is treated as a message box. Its text is
                    // recorded and it is closed without calling the handler.
                    var text = form.GetType().GetField("msgbox_text", Flags);
                    if (text != null)
                    {
                        texts.Add((string)text.GetValue(form));
                        form.Close();
                    }
                    else
                    {
                        // 画面の操作はタイマーの処理の外で行う（操作中に開く画面も捕まえるため）
                        Action handle = null;
                        handle = () =>
                        {
                            // 後から開いた画面（06A画面の完了処理の保存画面など）がある間は、それが閉じてから操作する
                            var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                            if (top != null && top != form)
                            {
                                form.BeginInvoke(handle);
                                return;
                            }
                            handler?.Invoke(form);
                            if (form.Visible)
                            {
                                form.Close();
                            }
                        };
                        // Posting the step lets this tick return, so the timer can still catch
                        // forms that open while the handler runs.
                        form.BeginInvoke(handle);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped in finally, so it cannot go on closing forms on this thread
                // after a failed action.
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }
    }
}
