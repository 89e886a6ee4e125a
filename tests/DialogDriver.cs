using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Qam_Headend_Interface.Tests
{
    /// <summary>
    /// Opens a dialog with ShowDialog, as the example does, and works it once it is shown. Each
    /// message box that opens meanwhile is answered with the next of the given answers, and its
    /// text is kept in Messages.
    /// </summary>
    sealed class DialogDriver
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<DialogResult> answers;

        public DialogDriver(params DialogResult[] answers)
        {
            this.answers = new Queue<DialogResult>(answers);
        }

        /// <summary>
        /// Runs act on the shown dialog. A dialog that act leaves open is closed with Abort, so
        /// Abort comes back only from a dialog that stayed open.
        /// </summary>
        public DialogResult Show(Form dialog, Action act)
        {
            Exception failure = null;
            HashSet<Form> answered = new HashSet<Form>();
            Timer answerer = new Timer { Interval = 50 };
            answerer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.GetType().Name == "MessageBoxForm" && answered.Add(open))
                    {
                        // Mono's message box keeps its text in this field.
                        Messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                        open.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                        break;
                    }
                }
            };
            dialog.Shown += delegate
            {
                answerer.Start();
                try
                {
                    act();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                answerer.Stop();
                if (dialog.DialogResult == DialogResult.None)
                {
                    dialog.DialogResult = DialogResult.Abort;
                }
            };
            DialogResult result = dialog.ShowDialog();
            answerer.Dispose();
            dialog.Dispose();
            if (failure != null)
            {
                throw new Exception("The dialog failed", failure);
            }
            return result;
        }

        public static T Find<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }
    }
}
