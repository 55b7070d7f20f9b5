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
        private static Queue<string> _answers = new Queue<string>();
        private static List<string> _seen = new List<string>();
        private static List<string> _unexpected = new List<string>();
        private static Form _current;
        private static int _ticks;
        private static bool _answered;
        private static string _folder;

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
                    System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer();
                    lTimer.Interval = 100;
                    lTimer.Tick += (s, e) => AnswerDialogs();
                    _answers.Clear();
                    _unexpected.Clear();
                    _current = null;
                    lTimer.Start();
                    try
                    {
                        pBody();
                        Xunit.Assert.True(_unexpected.Count == 0, "Dialogs without an answer: " + string.Join(", ", _unexpected));
                    }
                    catch (Exception e) { lError = ExceptionDispatchInfo.Capture(e); }
                    finally
                    {
                        lTimer.Dispose();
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
        /// the captions of the dialogs answered; fails when an answer was left unused. A modal
        /// dialog that comes with no answer left is cancelled, and fails the test.
        /// </summary>
        public static List<string> Answer(System.Action pAction, params string[] pAnswers)
        {
            foreach (string lAnswer in pAnswers)
                _answers.Enqueue(lAnswer);
            _seen.Clear();
            pAction();
            AnswerDialogs();
            List<string> lLeft = _answers.ToList();
            _answers.Clear();
            Xunit.Assert.True(lLeft.Count == 0, "Unused answers: " + string.Join(", ", lLeft));
            return _seen.ToList();
        }

        /// <summary>
        /// Called by the timer: a dialog is answered once it has been up for a few ticks, so that
        /// it has finished filling itself in, and again every second while it stays up. Its answer
        /// is used up when it has gone.
        /// </summary>
        private static void AnswerDialogs()
        {
            Form lForm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (lForm != _current)
            {
                if (_current != null && _answered)
                    _answers.Dequeue();
                _current = lForm;
                _ticks = 0;
                _answered = false;
            }
            if (lForm == null || ++_ticks < 3 || _ticks % 10 != 3)
                return;
            string[] lParts = _answers.Count == 0 ? new string[0] : _answers.Peek().Split('|');
            Button lButton = Find<Button>(lForm).FirstOrDefault(b => lParts.Length > 0 && b.Text == lParts[lParts.Length - 1]);
            if (lButton == null)
            {
                // A dialog with no answer left, or still without the answer's button after five
                // seconds (an error box, say), is cancelled and fails the test.
                if (lParts.Length > 0 && _ticks <= 50)
                    return;
                _unexpected.Add(lForm.Text);
                Button lCancel = Find<Button>(lForm).FirstOrDefault(b => b.Text == "Cancel");
                if (lCancel != null)
                    lCancel.PerformClick();
                else
                    lForm.Close();
                return;
            }
            if (!_answered)
                _seen.Add(lForm.Text);
            _answered = true;
            if (lParts.Length == 2)
                TypeFileName(lForm, lParts[0]);
            lButton.PerformClick();
        }

        /// <summary>
        /// The tests' own folder, emptied once a run: the file dialogs start in it, since Mono's
        /// can hang while it lists a large folder such as /tmp.
        /// </summary>
        public static string TempFolder
        {
            get
            {
                lock (_work)
                {
                    if (_folder == null)
                    {
                        _folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "diagramer-tests");
                        if (System.IO.Directory.Exists(_folder))
                            System.IO.Directory.Delete(_folder, true);
                        System.IO.Directory.CreateDirectory(_folder);
                    }
                    return _folder;
                }
            }
        }

        public static string TempFile(string pName)
        {
            return System.IO.Path.Combine(TempFolder, Guid.NewGuid().ToString("N").Substring(0, 8) + "-" + pName);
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
