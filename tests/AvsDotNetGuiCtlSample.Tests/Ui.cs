/*
 * Hosts each test in a real Form1 on a fresh STA thread and reaches the form's private controls
 * and methods by reflection. Run creates, shows and pumps the form, runs the test and rethrows its
 * failure on the calling thread; Click, Enabled and Open pump messages after acting so idle-time
 * updates have run before a test looks. Modal answers dialogs from a timer that fires inside their
 * nested message loops, with SaveAs supplying the answers for file dialogs. Parallel runs are
 * disabled for the assembly because every test shares the clipboard, the open-forms list and
 * Mono's static keyboard state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AvsDotNetGuiCtl;
using AvsDotNetGuiCtlSample;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AvsDotNetGuiCtlSample.Tests
{
    /// <summary>Runs a test on its own STA thread against a shown Form1, as Program starts it.</summary>
    internal class Ui
    {
        public Form1 Form;
        public PDFPageViewCtrl View { get { return Get<PDFPageViewCtrl>("pdfPageViewCtrl1"); } }
        public PDFThumbnailCtrl Thumbs { get { return Get<PDFThumbnailCtrl>("pdfThumbnailCtrl1"); } }

        public static void Run(Action<Ui> test)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                // The form is created on the STA thread itself, since WinForms controls belong to
                // the thread that makes them and the clipboard needs STA.
                Ui ui = new Ui { Form = new Form1() };
                try
                {
                    ui.Form.Show();
                    ui.Pump();
                    test(ui);
                }
                catch (Exception e) { error = e; }
                finally
                {
                    // CreateDelegate builds a delegate for the form's private OnIdle with the same
                    // target and method as the subscribed one, and delegates with equal target and
                    // method compare equal, so -= removes it before the form is disposed.
                    Application.Idle -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), ui.Form, "OnIdle");
                    ui.Form.Dispose();
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            // Join returns normally even when the test failed, so the failure captured on the
            // thread is rethrown here with the original as InnerException.
            if (error != null) throw new Exception(error.Message, error);
        }

        public T Get<T>(string field)
        {
            // Form1's controls are private instance fields, so the lookup uses non-public binding
            // and casts to whatever T the caller expects.
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            // Invoke wraps any exception the method throws in a TargetInvocationException.
            return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }

        public void Pump()
        {
            // Three rounds of DoEvents and a raised Idle let messages posted by one round, and
            // idle handlers such as the form's OnIdle, run before the test reads state.
            for (int i = 0; i < 3; i++) { Application.DoEvents(); Application.RaiseIdle(EventArgs.Empty); }
        }

        public void Click(string item)
        {
            Get<ToolStripItem>(item).PerformClick();
            Pump();
        }

        /// <summary>
        /// Pumps first so the idle handling has refreshed the item's Enabled state.
        /// </summary>
        public bool Enabled(string item) { Pump(); return Get<ToolStripItem>(item).Enabled; }

        /// <summary>Opens a PDF as File > Open does after its dialog.</summary>
        public void Open(string path)
        {
            Call("OpenDocument", path);
            Pump();
        }

        /// <summary>Runs act; each modal form it opens is handed to onDialog (or closed) and its texts are returned.</summary>
        public List<string> Modal(Action act, Action<Form> onDialog = null)
        {
            List<string> texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            // The timer runs on this thread, and a modal dialog's nested message loop still
            // delivers its ticks, so this handler can answer a dialog while act is blocked inside
            // ShowDialog; every 100 ms it takes each visible modal form other than Form1.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Modal && f.Visible).ToList())
                {
                    // Each dialog is recorded as its title followed by the values of its private
                    // string fields, joined with "|", which is how tests read message texts.
                    texts.Add(f.Text + "|" + string.Join("|", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                    // onDialog must close the form itself, for example by setting DialogResult or
                    // clicking a button; a form left open is recorded and handled again on the
                    // next tick.
                    if (onDialog != null) onDialog(f);
                    else f.Close();
                }
            };
            timer.Start();
            // The finally stops and disposes the timer even when act throws, so it never fires
            // into a later test on this thread.
            try { act(); Pump(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        public static string TempFile(string ext)
        {
            // The "N" format gives 32 hex digits without dashes, so names do not collide; ext may
            // be empty, giving a base name to which exports add "_1.txt" or "_1.png".
            return Path.Combine(Path.GetTempPath(), "avs-test-" + Guid.NewGuid().ToString("N") + ext);
        }

        /// <summary>A PDF of US-letter pages, each with the given line of text at (72, 700).</summary>
        public static string MakePdf(params string[] pageTexts)
        {
            // Each string becomes one US-letter page of 612 by 792 points, with the text at 12
            // points.
            return MakePdf((b, font) => { foreach (string text in pageTexts) b.AddPage(612, 792).AddText(text, 12, new PdfPoint(72, 700), font); });
        }

        /// <summary>A PDF whose pages addPages lays out, with Helvetica as its font.</summary>
        public static string MakePdf(Action<PdfDocumentBuilder, PdfDocumentBuilder.AddedFont> addPages)
        {
            PdfDocumentBuilder b = new PdfDocumentBuilder();
            // Helvetica is one of the standard 14 fonts, so no font file is needed; Build returns
            // the finished PDF bytes, written to a new temp file.
            addPages(b, b.AddStandard14Font(Standard14Font.Helvetica));
            string path = TempFile(".pdf");
            File.WriteAllBytes(path, b.Build());
            return path;
        }
    
        public static IEnumerable<Control> All(Control c)
        {
            // Walks the whole tree depth first, each control listed before its own children.
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }

        /// <summary>Answers a save (or with button "Open", an open) dialog with a path and a filter (from 1), and a confirmation with Yes.</summary>
        public static Action<Form> SaveAs(string path, int filterIndex = 0, string button = "Save")
        {
            return f =>
            {
                // Any form that is not a DialogForm, such as an overwrite confirmation, is
                // answered with Yes.
                if (f.GetType().Name != "DialogForm") { f.DialogResult = DialogResult.Yes; return; }
                // Only plain ComboBox instances count, not derived types; the first is the filter
                // list and the second the file name box. filterIndex counts from 1, so 7 selects
                // list index 6, and 0 keeps the current filter.
                var combos = All(f).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToList();
                if (filterIndex > 0) combos[0].SelectedIndex = filterIndex - 1;
                combos[1].Text = path;
                // The button whose text matches, "Save" by default, accepts the dialog.
                All(f).OfType<Button>().First(b => b.Text == button).PerformClick();
            };
        }
    }
}
