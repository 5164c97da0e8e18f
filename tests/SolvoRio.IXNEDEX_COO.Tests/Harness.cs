using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolvoRio.Library.DBComponents;

namespace SolvoRio.IXNEDEX_COO.Tests
{
    // The SQL Server stand-in, started once for the test run on its own port and a new data folder,
    // loaded with the shipped schema and example rows.
    public static class TestServer
    {
        static Process server;

        public static void Start()
        {
            // Start is called by every Open, so the lock and the null check make sure only one
            // server is started.
            lock (typeof(TestServer))
            {
                if (server != null) return;
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
                string project = Path.Combine(root, "stubs", "SqlServer");
                // Each run gets a new data folder, so no run sees another run's rows.
                string data = Path.Combine(Path.GetTempPath(), "coo-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(data);
                // The server is started only after the build has finished.
                Run("dotnet", "build \"" + project + "\" -nologo -v q -o \"" + Path.Combine(data, "bin") + "\"").WaitForExit();
                string db = Path.Combine(root, "src", "Database");
                // Each database loads its schema script before its example rows.
                server = Run("dotnet", "\"" + Path.Combine(data, "bin", "SqlServerStandIn.dll") + "\" --port 14330 --data \"" + data + "\"" +
                    " --parent " + Process.GetCurrentProcess().Id +
                    " --load COOSYSTEM=\"" + Path.Combine(db, "COOSYSTEM.sql") + "\" --load COOSYSTEM=\"" + Path.Combine(db, "Example_COOSYSTEM.sql") + "\"" +
                    " --load COOTABLE=\"" + Path.Combine(db, "COOTABLE.sql") + "\" --load COOTABLE=\"" + Path.Combine(db, "Example_COOTABLE.sql") + "\"");
                string line;
                // Blocks until the server prints a line containing "listening". A null line means
                // its output closed before that.
                while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
                if (line == null) throw new InvalidOperationException("the SQL Server stand-in did not start");
            }
        }

        static Process Run(string file, string args)
        {
            // Redirecting standard output requires UseShellExecute to be false.
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        // A DBMethods opened the way the program opens it
        public static DBMethods Open(string setting)
        {
            Start();
            DBMethods db = new DBMethods();
            if (!db.OpenDBConnection(setting)) throw new InvalidOperationException("cannot open " + setting);
            return db;
        }

        public static DataTable Query(DBMethods db, string sql)
        {
            DataSet ds = new DataSet();
            // The result is read into a table named "RESULT". A failure throws with the SQL as the
            // message.
            Assert(db.GetTableRecords("RESULT", sql, ref ds), sql);
            return ds.Tables["RESULT"];
        }

        static void Assert(bool ok, string what) { if (!ok) throw new InvalidOperationException(what); }
    }

    // Runs the screens on one UI thread, and answers the message boxes and dialogs they open
    public static class Ui
    {
        static Control marshal;

        static Ui()
        {
            // the UI thread must not touch this class's statics while its static constructor waits
            ManualResetEvent ready = new ManualResetEvent(false);
            Control control = null;
            // The control's handle is created before ready is set, because Invoke needs a handle
            // on the thread that runs the loop.
            Thread thread = new Thread(() =>
            {
                control = new Control();
                IntPtr handle = control.Handle;
                ready.Set();
                // an exception in a form's event reaches the test through OnUi, not Mono's handler, which ends the loop
                Application.ThreadException += (s, e) => { throw e.Exception; };
                Application.Run();
            });
            // As a background thread it does not keep the test process alive. WinForms needs an
            // STA thread.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            marshal = control;
        }

        public static T OnUi<T>(Func<T> work)
        {
            Exception error = null;
            T result = default(T);
            // The exception is caught inside the delegate and rethrown on the test thread,
            // wrapped, so the UI loop keeps running.
            marshal.Invoke((MethodInvoker)delegate
            {
                try { result = work(); } catch (Exception ex) { error = ex; }
            });
            if (error != null) throw new TargetInvocationException(error);
            return result;
        }

        // Work that must open no form: one that opens is closed and fails the test
        public static T Run<T>(Func<T> work)
        {
            T result = default(T);
            // With the default handler each form that opens is pressed OK or closed, and its
            // caption makes the test fail.
            List<string> seen = Answer(() => result = work());
            if (seen.Count > 0) throw new InvalidOperationException("unexpected: " + string.Join(", ", seen));
            return result;
        }

        public static void Run(Action work)
        {
            Run<object>(() => { work(); return null; });
        }

        // The texts of the message boxes the last Answer met
        public static List<string> Messages = new List<string>();

        // Does the work on the UI thread; each form that opens meanwhile (a message box, a dialog) is handed
        // to onForm, which closes it. Gives the captions of the forms that opened, in order.
        public static List<string> Answer(Action work, Action<Form> onForm)
        {
            List<string> seen = new List<string>();
            // Messages is replaced on each call, so it never holds boxes from an earlier Answer.
            Messages = new List<string>();
            OnUi<object>(() =>
            {
                // Forms already open are ignored. A modal box blocks work, and the timer still
                // ticks inside the box's own loop; it looks every 100 ms.
                HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // A form that is not yet visible is picked up on a later tick. Adding it
                        // to before means each form is handled once.
                        if (before.Contains(form) || !form.Visible) continue;
                        before.Add(form);
                        seen.Add(form.Text);
                        // Only a form with a private msgbox_text field adds a text to Messages.
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (text != null) Messages.Add((string)text.GetValue(form));
                        Form shown = form;
                        shown.BeginInvoke((MethodInvoker)(() => onForm(shown)));  // not inside the tick: it may open more
                    }
                };
                timer.Start();
                try { work(); } finally { timer.Stop(); timer.Dispose(); }
                return null;
            });
            return seen;
        }

        // Message boxes are answered with the button whose text is given ("OK", "Yes", "No")
        public static List<string> Answer(Action work, string button = "OK")
        {
            return Answer(work, form => Press(form, button));
        }

        public static void Press(Form form, string button)
        {
            // The & of a mnemonic is ignored when matching. With no matching button the form is
            // closed.
            Button b = All(form).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == button);
            if (b != null) b.PerformClick(); else form.Close();
        }

        /// <summary>
        /// Depth first, each control before its children.
        /// </summary>
        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        // A control or field of a screen, by its name in the designer code
        public static T Get<T>(object form, string name)
        {
            // A name with no such field makes GetField give null, and the call then throws.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        // The user leaves a box (its Leave event)
        public static void Leave(Control control)
        {
            // Raises Leave without moving focus.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
