/*
 * Runs the real application in-process. Run writes or keeps settings.xml and invokes the assembly
 * entry point. A 50 ms WinForms timer plays the user: for each visible form other than the main
 * form, it records message box text and presses OK, or hands the form to the one-shot Dialog
 * callback. When the main form is visible with no dialog open, the script runs on it and the form
 * closes, which ends Main. The first exception from a callback is rethrown after Main returns.
 * Parallelization is off because these helpers share static state, settings.xml and the UI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

namespace LyricsMaker.Tests
{
    /// <summary>
    /// プログラムを Program.Main から起動し、利用者と同じようにボタン・メニュー・ダイアログを操作する
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Cleared at the start of each Run, so assertions after Run see only that run's boxes.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();  //表示されたメッセージボックスの文言
        /// <summary>
        /// Set before the action that opens a dialog; cleared once handed out, so it answers only
        /// one dialog.
        /// </summary>
        public static Action<Form> Dialog;                                  //次に開いたダイアログへの応答
        public static string StartupFile(string name) { return Path.Combine(Application.StartupPath, name); }

        /// <summary>
        /// settings.xml を書いてから起動し、メインフォームが表示されたら script を実行して閉じる
        /// </summary>
        public static void Run(string strStyleFolder, Action<mainForm> script)
        {
            // Overwrites any settings left by an earlier test with defaults 3, 17, 8 and the given
            // style folder.
            File.WriteAllText(StartupFile("settings.xml"),
                "<SettingXml><Phrase>3</Phrase><Voice>17</Voice><Line>8</Line><StyleFolder>" + strStyleFolder + "</StyleFolder></SettingXml>");
            Run(script);
        }

        public static void Run(Action<mainForm> script)
        {
            Messages.Clear();
            Exception error = null;
            bool isStarted = false;
            // A Forms timer ticks on the UI thread once Main's message loop runs, including inside
            // modal dialog loops.
            Timer user = new Timer { Interval = 50 };
            user.Tick += (s, e) =>
            {
                //開いているダイアログに答える (メッセージボックスは文言を控えて OK を押す)
                Form[] dialogs = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is mainForm)).ToArray();
                foreach (Form f in dialogs)
                {
                    // Message boxes are recognized by the private field msgbox_text on their form;
                    // its text is recorded before the accept button is pressed.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null) { Messages.Add((string)text.GetValue(f)); f.AcceptButton.PerformClick(); }
                    else if (Dialog != null) { Later(f, Dialog); Dialog = null; }
                }
                //起動が終わってダイアログが無くなったら script を実行して閉じる
                mainForm form = Application.OpenForms.OfType<mainForm>().FirstOrDefault();
                // isStarted schedules the script only once, and only after the startup message
                // boxes have been answered.
                if (isStarted || dialogs.Length > 0 || form == null || !form.Visible) return;
                isStarted = true;
                Later(form, f => script(form));
            };

            //タイマーの外で実行し、その間に開くダイアログにもタイマーが答えられるようにする
            void Later(Form f, Action<Form> act)
            {
                // BeginInvoke queues the action so the Tick handler returns at once, and a modal
                // dialog opened by the action can still be answered by later ticks.
                f.BeginInvoke((Action)(() =>
                {
                    // Only the first exception is kept. Closing the form ends its modal loop or
                    // Main, so a failing script cannot hang the test.
                    try { act(f); } catch (Exception ex) { error = error ?? ex; f.Close(); return; }
                    // Closing the main form after the script ends Application.Run, so Main returns
                    // to Run.
                    if (f is mainForm) f.Close();
                }));
            }

            user.Start();
            // Main runs synchronously on the test thread and returns only when the main form has
            // closed.
            typeof(mainForm).Assembly.EntryPoint.Invoke(null, null);
            user.Dispose();
            Dialog = null;
            // ExceptionDispatchInfo rethrows with the original stack trace, not this line's.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Searches nested controls too; a missing name throws, because the result array is empty.
        /// </summary>
        public static Control Find(Form form, string name) { return form.Controls.Find(name, true)[0]; }
        public static string Text(Form form, string name) { return Find(form, name).Text; }
        public static string[] Fields(Form form) { return new[] { Text(form, "phraseText"), Text(form, "voiceText"), Text(form, "lineText") }; }   //音節・音数・行数
        public static void Type(Form form, string name, string text) { Find(form, name).Text = text; }
        public static void Click(Form form, string name) { ((Button)Find(form, name)).PerformClick(); }
        /// <summary>
        /// Menu items are looked up by name among the top-level items of mainMenu.
        /// </summary>
        public static void Menu(Form form, string name) { ((MenuStrip)Find(form, "mainMenu")).Items[name].PerformClick(); }

        /// <summary>
        /// 開いたファイルダイアログにファイル名を入力して「開く」を押す
        /// </summary>
        public static void OpenFile(Form dialog, string strPath)
        {
            // The visible form's private owner field is the file dialog object, whose private name
            // box and open button are then used.
            object fileDialog = Field(dialog, "owner");
            ((ComboBox)Field(fileDialog, "fileNameComboBox")).Text = strPath;
            ((Button)Field(fileDialog, "openSaveButton")).PerformClick();
        }

        static object Field(object o, string name)
        {
            // Starts at the runtime type and walks up base types, because GetField with NonPublic
            // does not return private fields declared on a base class.
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (f != null) return f.GetValue(o);
            }
        }
    }
}
