using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElsaZa.Constans;
using Xunit;

namespace Tests.ElsaZa
{
    /// <summary>
    /// One temporary HOME for the run (the Gstock folder; Arial is the README's link to Liberation
    /// Sans in the real fonts folder), a
    /// stand-in xdg-open that only logs what it is asked to open), and a new database per test.
    /// </summary>
    static class DataDb
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "elsaza-" + Process.GetCurrentProcess().Id);
        public static string Opened => Path.Combine(Home, "opened.txt");

        static DataDb()
        {
            Directory.CreateDirectory(Path.Combine(Home, "bin"));
            string open = Path.Combine(Home, "bin", "xdg-open");
            File.WriteAllText(open, "#!/bin/sh\necho \"$1\" >> '" + Opened + "'\n");
            Process.Start("chmod", "+x " + open).WaitForExit();
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(open) + ":" + Environment.GetEnvironmentVariable("PATH"));
            EventHandler clean = (s, e) => { try { Directory.Delete(Home, true); } catch (IOException) { } };
            AppDomain.CurrentDomain.DomainUnload += clean;
            AppDomain.CurrentDomain.ProcessExit += clean;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>A new database made and seeded as the first start does.</summary>
        public static void Fresh()
        {
            if (Directory.Exists(Path.Combine(Home, "Gstock")))
                Directory.Delete(Path.Combine(Home, "Gstock"), true);
            File.Delete(Opened);
            DB_MisJour.create();
            DB_MisJour.insert();
        }

        /// <summary>
        /// Client "Alami Sara" in Rabat and an order of 2 x 50 at 20 % and 3 x 10 at 10 %:
        /// HT 130, TVA 23, TTC 153.
        /// </summary>
        public static int Order(double tva2 = 10)
        {
            Clients.Add("", "Alami", "Sara", "0611", "", "", "", "5 rue Fes", 1);
            Commandes.Add(1, "2024-03-05", "Chaises", "Merci");
            int id = Commandes.lastId();
            PrdCmd.Add(id, 1, 2, 50, 20, "Chaise", "Piece");
            PrdCmd.Add(id, 1, 3, 10, tva2, "Vis", "Piece");
            return id;
        }

        /// <summary>Text of a PDF file (pdftotext).</summary>
        public static string Text(string pdf)
        {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>
        /// Delivers 1 of the 2 x 50 and the 3 x 10 of the order (HT 80, TVA 13, TTC 93), invoices the
        /// note at its TTC total as F_Bonde does, and returns the invoice id.
        /// </summary>
        public static int Invoice(int idCmd, string date = "2024-03-06")
        {
            Bonde.Add(idCmd, 1, date, "Chaises", "");
            int idBonde = Bonde.lastId();
            var lines = PrdCmd.ListPrdCmd(idCmd);
            Bonde.AddPrd(idBonde, Convert.ToInt32(lines.Rows[0][0]), 1);
            Bonde.AddPrd(idBonde, Convert.ToInt32(lines.Rows[1][0]), 3);
            Commandes.NonEditable(idCmd);
            Factures.Add(idBonde, date, Bonde.TotalTTC(idBonde));
            Bonde.Facturer(idBonde);
            return Convert.ToInt32(Connection.AfichResult("select max(id) from T_Factures").Rows[0][0]);
        }

        /// <summary>Runs a print with no message box and returns the text of the PDF it opened.</summary>
        public static string Print(Action print)
        {
            int before = File.Exists(Opened) ? File.ReadAllLines(Opened).Length : 0;
            Assert.Empty(ClosingBoxes(print));
            return Text(FormsApp.Opened(before + 1).Last());
        }

        /// <summary>Runs the action while closing every message box it opens; returns their texts.</summary>
        public static string[] ClosingBoxes(Action action)
        {
            var texts = new System.Collections.Concurrent.ConcurrentBag<string>();
            bool done = false;
            var seen = new System.Collections.Generic.HashSet<Form>();
            var watcher = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.GetType().Name == "MessageBoxForm" && seen.Add(f))
                            f.BeginInvoke((Action)(() => { texts.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)); f.Close(); }));
                    Thread.Sleep(200);
                }
            });
            watcher.Start();
            try { action(); }
            finally { Volatile.Write(ref done, true); watcher.Join(); }
            return texts.ToArray();
        }
    }
}
