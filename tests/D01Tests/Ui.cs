using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace D01Tests
{
    /// <summary>
    /// Runs the windows on one thread with a message loop, as the program does, and plays the
    /// user at every modal window they open: a message box is recorded in Messages and answered
    /// with its first button (OK or Yes, or AnswerNo's No); another modal form goes to the handler
    /// registered with When, or is cancelled and recorded as unexpected. A handler's failure fails
    /// the Run that it ran in.
    /// </summary>
    static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static bool AnswerNo;
        static readonly Dictionary<Type, Action<Form>> s_handlers = new Dictionary<Type, Action<Form>>();
        static readonly HashSet<Form> s_busy = new HashSet<Form>();
        static Control s_invoker;
        static Exception s_failure;

        /// <summary>Starts the window thread once; it must not run in a static constructor, which the thread would wait on.</summary>
        static void Start()
        {
            if (s_invoker != null)
                return;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                var invoker = new Control();
                invoker.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += AnswerModals;
                timer.Start();
                s_invoker = invoker;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        /// <summary>Runs a test's window work on the window thread, with no handlers or messages left from before.</summary>
        public static void Run(Action action)
        {
            Exception error = null;
            Start();
            s_invoker.Invoke((MethodInvoker)delegate
            {
                Messages.Clear();
                s_handlers.Clear();
                AnswerNo = false;
                s_failure = null;
                try { action(); }
                catch (Exception e) { error = e; }
                error = error ?? s_failure;
            });
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>What the user does when a modal form of type T (or derived from it) opens.</summary>
        public static void When<T>(Action<T> handler) where T : Form
        {
            s_handlers[typeof(T)] = f => handler((T)f);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Clicks the named button as the user would: its Click event, and its DialogResult.</summary>
        public static void Click(object owner, string button)
        {
            Raise(Get<Control>(owner, button), "OnClick", EventArgs.Empty);
        }

        /// <summary>Raises a control's event through its protected OnX method, so it runs through the wiring.</summary>
        public static void Raise(object control, string onMethod, EventArgs e)
        {
            control.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>Calls a form's own (private) method.</summary>
        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        static void AnswerModals(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.Modal || s_busy.Contains(form))
                    continue;
                s_busy.Add(form);
                try
                {
                    Answer(form);
                }
                catch (Exception error)
                {
                    s_failure = s_failure ?? error;
                    form.DialogResult = DialogResult.Cancel;
                }
                finally
                {
                    s_busy.Remove(form);
                }
            }
        }

        static void Answer(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(form));
                var buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                if (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel)
                    form.DialogResult = AnswerNo ? DialogResult.No : DialogResult.Yes;
                else
                    form.DialogResult = DialogResult.OK;
                return;
            }
            Action<Form> handler = s_handlers.Where(h => h.Key.IsInstanceOfType(form)).Select(h => h.Value).FirstOrDefault();
            if (handler != null)
            {
                // Mono keeps a reshown form's last DialogResult; and it fires no timer again while
                // its Tick runs, so the modals that the handler opens are answered by a timer of its own.
                form.DialogResult = DialogResult.None;
                using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += AnswerModals;
                    timer.Start();
                    handler(form);
                }
                if (form.Visible && form.DialogResult == DialogResult.None)
                    form.DialogResult = DialogResult.Cancel;
                return;
            }
            Messages.Add("unexpected window: " + form.GetType().Name);
            form.DialogResult = DialogResult.Cancel;
        }
    }
}
