using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

using UCD9080_EVM_GUI;

namespace Tests
{
    /// <summary>
    /// Reaches a window's controls and handlers as a click would, and answers its message boxes.
    /// </summary>
    public static class Window
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Starts the main window as Program.Main does, in a new working folder (for Last.par).
        /// </summary>
        public static Main_Form start()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Main_Form form = new Main_Form();
            form.Show();
            return form;
        }

        public static T get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        public static string text(object form, string name)
        {
            return get<Control>(form, name).Text;
        }

        /// <summary>
        /// Calls a handler with no event arguments of note.
        /// </summary>
        public static void click(object form, string handler)
        {
            MethodInfo method = form.GetType().GetMethod(handler, Private);
            Type argsType = method.GetParameters()[1].ParameterType;
            object args = argsType == typeof(LinkLabelLinkClickedEventArgs) ? new LinkLabelLinkClickedEventArgs(null)
                : argsType == typeof(CancelEventArgs) ? new CancelEventArgs() : EventArgs.Empty;
            method.Invoke(form, new object[] { form, args });
        }

        /// <summary>
        /// Runs action, answering the first message box it shows; returns that box's text, or null.
        /// </summary>
        public static string answer(DialogResult result, Action action)
        {
            string message = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                timer.Stop();
                message = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
                box.DialogResult = result;
            };
            timer.Start();
            action();
            timer.Stop();
            return message;
        }

        public static string[] transactions(Main_Form form)
        {
            string file = Path.GetTempFileName();
            Assert.True(sequencer(form).saveI2cTransactions(file));
            return File.ReadAllLines(file);
        }

        public static Sequencer_Interface_Project.Sequencer_Interface_Project sequencer(Main_Form form)
        {
            return get<Sequencer_Interface_Project.Sequencer_Interface_Project>(form, "mSeqIf");
        }
    }
}
