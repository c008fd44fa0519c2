using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElsaZa.Constans;
using ElsaZa.Forms;

namespace Tests.ElsaZa
{
    /// <summary>
    /// ElsaZa started by its own Program.Main on a UI thread (by default on a new Gstock folder).
    /// A timer on that thread answers each message box with Answer and keeps its text in Boxes.
    /// </summary>
    sealed class FormsApp : IDisposable
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public DialogResult Answer = DialogResult.Yes;
        public readonly List<string> Boxes = new List<string>();

        readonly ManualResetEventSlim ended = new ManualResetEventSlim();

        public FormsApp(bool fresh = true, string culture = "")
        {
            string gstock = Path.Combine(DataDb.Home, "Gstock");
            if (fresh && Directory.Exists(gstock))
                Directory.Delete(gstock, true);
            File.Delete(DataDb.Opened);
            F_Menu.frmMenu = null;
            var ui = new Thread(() =>
            {
                try { typeof(global::ElsaZa.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null); }
                finally { ended.Set(); }
            });
            ui.CurrentCulture = new CultureInfo(culture);
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            for (int i = 0; i < 300 && (F_Menu.frmMenu == null || !F_Menu.frmMenu.IsHandleCreated); i++)
                Thread.Sleep(50);
            Do(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        Boxes.Add((string)Field(f, "msgbox_text"));
                        f.DialogResult = Answer;
                    }
                };
                timer.Start();
                Menu.FormClosed += (s, e) => timer.Dispose();
            });
        }

        public F_Menu Menu => F_Menu.frmMenu;

        /// <summary>
        /// Runs an action on the UI thread from a timer tick (under Mono a modal loop entered from
        /// an Invoke callback does not unwind cleanly) and waits for it unless it opens a dialog.
        /// </summary>
        void Post(Action action, ManualResetEventSlim done)
        {
            Menu.Invoke((Action)(() =>
            {
                var t = new System.Windows.Forms.Timer { Interval = 1 };
                t.Tick += (s, e) => { t.Dispose(); action(); done?.Set(); };
                t.Start();
            }));
        }

        public T Do<T>(Func<T> f)
        {
            if (!Menu.InvokeRequired)
                return f();
            T result = default(T);
            Exception error = null;
            var done = new ManualResetEventSlim();
            Post(() => { try { result = f(); } catch (Exception x) { error = x; } }, done);
            if (!done.Wait(10000))
                throw new TimeoutException();
            if (error != null)
                throw new Exception(error.Message, error);
            return result;
        }

        public void Do(Action action) => Do(() => { action(); return 0; });

        /// <summary>Raises a control's event as a user would (OnClick, OnCellContentClick...).</summary>
        public void Raise(object control, string on, EventArgs e = null) =>
            Do(() => control.GetType().GetMethod(on, All, null, new[] { e?.GetType() ?? typeof(EventArgs) }, null).Invoke(control, new object[] { e ?? EventArgs.Empty }));

        public void Click(object form, string control) => Raise(Field(form, control), "OnClick");

        /// <summary>Clicks a button cell of a form's grid.</summary>
        public void Cell(object form, string grid, int col, int row) => Raise(Field(form, grid), "OnCellContentClick", new DataGridViewCellEventArgs(col, row));

        /// <summary>An action that opens a modal dialog: posted, then the dialog is awaited.</summary>
        public T Dialog<T>(Action open) where T : Form
        {
            Post(open, null);
            return Wait<T>();
        }

        public T Wait<T>() where T : Form
        {
            for (int i = 0; i < 200; i++)
            {
                T f = Do(() => Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible));
                if (f != null)
                    return f;
                Thread.Sleep(50);
            }
            throw new TimeoutException(typeof(T).Name);
        }

        /// <summary>The files the program opened in a viewer (xdg-open runs on its own, so it is awaited).</summary>
        public static string[] Opened(int count)
        {
            for (int i = 0; i < 100 && !(File.Exists(DataDb.Opened) && File.ReadAllLines(DataDb.Opened).Length >= count); i++)
                Thread.Sleep(50);
            return File.ReadAllLines(DataDb.Opened);
        }

        public static object Field(object o, string name) => o.GetType().GetField(name, All).GetValue(o);

        public T Get<T>(object o, string name) => Do(() => (T)Field(o, name));

        /// <summary>The cells of a form's grid, row by row, as text.</summary>
        public string[][] Rows(object form, string grid) => Do(() => ((DataGridView)Field(form, grid)).Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)).ToArray()).ToArray());

        /// <summary>The texts a list or combo box shows.</summary>
        public string Items(object form, string list) => Do(() =>
        {
            var c = (ListControl)Field(form, list);
            var items = c is ListBox ? ((ListBox)c).Items.Cast<object>() : ((ComboBox)c).Items.Cast<object>();
            return string.Join(",", items.Select(c.GetItemText));
        });

        public static string[] Query(string sql) => Connection.AfichResult(sql).Rows.Cast<DataRow>()
            .Select(r => string.Join("|", r.ItemArray.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))).ToArray();

        public void Dispose()
        {
            Post(Menu.Close, null);
            if (!ended.Wait(5000))
            {
                string open = Do(() => string.Join(",", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name)));
                Menu.BeginInvoke((Action)Application.ExitThread);
                ended.Wait(5000);
                throw new TimeoutException("still open: " + open);
            }
        }
    }
}
