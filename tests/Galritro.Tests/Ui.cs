using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galritro.Tests
{
    /// <summary>
    /// Drives the real forms on the test's thread: pumps their messages, answers each modal window
    /// as it opens and reaches their private controls.
    /// </summary>
    static class Ui
    {
        /// <summary>The texts of the message boxes answered with OK, oldest first.</summary>
        public static readonly List<string> Messages = new List<string>();
        static readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        static readonly HashSet<Form> Answered = new HashSet<Form>();
        /// <summary>What went wrong while answering a modal window, raised once it is closed.</summary>
        static Exception _failure;
        /// <summary>
        /// Message boxes and dialogs have a timer each, since a timer does not tick again while a
        /// dialog's answer opens a message box.
        /// </summary>
        static System.Windows.Forms.Timer _messageTimer, _dialogTimer;

        /// <summary>
        /// Opens the main window as the program does, with the given port and RIC DB setting.
        /// </summary>
        static MainForm Start(string port, bool ricDb)
        {
            Messages.Clear();
            Answers.Clear();
            _failure = null;
            // A new program starts from the firmware defaults.
            FirmwareDefaultSettings.SN = "";
            FirmwareDefaultSettings.CapabilitiesBitmap = 1;
            FirmwareDefaultSettings.FreqMin = 140.0;
            FirmwareDefaultSettings.FreqMax = 475.0;
            FirmwareDefaultSettings.MaxInputs = 16;
            SetSetting("ComPort", port);
            SetSetting("Support1136", ricDb);
            _messageTimer = new System.Windows.Forms.Timer { Interval = 50 };
            _messageTimer.Tick += (sender, e) => AnswerModals(true);
            _messageTimer.Start();
            _dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };
            _dialogTimer.Tick += (sender, e) => AnswerModals(false);
            _dialogTimer.Start();
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs a test on the main window and closes it after, whatever the outcome.
        /// </summary>
        public static void With(Action<MainForm> test, string port = "", bool ricDb = false)
        {
            var form = Start(port, ricDb);
            try
            {
                test(form);
            }
            finally
            {
                if (!form.IsDisposed)
                    form.Close();
                Get<SerialComms>(form, "_serialComms").Disconnect();
                form.Dispose();
                _messageTimer.Dispose();
                _dialogTimer.Dispose();
            }
        }

        /// <summary>
        /// Queues what to do with the next modal window that is not a message box.
        /// </summary>
        public static void Then(Action<Form> answer)
        {
            Answers.Enqueue(answer);
        }

        static void AnswerModals(bool messages)
        {
            // A file dialog shows the same window each time.
            Answered.RemoveWhere(form => !form.Visible);
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (!form.Modal || !form.Visible || (text != null) != messages || !Answered.Add(form))
                    continue;
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = DialogResult.OK;
                }
                else
                {
                    try
                    {
                        Answers.Dequeue()(form);
                    }
                    catch (Exception ex)
                    {
                        _failure = ex;
                        form.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Pumps messages until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Condition not met in " + seconds + " s.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object owner, string name)
        {
            var type = owner.GetType();
            FieldInfo field;
            while ((field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)) == null)
                type = type.BaseType;
            return (T)field.GetValue(owner);
        }

        public static PsdDs Data(Form form)
        {
            return Get<PsdDs>(form, form is MainForm || form is GeneralSettingsForm ? "psdDs" : "_psdDs");
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Rethrow();
        }

        public static void Menu(MainForm form, string item)
        {
            Get<ToolStripMenuItem>(form, item).PerformClick();
            Rethrow();
        }

        static void Rethrow()
        {
            var failure = _failure;
            _failure = null;
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Types into a text box and leaves it, so its TextChanged and Validating handlers run.
        /// </summary>
        public static void Type(Form form, string textBox, string text)
        {
            var box = Get<TextBox>(form, textBox);
            box.Text = text;
            Validate(box);
        }

        /// <summary>
        /// Raises the control's Validating event; true when a handler refused the value.
        /// </summary>
        public static bool Validate(Control control)
        {
            var e = new System.ComponentModel.CancelEventArgs();
            typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            return e.Cancel;
        }

        static void SetSetting(string name, object value)
        {
            var settings = typeof(MainForm).Assembly.GetType("Galritro.Properties.Settings");
            var instance = settings.GetProperty("Default").GetValue(null);
            settings.GetProperty(name).SetValue(instance, value);
        }

        /// <summary>
        /// Connects the window to the unit and waits until it shows the connection.
        /// </summary>
        public static void Connect(MainForm form)
        {
            Click(form, "btnConnectDisconnect");
            WaitFor(() => form.Text.EndsWith("< Connected >") || Messages.Count > 0);
        }

        /// <summary>
        /// Presses a button that ends in a summary message box and returns its text.
        /// </summary>
        public static string Run(MainForm form, string button)
        {
            var count = Messages.Count;
            Click(form, button);
            WaitFor(() => Messages.Count > count);
            return Messages[count];
        }

        public static string[] List(MainForm form)
        {
            return Get<ListBox>(form, "lstInfo").Items.Cast<string>().ToArray();
        }
    }
}
