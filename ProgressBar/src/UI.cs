/*
 * Shows a borderless, topmost progress window on its own UI thread and drives it through static
 * methods. Start creates a foreground thread that builds the form and runs its message loop. Start
 * then polls until the form is shown, and every later call reaches the form through Invoke. A
 * WinForms timer moves the bar one step per tick up to Max. Pause and Play toggle a flag that the
 * tick handler checks. Stop fills the bar, pauses briefly and ends the form's message loop; all
 * state lives in static fields, and isShown stops a second Start while one window is open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.ComponentModel;

namespace ProgressBar
{
    public class UI : System.Windows.Forms.Form
    {

        private static System.Threading.Thread waitingThread;
        private static UI waitingForm;
        /// <summary>
        /// Set by Start and cleared by Stop, so a repeated Start before Stop returns without
        /// opening another window.
        /// </summary>
        private static bool isShown = false;
        /// <summary>
        /// Written from the caller's thread and read by the tick handler on the form's thread.
        /// </summary>
        private static bool pause = false;
        private static string message = null;
        private static int interval = 100;
        /// <summary>
        /// Current bar value, kept static so PrepareCloseDialog can tell whether the bar has moved
        /// since it was last reset to 0.
        /// </summary>
        private static int ticks = 0;
        /// <summary>
        /// Copied into the bar's Maximum only when the form is constructed; the tick handler
        /// compares against this field on every tick.
        /// </summary>
        private static int max = 100;
        private static string theme = "Windows8";
        private IContainer components;
        private Label rlbl_Message;
        private System.Windows.Forms.ProgressBar rpb_Main;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Set by the Shown event and polled by Start, which treats a shown window as ready to
        /// receive Invoke calls.
        /// </summary>
        private bool shown = false;

        /// <summary>
        /// InitializeComponent must run first because every later step touches controls it creates;
        /// form may be null or any object, and only a Form is used for placement.
        /// </summary>
        public UI(Object form)
        {
            InitializeComponent();
            InitTimers();
            InitForms();
            InitProgressbar();
            InitLabels();

            SetLocation(form);

            EventsTimers();
        }

        private void InitLabels()
        {
            this.rlbl_Message.Text = message ?? "Processing, please wait..";
        }

        private void InitProgressbar()
        {
            this.rpb_Main.Maximum = max;
        }

        private void InitTimers()
        {
            this.timer1.Enabled = true;
        }

        private void EventsTimers()
        {
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.Shown += delegate { this.shown = true; };
        }

        void timer1_Tick(object sender, System.EventArgs e)
        {
            // Each unpaused tick moves the bar one step; at max the timer stops and ticks returns
            // to 0.
            if (ticks <= max)
            {
                // A paused tick does nothing, so ticks and the bar stay where they were until Play
                // clears the flag.
                if (!pause)
                {
                    ticks += 1;
                    rpb_Main.Value = ticks;

                    // With max 100 and interval 100 ms, the bar fills in about ten seconds and
                    // then stops on its own.
                    if (ticks == max)
                    {
                        this.timer1.Enabled = false;
                        ticks = 0;
                    }
                }
            }
        }

        private void InitForms()
        {
            this.MinimumSize = new System.Drawing.Size(10, 10);
            this.ShowInTaskbar = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ControlBox = false;
            this.TopMost = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        }

        /// <summary>
        /// With an owner at (100,50) sized 800x600, Width becomes 784, location becomes (900,650),
        /// Left becomes 108 and Top becomes 642 minus Height, so the window sits along the owner's
        /// bottom edge inside its 8-pixel border. An owner at exactly (0,0) counts as no owner, but
        /// formBorder stays 8.
        /// </summary>
        private void SetLocation(Object form)
        {
            int formBorder = 0;
            var formLocation = new System.Drawing.Point();
            var formSize = new System.Drawing.Size();


            if (form != null)
            {
                formBorder = 8;

                if (form is System.Windows.Forms.Form)
                {
                    var ownerForm = (System.Windows.Forms.Form)form;
                    formLocation = ownerForm.Location;
                    formSize = ownerForm.Size;
                }
            }



            var location = new System.Drawing.Point();


            // Without a usable owner, the window goes to the bottom-right corner of the screen
            // whose working area reaches furthest right.
            if (formLocation == new System.Drawing.Point())
            {

                var bounds = Screen.AllScreens[0];
                foreach (var screen in Screen.AllScreens)
                {
                    if (screen.WorkingArea.Right > bounds.WorkingArea.Right)
                        bounds = screen;
                }

                location.X = bounds.WorkingArea.Right;
                location.Y = bounds.WorkingArea.Bottom;
            }
            else
            {
                this.Width = formSize.Width - formBorder * 2;

                location.X = formLocation.X + formSize.Width;
                location.Y = formLocation.Y + formSize.Height;
            }

            this.Left = location.X - this.Width - formBorder * 2 + formBorder;
            this.Top = location.Y - this.Height - formBorder;
        }

        /// <summary>
        /// Runs on waitingThread; Application.Run blocks here until CloseDialog calls ExitThread on
        /// this same thread.
        /// </summary>
        private static void ThreadTask(Object owner)
        {
            waitingForm = new UI(owner);
            Application.Run(waitingForm);
        }

        /// <summary>
        /// Runs on the caller's thread. ticks is 0 when the bar never moved or already filled and
        /// reset, and then the Done display is skipped.
        /// </summary>
        private static void PrepareCloseDialog()
        {
            if (ticks > 0)
            {

                waitingForm.Invoke(new MethodInvoker(delegate()
                {
                    waitingForm.rlbl_Message.Text = "Done";
                }));

                waitingForm.Invoke(new MethodInvoker(delegate()
                {
                    waitingForm.rpb_Main.Value = waitingForm.rpb_Main.Maximum;

                }));

                pause = true;
                // Setting pause first freezes the tick handler, so the full bar and the Done text
                // stay visible for 200 ms before the timer is disabled.
                Thread.Sleep(200);

                waitingForm.Invoke(new MethodInvoker(delegate()
                {
                    waitingForm.timer1.Enabled = false;
                }));

                ticks = 0;
            }
        }

        /// <summary>
        /// Invoked onto the form's thread, so ExitThread ends that thread's message loop and lets
        /// ThreadTask return.
        /// </summary>
        private static void CloseDialog()
        {
            Application.ExitThread();
        }

        public static void Start(Object form)
        {
            if (isShown)
                return;

            isShown = true;

            waitingThread = new Thread(ThreadTask);
            // A foreground thread keeps the process alive until Stop ends its message loop.
            waitingThread.IsBackground = false;
            waitingThread.Start(form);

            // waitingForm is assigned on the new thread, and Invoke needs a created handle; under
            // Mono a Stop before the window is shown leaves it on screen, so wait until it is shown.
            while (waitingForm == null || !waitingForm.IsHandleCreated || !waitingForm.shown) { Thread.Sleep(10); }

            // Clears any Pause made before Start, so the bar always begins running.
            pause = false;

            waitingForm.Invoke(new MethodInvoker(delegate()
            {
                waitingForm.timer1.Interval = interval;
            }));

        }

        public static void Stop()
        {
            if (!isShown)
                return;

            isShown = false;

            // Stop may follow Start before the form's handle exists, so it waits for the handle
            // before any Invoke.
            while (waitingForm == null || !waitingForm.IsHandleCreated) { Thread.Sleep(10); }

            PrepareCloseDialog();
            var closeDialog = new MethodInvoker(CloseDialog);
            waitingForm.Invoke(closeDialog);
            // Clearing the reference makes Play, Pause, Hide, Show and the property setters return
            // early until the next Start.
            waitingForm = null;
        }

        public static void Play()
        {
            // The flag is set even without a window, but Start clears it, so it only matters while
            // a window is open.
            pause = false;

            if (waitingForm == null || !waitingForm.IsHandleCreated)
                return;

            waitingForm.Invoke(new MethodInvoker(delegate()
            {
                waitingForm.timer1.Interval = interval;
            }));
        }

        public static void Pause()
        {
            pause = true;

            if (waitingForm == null || !waitingForm.IsHandleCreated)
                return;

            // Interval 1 makes the timer fire constantly, but each paused tick returns at once;
            // Play restores the stored interval.
            waitingForm.Invoke(new MethodInvoker(delegate()
            {
                waitingForm.timer1.Interval = 1;
            }));
        }

        public static Boolean IsPause()
        {
            return pause;
        }

        public static void Hide()
        {
            if (waitingForm == null || !waitingForm.IsHandleCreated)
                return;

            waitingForm.Invoke(new MethodInvoker(delegate()
            {
                // Minimizes rather than hiding the window, and Show restores it to Normal.
                waitingForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }));
        }

        public static void Show()
        {
            if (waitingForm == null || !waitingForm.IsHandleCreated)
                return;

            waitingForm.Invoke(new MethodInvoker(delegate()
            {
                waitingForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }));
        }

        public static int Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
            }
        }

        public static string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;

                if (waitingForm == null || !waitingForm.IsHandleCreated)
                    return;

                waitingForm.Invoke(new MethodInvoker(delegate()
                {
                    waitingForm.rlbl_Message.Text = message;
                }));
            }
        }

        /// <summary>
        /// The window is 64 pixels tall with the message label and 46 without it.
        /// </summary>
        private static bool ShowTitle
        {
            set
            {
                bool showTitle = value;


                if (waitingForm == null || !waitingForm.IsHandleCreated)
                    return;


                int formHeight = 64;

                if (!showTitle)
                    formHeight = 46;

                waitingForm.Invoke(new MethodInvoker(delegate()
                {
                    waitingForm.Height = formHeight;
                }));

                waitingForm.Invoke(new MethodInvoker(delegate()
                {
                    waitingForm.rlbl_Message.Visible = showTitle;
                }));
            }
        }

        /// <summary>
        /// Value in milliseconds; the stored value is also applied by Start and Play, so a change
        /// made before Start takes effect when the window opens.
        /// </summary>
        public static int Interval
        {
            get
            {
                return interval;
            }
            set
            {
                interval = value;

                if (waitingForm == null || !waitingForm.IsHandleCreated)
                    return;

                waitingForm.Invoke(new MethodInvoker(delegate()
                {
                    waitingForm.timer1.Interval = interval;
                }));
            }
        }

        public static string Theme
        {
            set
            {
                theme = value;
            }
        }

        /// <summary>
        /// components owns timer1, so disposing it also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label is docked to the top and the progress bar fills the remaining client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rlbl_Message = new System.Windows.Forms.Label();
            this.rpb_Main = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // rlbl_Message
            // 
            this.rlbl_Message.AutoSize = true;
            this.rlbl_Message.Dock = System.Windows.Forms.DockStyle.Top;
            this.rlbl_Message.Location = new System.Drawing.Point(0, 0);
            this.rlbl_Message.Name = "rlbl_Message";
            this.rlbl_Message.Size = new System.Drawing.Size(35, 13);
            this.rlbl_Message.TabIndex = 0;
            this.rlbl_Message.Text = "label1";
            // 
            // rpb_Main
            // 
            this.rpb_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rpb_Main.Location = new System.Drawing.Point(0, 13);
            this.rpb_Main.Name = "rpb_Main";
            this.rpb_Main.Size = new System.Drawing.Size(284, 16);
            this.rpb_Main.TabIndex = 1;
            // 
            // UI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 29);
            this.Controls.Add(this.rpb_Main);
            this.Controls.Add(this.rlbl_Message);
            this.Name = "UI";
            this.Text = "UI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
