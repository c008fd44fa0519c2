using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using UI = ProgressBar.UI;

namespace Tests.ProgressBar
{
    public class UITests : IDisposable
    {
        public void Dispose() { UI.Stop(); }

        static UI[] Windows()
        {
            return Application.OpenForms.OfType<UI>().ToArray();
        }

        static T OnWindow<T>(Func<UI, T> read)
        {
            UI w = Windows().Single();
            return (T)w.Invoke(new Func<T>(() => read(w)));
        }

        [Fact]
        public void Start_Message_Pause_Hide_Stop_DriveTheWaitingWindow()
        {
            var owner = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 800, 600) };
            UI.Start(owner);
            UI.Start(owner); // a second Start does nothing
            Assert.Single(Windows());
            Rectangle b = OnWindow(w => w.Bounds);
            Assert.Equal(new Rectangle(108, 700 - 8 - b.Height, 784, b.Height), b);
            Assert.True(OnWindow(w => w.Visible));

            UI.Message = "Chargement des factures";
            Assert.Equal("Chargement des factures", OnWindow(w => w.Controls.OfType<Label>().Single().Text));

            UI.Pause();
            Assert.True(UI.IsPause());
            UI.Play();
            Assert.False(UI.IsPause());

            // Hide asks the window manager to iconify the window (bare Xvfb has none to do it): the
            // request is seen on the root window.
            var xev = Process.Start(new ProcessStartInfo("xev", "-root -event substructure") { UseShellExecute = false, RedirectStandardOutput = true });
            Thread.Sleep(500);
            UI.Hide();
            Thread.Sleep(300);
            xev.Kill();
            Assert.Contains("WM_CHANGE_STATE", xev.StandardOutput.ReadToEnd());
            UI.Show(); // with no window manager the window stays Normal all along
            Assert.Equal(FormWindowState.Normal, OnWindow(w => w.WindowState));

            UI.Stop();
            Assert.Empty(Windows());
            var watch = Stopwatch.StartNew();
            UI.Stop(); // nothing shown: returns at once
            Assert.True(watch.ElapsedMilliseconds < 100);
        }

        [Fact]
        public void Stop_RightAfterStart_LeavesNoWindowOnScreen()
        {
            // A leak is a race (Stop before the window is shown): several tries make it show.
            for (int i = 0; i < 5; i++)
            {
                UI.Start(null);
                UI.Stop();
            }
            Thread.Sleep(300);
            Assert.Empty(Windows());
            var search = Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --name ^UI$") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.Equal("", search.StandardOutput.ReadToEnd());
        }

        [Fact]
        public void Start_WithoutAnOwnerLocation_GoesToTheScreenCorner()
        {
            UI.Start(null);
            Rectangle area = Screen.AllScreens.OrderBy(s => s.WorkingArea.Right).Last().WorkingArea;
            Rectangle b = OnWindow(w => w.Bounds);
            Assert.Equal(new Point(area.Right - b.Width, area.Bottom - b.Height), b.Location);
        }
    }
}
