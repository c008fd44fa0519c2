/*
 * Opens a plain form and, once it is shown, starts a worker thread that drives the static
 * ProgressBar.UI. The worker starts it over the form, changes its message after two seconds and
 * stops it after two more. It then closes the form through Invoke so that Application.Run returns.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Example
{
    class Program
    {
        // Shows the waiting window over a small form while a worker "works", then closes both.
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "ProgressBar example";
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = new Rectangle(100, 100, 480, 240);
            form.Shown += delegate
            {
                new Thread(delegate()
                {
                    ProgressBar.UI.Start(form);
                    Console.WriteLine("started");
                    Thread.Sleep(2000);
                    ProgressBar.UI.Message = "Almost done...";
                    Console.WriteLine("message: " + ProgressBar.UI.Message);
                    Thread.Sleep(2000);
                    ProgressBar.UI.Stop();
                    Console.WriteLine("stopped");
                    // Close has to run on the form's UI thread, and Invoke marshals it there from
                    // the worker thread.
                    form.Invoke(new MethodInvoker(form.Close));
                }).Start();
            };
            Application.Run(form);
        }
    }
}
