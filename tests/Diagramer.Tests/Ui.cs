using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Diagramer.Tests
{
    /// <summary>
    /// Runs every test body on one long-lived STA thread, as the program runs on its UI thread,
    /// and answers the modal dialogs that a handler opens by clicking their buttons.
    /// </summary>
    public static class Ui
    {
        #region Ui Var

        private static BlockingCollection<System.Action> _work = new BlockingCollection<System.Action>();
        private static Thread _thread;

        #endregion

        #region Common Methods

        public static void Run(System.Action pBody)
        {
            lock (_work)
            {
                if (_thread == null)
                {
                    _thread = new Thread(() => { foreach (System.Action lStep in _work.GetConsumingEnumerable()) lStep(); });
                    _thread.IsBackground = true;
                    _thread.SetApartmentState(ApartmentState.STA);
                    _thread.Start();
                }
            }
            ExceptionDispatchInfo lError = null;
            using (ManualResetEventSlim lDone = new ManualResetEventSlim())
            {
                _work.Add(() =>
                {
                    try { pBody(); }
                    catch (Exception e) { lError = ExceptionDispatchInfo.Capture(e); }
                    finally
                    {
                        foreach (Form lForm in Application.OpenForms.Cast<Form>().ToList())
                            lForm.Dispose();
                        lDone.Set();
                    }
                });
                lDone.Wait();
            }
            if (lError != null)
                lError.Throw();
        }

        /// <summary>
        /// Runs pAction while answering, in order, each modal dialog it opens: an answer is the
        /// text of the button to click, optionally after "name|" to type a file name first. Returns
        /// the captions of the dialogs answered; fails when an answer was left unused or a dialog
        /// came that had none.
        /// </summary>
        public static List<string> Answer(System.Action pAction, params string[] pAnswers)
        {
            Queue<string> lAnswers = new Queue<string>(pAnswers);
            List<string> lSeen = new List<string>();
            List<string> lUnexpected = new List<string>();
            HashSet<Form> lBefore = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer();
            lTimer.Interval = 100;
            lTimer.Tick += (s, e) =>
            {
                if (lAnswers.Count == 0)
                {
                    // A modal dialog that no answer was given for is closed and reported.
                    foreach (Form lForm in Application.OpenForms.Cast<Form>().Where(f => !lBefore.Contains(f) && f.Visible && f.Modal).ToList())
                    {
                        lUnexpected.Add(lForm.Text);
                        lForm.Close();
                    }
                    return;
                }
                string[] lParts = lAnswers.Peek().Split('|');
                string lButtonText = lParts[lParts.Length - 1];
                foreach (Form lForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    Button lButton = lBefore.Contains(lForm) || !lForm.Visible ? null : Find<Button>(lForm).FirstOrDefault(b => b.Text == lButtonText);
                    if (lButton == null)
                        continue;
                    lAnswers.Dequeue();
                    lSeen.Add(lForm.Text);
                    if (lParts.Length == 2)
                        TypeFileName(lForm, lParts[0]);
                    lButton.PerformClick();
                    break;
                }
            };
            lTimer.Start();
            try { pAction(); }
            finally { lTimer.Dispose(); }
            Xunit.Assert.True(lAnswers.Count == 0, "Unused answers: " + string.Join(", ", lAnswers));
            Xunit.Assert.True(lUnexpected.Count == 0, "Dialogs without an answer: " + string.Join(", ", lUnexpected));
            return lSeen;
        }

        private static void TypeFileName(Form pDialog, string pName)
        {
            Label lLabel = Find<Label>(pDialog).First(l => l.Text == "File name:");
            ComboBox lBox = Find<ComboBox>(pDialog).OrderBy(c => Math.Abs(c.Top - lLabel.Top)).First();
            lBox.Text = pName;
        }

        public static IEnumerable<T> Find<T>(Control pParent) where T : Control
        {
            foreach (Control lChild in pParent.Controls)
            {
                if (lChild is T)
                    yield return (T)lChild;
                foreach (T lInner in Find<T>(lChild))
                    yield return lInner;
            }
        }

        #endregion
    }
}
