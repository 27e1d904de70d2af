using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using assistant_tool_v2.Diarogs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace assistant_tool_v2.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, on a thread of its own, and drives its windows from
    /// the test's thread as a user would.
    /// </summary>
    public sealed class App : IDisposable
    {
        readonly Thread thread;
        public MainForm Main { get; }

        // What ended the program's thread with an exception, such as Application.Restart, which the
        // test process cannot do.
        public Exception Ended { get; private set; }

        public App()
        {
            MainForm previous = MainForm.mainForm;
            DiarogForm.DialogUnclosable = false;
            thread = new Thread(() =>
            {
                try
                {
                    typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                }
                catch (TargetInvocationException e)
                {
                    Ended = e.InnerException;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            WaitUntil(() => MainForm.mainForm != previous && MainForm.mainForm.IsHandleCreated);
            Main = MainForm.mainForm;
            WaitUntil(() => OpenForms().OfType<DiarogForm>().Any());
        }

        public static void WaitUntil(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met in " + seconds + " s");
                Thread.Sleep(50);
            }
        }

        public T On<T>(Func<T> read) => (T)Main.Invoke(read);

        public void On(Action action) => Main.Invoke(action);

        public Form[] OpenForms() => On(() => Application.OpenForms.Cast<Form>().ToArray());

        public static T Get<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        // Clicks without waiting, since a click may open a modal dialog.
        public void Click(Button button) => Main.BeginInvoke((Action)(() => button.PerformClick()));

        public void Click(string mainFormButton) => Click(Get<Button>(Main, mainFormButton));

        public DiarogForm Dialog() => OpenForms().OfType<DiarogForm>().SingleOrDefault(form => !form.IsDisposed && form.Visible);

        // Waits until the open dialog shows a page of type T.
        public T Page<T>(int seconds = 30) where T : UserControl
        {
            T page = null;
            WaitUntil(() => (page = On(() => Dialog()?.Controls.OfType<T>().FirstOrDefault(p => !p.IsDisposed))) != null, seconds);
            return page;
        }

        // Waits for a message box, closes it and returns its text.
        public string Message(int seconds = 60)
        {
            Form box = null;
            WaitUntil(() => (box = OpenForms().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm")) != null, seconds);
            string text = Get<string>(box, "msgbox_text");
            On(() => box.Close());
            return text;
        }

        // Closes the overview, then connects to the port as a user does through the child-select page.
        public void Connect(string port)
        {
            if (DialogOpen()) On(() => Dialog().Dispose());
            Click("connectButton");
            ChildSelectControl select = Page<ChildSelectControl>();
            On(() => Find<ListBox>(select, "portListBox").SelectedItem = port);
            Click(On(() => Find<Button>(select, "connectButton")));
        }

        // Answers the open file dialog with a path, or cancels it given null.
        public void ChooseFile(string path)
        {
            Form chooser = null;
            WaitUntil(() => (chooser = OpenForms().FirstOrDefault(form => form.GetType().Name == "DialogForm")) != null);
            Main.BeginInvoke((Action)(() =>
            {
                if (path == null)
                {
                    ((Button)chooser.CancelButton).PerformClick();
                    return;
                }
                Descendants(chooser).OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)chooser.AcceptButton).PerformClick();
            }));
        }

        static Control[] Descendants(Control root) =>
            root.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child))).ToArray();

        // Clicks a button of the page of type T once the dialog shows it.
        public void ClickOnPage<T>(string button) where T : UserControl
        {
            T page = Page<T>();
            Click(On(() => Find<Button>(page, button)));
        }

        public bool DialogOpen() => On(() => Dialog() != null);

        // Waits until the dialog has closed and the main window takes clicks again.
        public void WaitClosed() => WaitUntil(() => On(() => Dialog() == null && Main.Enabled));

        public void Dispose()
        {
            MainForm.serialPortCheckTimer.Stop();
            MainForm.serialPortCheckTimer.Tick -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), Main, "serialPortCheckTimer_Tick");
            if (!Main.IsDisposed)
            {
                // Closes this program's dialogs and message boxes, the last opened first, then the main window.
                WaitUntil(() => On(() =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form != Main && !form.InvokeRequired && form.Visible);
                    if (top is DiarogForm) top.Dispose();
                    else top?.Close();
                    return top == null && Main.Enabled;
                }));
                On(() => Main.Close());
            }
            thread.Join(10000);
            // A new process would start with the port closed.
            SerialController.PortClose();
        }
    }
}
