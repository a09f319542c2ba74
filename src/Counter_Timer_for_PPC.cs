/*
 * A Pocket PC counter that counts up or down in whole seconds, with an alarm at the limit. Start
 * turns the combo box choices into a single second count in totalSeconds. A one-second timer then
 * changes that count and redraws the labels. When the limit is reached, counting stops and
 * PlayFinishSound runs a message-pumping alarm loop. The Finished Counting button or a close
 * request ends that loop through shared flags. Sound wraps the native PlaySound call, and frmAbout
 * shows the assembly version.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Counter_Timer_for_PPC
{
	/// <summary>
	/// Summary description for frmCounterTimer.
	/// </summary>
	public class frmCounterTimer : System.Windows.Forms.Form
	{
		private System.Threading.Thread threadPlaySound;
		private System.Windows.Forms.MainMenu mnuMain;
        private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblDaysSet;
		private System.Windows.Forms.Label lblHoursSet;
		private System.Windows.Forms.Label lblMinutesSet;
		private System.Windows.Forms.Label lblSecondsSet;
		private System.Windows.Forms.Button btnStartStop;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.RadioButton optCountUp;
		private System.Windows.Forms.Button btnPause;
		private System.Windows.Forms.RadioButton optCountDown;
		private System.Windows.Forms.CheckBox chkSoundWhenLimitReached;
		private System.Windows.Forms.Label lblHours;
		private System.Windows.Forms.Label lblMinutes;
		private System.Windows.Forms.Label lblDays;
		private System.Windows.Forms.Label lblSeconds;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.ComboBox cboDays;
		private System.Windows.Forms.ComboBox cboHours;
		private System.Windows.Forms.ComboBox cboMinutes;
		private System.Windows.Forms.ComboBox cboSeconds;
		private System.Windows.Forms.Button btnFinishedCounting;
		private System.Windows.Forms.Label label8;

		/// <summary>
		/// The current count in seconds, shared by InitializeCount, timer_Tick and
		/// DisplayCurrentCount. The largest value, 365 days 23:59:59, is 31,622,399, which fits in
		/// an int.
		/// </summary>
		private int totalSeconds = 0;
		/// <summary>
		/// Set by the Finished Counting button or by Closing, and polled by the alarm loop in
		/// PlayFinishSound.
		/// </summary>
		private bool cancelPlayingSound = false;
		/// <summary>
		/// Set by Closing while the alarm shows, so that the finally block in PlayFinishSound
		/// closes the form once the loop exits.
		/// </summary>
		private bool closeWhenSoundEnds = false;

		public frmCounterTimer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCounterTimer));
            this.mnuMain = new System.Windows.Forms.MainMenu();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.lblDaysSet = new System.Windows.Forms.Label();
            this.lblHoursSet = new System.Windows.Forms.Label();
            this.lblMinutesSet = new System.Windows.Forms.Label();
            this.lblSecondsSet = new System.Windows.Forms.Label();
            this.btnStartStop = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.optCountUp = new System.Windows.Forms.RadioButton();
            this.btnPause = new System.Windows.Forms.Button();
            this.optCountDown = new System.Windows.Forms.RadioButton();
            this.chkSoundWhenLimitReached = new System.Windows.Forms.CheckBox();
            this.timer = new System.Windows.Forms.Timer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.lblHours = new System.Windows.Forms.Label();
            this.cboDays = new System.Windows.Forms.ComboBox();
            this.cboHours = new System.Windows.Forms.ComboBox();
            this.cboMinutes = new System.Windows.Forms.ComboBox();
            this.cboSeconds = new System.Windows.Forms.ComboBox();
            this.btnFinishedCounting = new System.Windows.Forms.Button();
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.Add(this.mnuAbout);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // lblDaysSet
            // 
            this.lblDaysSet.Location = new System.Drawing.Point(18, 80);
            this.lblDaysSet.Size = new System.Drawing.Size(32, 16);
            this.lblDaysSet.Text = "Days";
            // 
            // lblHoursSet
            // 
            this.lblHoursSet.Location = new System.Drawing.Point(75, 80);
            this.lblHoursSet.Size = new System.Drawing.Size(40, 16);
            this.lblHoursSet.Text = "Hours";
            // 
            // lblMinutesSet
            // 
            this.lblMinutesSet.Location = new System.Drawing.Point(137, 80);
            this.lblMinutesSet.Size = new System.Drawing.Size(24, 16);
            this.lblMinutesSet.Text = "Min.";
            // 
            // lblSecondsSet
            // 
            this.lblSecondsSet.Location = new System.Drawing.Point(191, 80);
            this.lblSecondsSet.Size = new System.Drawing.Size(24, 16);
            this.lblSecondsSet.Text = "Sec.";
            // 
            // btnStartStop
            // 
            this.btnStartStop.Location = new System.Drawing.Point(12, 240);
            this.btnStartStop.Size = new System.Drawing.Size(48, 24);
            this.btnStartStop.Text = "Start";
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(124, 240);
            this.btnReset.Size = new System.Drawing.Size(48, 24);
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(180, 240);
            this.btnClear.Size = new System.Drawing.Size(48, 24);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // optCountUp
            // 
            this.optCountUp.Checked = true;
            this.optCountUp.Location = new System.Drawing.Point(40, 128);
            this.optCountUp.Size = new System.Drawing.Size(96, 16);
            this.optCountUp.Text = "Count Up";
            // 
            // btnPause
            // 
            this.btnPause.Enabled = false;
            this.btnPause.Location = new System.Drawing.Point(68, 240);
            this.btnPause.Size = new System.Drawing.Size(48, 24);
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // optCountDown
            // 
            this.optCountDown.Location = new System.Drawing.Point(40, 152);
            this.optCountDown.Size = new System.Drawing.Size(96, 16);
            this.optCountDown.Text = "Count Down";
            // 
            // chkSoundWhenLimitReached
            // 
            this.chkSoundWhenLimitReached.Checked = true;
            this.chkSoundWhenLimitReached.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSoundWhenLimitReached.Location = new System.Drawing.Point(40, 176);
            this.chkSoundWhenLimitReached.Size = new System.Drawing.Size(176, 16);
            this.chkSoundWhenLimitReached.Text = "Sound When Limit Reached";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.PowderBlue;
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lblSeconds);
            this.panel1.Controls.Add(this.lblDays);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblMinutes);
            this.panel1.Controls.Add(this.lblHours);
            this.panel1.Location = new System.Drawing.Point(12, 24);
            this.panel1.Size = new System.Drawing.Size(216, 40);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label8.Location = new System.Drawing.Point(160, 8);
            this.label8.Size = new System.Drawing.Size(8, 24);
            this.label8.Text = ":";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSeconds
            // 
            this.lblSeconds.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblSeconds.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblSeconds.Location = new System.Drawing.Point(168, 9);
            this.lblSeconds.Size = new System.Drawing.Size(40, 24);
            this.lblSeconds.Text = "00";
            this.lblSeconds.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDays
            // 
            this.lblDays.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblDays.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDays.Location = new System.Drawing.Point(3, 9);
            this.lblDays.Size = new System.Drawing.Size(56, 24);
            this.lblDays.Text = "000";
            this.lblDays.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label7.Location = new System.Drawing.Point(110, 7);
            this.label7.Size = new System.Drawing.Size(8, 24);
            this.label7.Text = ":";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label4.Location = new System.Drawing.Point(60, 7);
            this.label4.Size = new System.Drawing.Size(8, 24);
            this.label4.Text = ":";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMinutes
            // 
            this.lblMinutes.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblMinutes.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblMinutes.Location = new System.Drawing.Point(117, 9);
            this.lblMinutes.Size = new System.Drawing.Size(40, 24);
            this.lblMinutes.Text = "00";
            this.lblMinutes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHours
            // 
            this.lblHours.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblHours.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblHours.Location = new System.Drawing.Point(70, 9);
            this.lblHours.Size = new System.Drawing.Size(36, 24);
            this.lblHours.Text = "00";
            this.lblHours.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboDays
            // 
            this.cboDays.Location = new System.Drawing.Point(8, 96);
            this.cboDays.Size = new System.Drawing.Size(56, 22);
            // 
            // cboHours
            // 
            this.cboHours.Location = new System.Drawing.Point(72, 96);
            this.cboHours.Size = new System.Drawing.Size(48, 22);
            // 
            // cboMinutes
            // 
            this.cboMinutes.Location = new System.Drawing.Point(128, 96);
            this.cboMinutes.Size = new System.Drawing.Size(48, 22);
            // 
            // cboSeconds
            // 
            this.cboSeconds.Location = new System.Drawing.Point(184, 96);
            this.cboSeconds.Size = new System.Drawing.Size(48, 22);
            // 
            // btnFinishedCounting
            // 
            this.btnFinishedCounting.Location = new System.Drawing.Point(16, 128);
            this.btnFinishedCounting.Size = new System.Drawing.Size(208, 80);
            this.btnFinishedCounting.Text = "Finished Counting";
            this.btnFinishedCounting.Visible = false;
            this.btnFinishedCounting.Click += new System.EventHandler(this.btnFinishedCounting_Click);
            // 
            // frmCounterTimer
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btnFinishedCounting);
            this.Controls.Add(this.cboSeconds);
            this.Controls.Add(this.cboMinutes);
            this.Controls.Add(this.cboHours);
            this.Controls.Add(this.cboDays);
            this.Controls.Add(this.chkSoundWhenLimitReached);
            this.Controls.Add(this.optCountDown);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.optCountUp);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnStartStop);
            this.Controls.Add(this.lblSecondsSet);
            this.Controls.Add(this.lblMinutesSet);
            this.Controls.Add(this.lblHoursSet);
            this.Controls.Add(this.lblDaysSet);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mnuMain;
            this.Text = "Counter-Timer";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmCounterTimer_Closing);
            this.Load += new System.EventHandler(this.frmCounterTimer_Load);
        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main()
		{
			// Runs the message loop until the main form closes.
			Application.Run(new frmCounterTimer());
		}

		private void btnStartStop_Click(object sender, System.EventArgs e)
		{
            // The button caption doubles as the running state: "Start" means idle.
            if (this.btnStartStop.Text == "Start")
            {
                // The count is loaded before the timer is enabled, so the first tick works from
                // the chosen values. The labels only change on that first tick.
                InitializeCount();
                this.timer.Enabled = true;
                this.btnStartStop.Text = "Stop";
                this.btnPause.Enabled = true;
                this.btnClear.Enabled = false;

                // Locking the combos keeps the settings fixed while counting; StopCounting unlocks
                // them.
                this.cboDays.Enabled = false;
                this.cboHours.Enabled = false;
                this.cboMinutes.Enabled = false;
                this.cboSeconds.Enabled = false;
            }
            else
                StopCounting();
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
            // For example, 90061 seconds becomes 1 day, 1 hour, 1 minute and 1 second.
            TimeSpan ts = new TimeSpan(0, 0, 0, this.totalSeconds);

            // The limit test comes before the change, so counting up shows 365:23:59:59 for one
            // tick and stops on the next. Counting down likewise shows 0 for a tick before
            // stopping.
            if (this.optCountUp.Checked)
            {
                // Count Up
                if (ts.Days == 365 && ts.Hours == 23 && ts.Minutes == 59 && ts.Seconds == 59)
                {
                    // The timer is turned off before the alarm loop runs DoEvents. Otherwise ticks
                    // would keep firing inside the loop and call PlayFinishSound again.
                    StopCounting();
                    PlayFinishSound();
                    return;
                }
                else
                    totalSeconds++;
            }
            else
            {
                // Count Down
                if (totalSeconds == 0)
                {
                    StopCounting();
                    PlayFinishSound();
                    return;
                }
                else
                    totalSeconds--;
            }
            // Only reached when the count actually changed.
            DisplayCurrentCount();
		}

        /// <summary>
        /// Runs on the UI thread and blocks this tick handler, while DoEvents keeps the form
        /// responsive.
        /// </summary>
        private void PlayFinishSound()
        {
            try
            {
                // Cleared so that an earlier cancel cannot cut this alarm short.
                cancelPlayingSound = false;

                if (this.chkSoundWhenLimitReached.Checked)
                {
                    // Play sound
                    try
                    {

                        // Closing also reads this button's visibility to tell whether the alarm is
                        // running.
                        btnFinishedCounting.Visible = true;

                        // Plays at most ten times, each followed by a wait of about five seconds,
                        // so the alarm lasts about 50 seconds if nobody stops it.
                        for (int i = 0; i < 10; i++)
                        {
                            // The sound plays asynchronously, so the call returns at once and the
                            // wait loop below sets the spacing.
                            Sound.Play("\\Windows\\Alarm4.wav");
                            DateTime dtStart = DateTime.Now;
                            TimeSpan timeSpan;
                            do
                            {
                                timeSpan = DateTime.Now - dtStart;
                                // Lets the Finished Counting click and close requests run and set
                                // cancelPlayingSound.
                                Application.DoEvents();
                            }
                            while (timeSpan.TotalSeconds < 5 && !this.cancelPlayingSound);

                            if (this.cancelPlayingSound)
                                break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                // Runs even when sound is off or playing fails, so the button is always hidden
                // again and any deferred close happens.
                btnFinishedCounting.Visible = false;
                if (this.closeWhenSoundEnds)
                    this.Close();
            }
        }

        private void DisplayCurrentCount()
        {
            TimeSpan ts = new TimeSpan(0, 0, 0, this.totalSeconds);
            // The "000" format pads days to three digits: 5 shows as "005".
            this.lblDays.Text = ts.Days.ToString("000");
            this.lblHours.Text = ts.Hours.ToString("00");
            this.lblMinutes.Text = ts.Minutes.ToString("00");
            this.lblSeconds.Text = ts.Seconds.ToString("00");
            // Repaints the labels at once rather than waiting for the message loop.
            Application.DoEvents();
        }

        private void InitializeCount()
        {
            // Non-numeric text typed into a combo makes Convert.ToInt32 throw, and nothing here
            // catches it. Values outside the lists roll over: 90 minutes gives 5400 seconds.
            TimeSpan ts = new TimeSpan(Convert.ToInt32(this.cboDays.Text),
				Convert.ToInt32(this.cboHours.Text),
				Convert.ToInt32(this.cboMinutes.Text),
				Convert.ToInt32(this.cboSeconds.Text));
            // For example, 1 day and 2 hours gives 93600.
            this.totalSeconds = (int)ts.TotalSeconds;
        }

		private void btnPause_Click(object sender, System.EventArgs e)
		{
			// Pausing only toggles the timer and leaves totalSeconds alone, so Go resumes from the
			// same count.
			if (this.btnPause.Text == "Go")
			{
				this.timer.Enabled = true;
				this.btnPause.Text = "Pause";
			}
			else
			{
				this.timer.Enabled = false;
				this.btnPause.Text = "Go";
            }
        }

        /// <summary>
        /// Returns the form to its idle state. The Pause caption is reset so that stopping while
        /// paused does not leave the button reading "Go".
        /// </summary>
        private void StopCounting()
        {
            this.timer.Enabled = false;
            this.btnStartStop.Text = "Start";
            this.btnPause.Enabled = false;
            this.btnClear.Enabled = true;

            this.cboDays.Enabled = true;
            this.cboHours.Enabled = true;
            this.cboMinutes.Enabled = true;
            this.cboSeconds.Enabled = true;

            this.btnPause.Text = "Pause";
        }

		/// <summary>
		/// While counting, the display is not redrawn here. The next tick changes the reloaded
		/// count by one second and then shows it.
		/// </summary>
		private void btnReset_Click(object sender, System.EventArgs e)
		{
            InitializeCount();
            if (!this.timer.Enabled)
                DisplayCurrentCount();
		}

        /// <summary>
        /// Only reachable while idle, because Start disables this button.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            this.cboDays.Text = "0";
            this.cboHours.Text = "0";
            this.cboMinutes.Text = "0";
            this.cboSeconds.Text = "0";

            InitializeCount();
            DisplayCurrentCount();
        }

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			// ShowDialog blocks until the About form closes, and the form is then disposed.
			frmAbout f = new frmAbout();
			f.ShowDialog();
			f.Dispose();
		}

		private void frmCounterTimer_Load(object sender, System.EventArgs e)
		{
			// Offers 0 to 365 days, matching the count-up limit. The items are ints, while Text is
			// set as a string.
			for (int i = 0; i < 366; i++)
				this.cboDays.Items.Add(i);

			this.cboDays.Text = "0";

			for (int i = 0; i < 24; i++)
				this.cboHours.Items.Add(i);

			this.cboHours.Text = "0";

			for (int i = 0; i < 60; i++)
			{
				this.cboMinutes.Items.Add(i);
				this.cboSeconds.Items.Add(i);
            }

            this.cboMinutes.Text = "0";
            this.cboSeconds.Text = "0";
        }

		private void frmCounterTimer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stops the timer so that no tick runs during shutdown.
			this.timer.Enabled = false;

			// A window closed inside the alarm's message loop leaves the alarm sounding and the
			// program running, so the alarm ends and PlayFinishSound closes the window.
			if (this.btnFinishedCounting.Visible)
			{
				// After the loop exits, PlayFinishSound calls Close again. That second Closing
				// finds the button hidden and lets the form close.
				e.Cancel = true;
				this.cancelPlayingSound = true;
				this.closeWhenSoundEnds = true;
			}
		}

        private void btnFinishedCounting_Click(object sender, System.EventArgs e)
        {
            // The alarm loop sees this within its next pass and exits.
            this.cancelPlayingSound = true;
        }
	}

	#region Sound

	#region Helpers
	/// <summary>
	/// Declares the native PlaySound entry point in coredll.
	/// </summary>
	internal class Helpers
	{
		// PlaySound external function from coredll
		[System.Runtime.InteropServices.DllImport("coredll", SetLastError=false)]
		public static extern bool PlaySound(string szSound, System.IntPtr hMod, PlaySoundFlags flags);

		/// <summary>
		/// Bit flags that can be combined with |.
		/// </summary>
		[Flags]
		public enum PlaySoundFlags : int
		{
            SND_SYNC = 0x0000, 
            SND_ASYNC = 0x0001, 
            SND_NODEFAULT = 0x0002, 
            SND_MEMORY = 0x0004,
            SND_LOOP = 0x0008,
            SND_NOSTOP = 0x0010,
            SND_NOWAIT = 0x00002000,
            SND_ALIAS = 0x00010000,
            SND_ALIAS_ID = 0x00110000,
            SND_FILENAME = 0x00020000,
            SND_RESOURCE = 0x00040004
		}
	}
	#endregion

	public class Sound
	{
        public static void Play(string strFileName)
		{
            // Passes asynchronous and file-name flags and ignores the bool result.
            Helpers.PlaySound(strFileName, System.IntPtr.Zero, Helpers.PlaySoundFlags.SND_ASYNC | Helpers.PlaySoundFlags.SND_FILENAME);
		}
	}

	#endregion

	/// <summary>
	/// The About dialog. Its version label is replaced when the form loads.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;

		public frmAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(68, 24);
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.Text = "Counter-Timer";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(28, 88);
            this.label2.Size = new System.Drawing.Size(184, 16);
            this.label2.Text = "©2004 Sample Author";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label3.Location = new System.Drawing.Point(28, 112);
            this.label3.Size = new System.Drawing.Size(184, 16);
            this.label3.Text = "sample_author@mail.example";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(28, 64);
            this.lblVersion.Size = new System.Drawing.Size(184, 16);
            this.lblVersion.Text = "Version 1.0";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(28, 16);
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel1.Location = new System.Drawing.Point(28, 136);
            this.panel1.Size = new System.Drawing.Size(176, 3);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.label4.Location = new System.Drawing.Point(81, 160);
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.Text = "Freeware";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmAbout
            // 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(240, 199);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "About";
            this.Load += new System.EventHandler(this.frmAbout_Load);
        }
        #endregion

        private void frmAbout_Load(object sender, System.EventArgs e)
        {
            // Overwrites the "Version 1.0" text set in the designer with the running assembly's
            // version.
            this.lblVersion.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
