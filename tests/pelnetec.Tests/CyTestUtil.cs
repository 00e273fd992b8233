using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace pelnetec.Tests
{
    /// <summary>
    /// Helpers that drive the program as a user would: modal dialogs and message boxes are
    /// answered by a timer, since they block until closed.
    /// </summary>
    static class CyTestUtil
    {
        const BindingFlags C_ANY_INSTANCE = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads a private field, such as a form's controls or parameters.
        /// </summary>
        public static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, C_ANY_INSTANCE).GetValue(obj);
        }

        /// <summary>
        /// A new empty folder under the temporary folder.
        /// </summary>
        public static string NewFolder()
        {
            var path = Path.Combine(Path.GetTempPath(), "pelnetec-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Runs the action while a timer answers what it opens: each message box gets the reply
        /// (closing it answers Cancel) and its text is returned; any other new form is handed to
        /// answer, which must close it.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer = null, DialogResult reply = DialogResult.Cancel)
        {
            var texts = new List<string>();
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !known.Contains(f)).ToList())
                    {
                        known.Add(form);
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add(Field<string>(form, "msgbox_text"));
                            var button = Field<Button[]>(form, "buttons").FirstOrDefault(b => b != null && b.Text.Replace("&", "") == reply.ToString());
                            if (button != null)
                            {
                                button.PerformClick();
                            }
                            else
                            {
                                form.Close();
                            }
                        }
                        else if (answer != null)
                        {
                            answer(form);
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>
        /// Starts the program's entry point with these arguments and hands the main window to
        /// inspect before closing it.
        /// </summary>
        public static void Start(string[] args, Action<CyMainForm> inspect)
        {
            Answering(() => typeof(CyMainForm).Assembly.EntryPoint.Invoke(null, new object[] { args }), form =>
            {
                if (form is CyMainForm)
                {
                    inspect((CyMainForm)form);
                }
                form.Close();
            });
        }

        /// <summary>
        /// Clicks a menu item of the main window, found by its text.
        /// </summary>
        public static void Click(CyMainForm form, string text)
        {
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .Single(i => i.Text == text).PerformClick();
        }

        public static CyParameters Parameters(CyMainForm form)
        {
            return Field<CyParameters>(form, "m_parameters");
        }
    }
}
