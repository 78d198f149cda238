using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo.Tests
{
    /// <summary>
    /// Drives the program's dialogs as a user would: shows a dialog modally, runs the steps once
    /// it is up, and answers and records every message box that comes up meanwhile.
    /// </summary>
    public class Ui
    {
        /// <summary>Texts of the message boxes shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();

        /// <summary>How the next message boxes are answered (Yes, No or OK).</summary>
        public DialogResult Answer = DialogResult.OK;

        /// <summary>How long a Show may take; past it the newest open window is closed at each tick and the test fails.</summary>
        public TimeSpan Limit = TimeSpan.FromSeconds(60);

        private readonly Timer _watch = new Timer { Interval = 50 };
        private readonly List<KeyValuePair<Type, Action<Form>>> _steps = new List<KeyValuePair<Type, Action<Form>>>();
        private readonly List<Form> _handled = new List<Form>();
        private readonly System.Diagnostics.Stopwatch _shown = new System.Diagnostics.Stopwatch();
        private Exception _failure;

        public Ui()
        {
            _watch.Tick += (s, e) => AnswerMessageBoxes();
        }

        /// <summary>
        /// Shows the dialog modally and runs the steps in it, each in a later turn of the message loop
        /// and only while the dialog is still open; closes it if they left it open.
        /// </summary>
        public DialogResult Show(Form dialog, params Action[] steps)
        {
            return Open(dialog, steps, dialog.ShowDialog);
        }

        /// <summary>As Show, but opens the dialog by the given call (a modal Show of the dialog's own).</summary>
        public T Show<T>(Form dialog, Action steps, Func<T> open)
        {
            return Open(dialog, new[] { steps }, open);
        }

        private T Open<T>(Form dialog, Action[] steps, Func<T> open)
        {
            dialog.Shown += (s, e) => dialog.BeginInvoke((Action)(() => Run(dialog, steps, 0)));
            _shown.Restart();
            _watch.Start();
            try
            {
                return open();
            }
            finally
            {
                _watch.Stop();
                // A failed assertion in the steps fails the test once the dialog is closed.
                if (_failure != null)
                {
                    Exception failure = _failure;
                    _failure = null;
                    throw failure;
                }
            }
        }

        /// <summary>Shows the dialog modally, fills it and presses a button; None when the dialog stayed open.</summary>
        public DialogResult ShowAndPress(Form dialog, string button, Action fill)
        {
            bool stayedOpen = false;
            DialogResult result = Show(dialog, () =>
            {
                fill();
                Get<Button>(dialog, button).PerformClick();
            }, () => { stayedOpen = true; });
            return stayedOpen ? DialogResult.None : result;
        }

        private void Run(Form dialog, Action[] steps, int index)
        {
            try
            {
                steps[index]();
            }
            catch (Exception failure)
            {
                _failure = failure;
            }
            finally
            {
                if (_failure == null && index + 1 < steps.Length)
                {
                    // A timer's tick is a message of its own, so the dialog handles a close first.
                    var next = new Timer { Interval = 10 };
                    next.Tick += (s, e) =>
                    {
                        next.Dispose();
                        if (dialog.Visible)
                        {
                            Run(dialog, steps, index + 1);
                        }
                    };
                    next.Start();
                }
                else if (dialog.DialogResult == DialogResult.None)
                {
                    dialog.Close();
                }
            }
        }

        /// <summary>Runs the steps in the next dialog of type T that the program opens.</summary>
        public void When<T>(Action<T> steps) where T : Form
        {
            When(typeof(T), form => steps((T)form));
        }

        /// <summary>As When, for a form type that is not public (the form Mono's standard dialogs show).</summary>
        public void When(Type formType, Action<Form> steps)
        {
            _steps.Add(new KeyValuePair<Type, Action<Form>>(formType, steps));
        }

        /// <summary>A control (or other field) of a form, by its field name.</summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new ArgumentException(name);
        }

        private void AnswerMessageBoxes()
        {
            if (_shown.Elapsed > Limit)
            {
                // A window nobody closes would hang the test: close the newest one, fail the test.
                Form stuck = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                _failure = _failure ?? new TimeoutException("still open after " + Limit + ": " + (stuck == null ? "" : stuck.GetType().Name + " " + stuck.Text));
                if (stuck != null)
                {
                    stuck.Close();
                }
                return;
            }
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
            {
                Messages.Add(Get<string>(box, "msgbox_text"));
                box.DialogResult = Answer;
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !_handled.Contains(f)).ToList())
            {
                int index = _steps.FindIndex(step => step.Key == form.GetType());
                if (index >= 0)
                {
                    Action<Form> steps = _steps[index].Value;
                    _steps.RemoveAt(index);
                    _handled.Add(form);
                    form.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            steps(form);
                        }
                        catch (Exception failure)
                        {
                            _failure = _failure ?? failure;
                            form.Close();
                        }
                    }));
                }
            }
        }
    }
}
