using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme;
using Dallera.Product.GalteTiaTheme.Libraries;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GaltetiaThemeBuilder.Tests
{
    /// <summary>
    /// Drives the program's forms as a user does. A modal dialog blocks the test's thread, so the
    /// dialogs that open while an action runs are answered from a timer inside their message loop.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, All).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, All).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Raises a public delegate field such as ButtonClick or CustomClickEvent.
        /// </summary>
        public static void Click(object button, string eventField = "ButtonClick")
        {
            Delegate handler = Get<Delegate>(button, eventField);
            handler.DynamicInvoke(button, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// Runs action; each form that opens meanwhile is offered to the steps in turn, and the
        /// first step that takes it (returns true) is used up. Fails when a step is left over.
        /// </summary>
        public static void Answer(Action action, params Func<Form, bool>[] steps)
        {
            var pending = new List<Func<Form, bool>>(steps);
            var done = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var seen = new HashSet<Form>();
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            EventHandler tick = null;
            tick = delegate
            {
                // A step may open a modal dialog of its own. A busy timer does not tick again, so
                // each step runs with a timer of its own; a form is marked while its step runs.
                foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    if (done.Contains(form) || !form.Visible || form is OpLayer) continue;
                    // A form is first seen while it may still be loading (a Load handler can
                    // pump messages), so it is answered from the next tick on.
                    if (seen.Add(form)) continue;
                    foreach (var step in pending.ToList())
                    {
                        done.Add(form);
                        var inner = new Timer { Interval = 50 };
                        inner.Tick += tick;
                        inner.Start();
                        bool taken = TryStep(step, form, ref failure);
                        inner.Stop();
                        inner.Dispose();
                        if (taken)
                        {
                            pending.Remove(step);
                            return;
                        }
                        done.Remove(form);
                    }
                }
            };
            timer.Tick += tick;
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null) throw failure;
            if (pending.Count > 0) throw new Xunit.Sdk.XunitException(pending.Count + " expected dialog(s) never opened");
        }

        static bool TryStep(Func<Form, bool> step, Form form, ref Exception failure)
        {
            try
            {
                return step(form);
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
                form.Close();
                return true;
            }
        }

        /// <summary>
        /// A step that takes the next dialog_show_message, records its text and confirms it.
        /// </summary>
        public static Func<Form, bool> Message(List<string> texts)
        {
            return form =>
            {
                if (!(form is dialog_show_message)) return false;
                texts.Add(Get<Label>(form, "label_message").Text);
                Click(Get<object>(form, "uc_btn_ok"));
                return true;
            };
        }

        /// <summary>
        /// A step that takes the next form of type T, runs act on it and closes it if still open.
        /// </summary>
        public static Func<Form, bool> On<T>(Action<T> act) where T : Form
        {
            return form =>
            {
                if (!(form is T)) return false;
                act((T)form);
                if (!form.IsDisposed && form.Visible) form.Close();
                return true;
            };
        }

        /// <summary>
        /// A step that answers the folder browser with path, as its OK button does.
        /// </summary>
        public static Func<Form, bool> Folder(string path)
        {
            return form =>
            {
                FolderBrowserDialog dialog = Chooser(form) as FolderBrowserDialog;
                if (dialog == null) return false;
                dialog.SelectedPath = path;
                Get<Button>(dialog, "okButton").PerformClick();
                return true;
            };
        }

        /// <summary>
        /// A step that answers a file chooser with path, typed in as its file name.
        /// </summary>
        public static Func<Form, bool> File(string path)
        {
            return form =>
            {
                FileDialog dialog = Chooser(form) as FileDialog;
                if (dialog == null) return false;
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
                return true;
            };
        }

        /// <summary>
        /// A step that answers the next MessageBox with result.
        /// </summary>
        public static Func<Form, bool> Reply(DialogResult result)
        {
            return form =>
            {
                if (form.GetType().Name != "MessageBoxForm") return false;
                form.DialogResult = result;
                return true;
            };
        }

        /// <summary>
        /// Drops a file on a control's DragDrop handler, as the file manager does.
        /// </summary>
        public static void Drop(object owner, string handler, object target, string file)
        {
            var data = new DataObject(DataFormats.FileDrop, new[] { file });
            Call(owner, handler, target, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        }

        static CommonDialog Chooser(Form form)
        {
            FieldInfo owner = form.GetType().GetField("owner", All);
            return owner == null ? null : owner.GetValue(form) as CommonDialog;
        }

        /// <summary>
        /// Waits, with the message loop running, until done() holds.
        /// </summary>
        public static void WaitFor(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met in " + seconds + " s");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
