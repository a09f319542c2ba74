/*
 * These tests drive the counter-timer window through its private controls, read by reflection, and
 * check what its labels, buttons, lists and timer show after clicks and ticks. xUnit builds a new
 * instance of the class for each test, so each test gets its own shown form, and Dispose closes it
 * afterwards. All work runs on the test thread, and the wait helpers pump the message queue there,
 * so the form's Windows Forms timer can tick. Timing checks compare the display against the values
 * that one tick per second should give.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Counter_Timer_for_PPC;
using Xunit;

// Windows Forms tests share one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Counter_Timer_for_PPC.Tests
{
    public class CounterTimerTests : IDisposable
    {
        /// <summary>
        /// The four combo boxes in days, hours, minutes, seconds order; the counts array in the
        /// first test and SetLists use the same order.
        /// </summary>
        private static readonly string[] Lists = { "cboDays", "cboHours", "cboMinutes", "cboSeconds" };
        private readonly frmCounterTimer form = new frmCounterTimer();

        public CounterTimerTests()
        {
            // Showing the form creates its window handle, which BeginInvoke in SoundAlarm needs,
            // and lets Visible checks mean something.
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        private static T Field<T>(object owner, string name)
        {
            // A wrong name makes GetField return null and the call throw, and a wrong T fails the
            // cast, so a renamed control breaks the test loudly.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private T Get<T>(string name)
        {
            return Field<T>(form, name);
        }

        private string Display
        {
            get
            {
                // Joins the four labels with colons, e.g. "000:00:01:59", so the expected strings
                // depend on the form's zero padding: three digits for days, two for the rest.
                return Get<Label>("lblDays").Text + ":" + Get<Label>("lblHours").Text + ":" +
                    Get<Label>("lblMinutes").Text + ":" + Get<Label>("lblSeconds").Text;
            }
        }

        private void SetLists(int days, int hours, int minutes, int seconds)
        {
            // Values go in as plain text such as "58", in the same form the first test expects for
            // "0".
            Get<ComboBox>("cboDays").Text = days.ToString();
            Get<ComboBox>("cboHours").Text = hours.ToString();
            Get<ComboBox>("cboMinutes").Text = minutes.ToString();
            Get<ComboBox>("cboSeconds").Text = seconds.ToString();
        }

        private void Click(string button)
        {
            // PerformClick raises Click at once on this thread, so the form's handler has finished
            // before the next line runs.
            Get<Button>(button).PerformClick();
        }

        private bool Running
        {
            // The count counts as running exactly when the form's timer is enabled.
            get { return Get<System.Windows.Forms.Timer>("timer").Enabled; }
        }

        private static void WaitFor(Func<bool> condition, double seconds = 10)
        {
            // Polls the condition until it holds and fails the test with "timed out" once the
            // deadline passes; the default deadline is 10 seconds.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                // Without DoEvents no Tick or posted message would ever run, since nothing else
                // pumps messages on this thread.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static void Pump(double seconds)
        {
            // Pumps for a fixed time with no exit condition, to show that something does not
            // change.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Counts down one second with the alarm on. The alarm loop holds the tick, so the action is
        // posted for that loop to run once Finished Counting shows.
        private Stopwatch SoundAlarm(MethodInvoker whenShown)
        {
            // The handler is attached before Start, so it sees the first time the button is shown;
            // it stays attached for the life of the form.
            Button finished = Get<Button>("btnFinishedCounting");
            finished.VisibleChanged += delegate
            {
                if (finished.Visible)
                    form.BeginInvoke(whenShown);
            };
            Get<RadioButton>("optCountDown").Checked = true;
            SetLists(0, 0, 0, 1);
            // The watch starts just before the click, so its time covers the one-second count as
            // well as the alarm.
            Stopwatch watch = Stopwatch.StartNew();
            Click("btnStartStop");
            return watch;
        }

        private void AssertListsEnabled(bool enabled)
        {
            foreach (string list in Lists)
                Assert.Equal(enabled, Get<ComboBox>(list).Enabled);
        }

        [Fact]
        public void StartFillsTheListsWithZeroSelected()
        {
            Assert.Equal("Counter-Timer", form.Text);
            Assert.Equal("000:00:00:00", Display);
            // Every control's bounds must lie inside the client area.
            foreach (Control control in form.Controls)
                Assert.True(form.ClientRectangle.Contains(control.Bounds), control.Text + " lies outside the window");
            // Mono's Label draws no line that does not fit whole.
            foreach (string label in new[] { "lblDays", "lblHours", "lblMinutes", "lblSeconds", "label4", "label7", "label8" })
                Assert.True(Get<Label>(label).Font.Height <= Get<Label>(label).Height, label + " is too low for its font");
            // Days run 0..365, giving 366 items, hours 0..23 and minutes and seconds 0..59; each
            // item must be the boxed int n, not a string.
            int[] counts = { 366, 24, 60, 60 };
            for (int i = 0; i < Lists.Length; i++)
            {
                ComboBox box = Get<ComboBox>(Lists[i]);
                Assert.Equal(counts[i], box.Items.Count);
                for (int n = 0; n < counts[i]; n++)
                    Assert.Equal(n, box.Items[n]);
                Assert.Equal("0", box.Text);
            }
        }

        [Fact]
        public void AboutOpensTheDialogWithTheAssemblyVersion()
        {
            string version = null;
            // ShowDialog holds the click until the dialog closes, so a timer reads and closes it.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    if (open is frmAbout && open.Visible)
                    {
                        version = Field<Label>(open, "lblVersion").Text;
                        open.Close();
                        break;
                    }
            };
            closer.Start();
            Get<MenuItem>("mnuAbout").PerformClick();
            // The click returns only after the dialog closes; version stays null if no visible
            // frmAbout was found.
            closer.Dispose();
            Assert.Equal("Version " + typeof(frmCounterTimer).Assembly.GetName().Version, version);
        }

        [Fact]
        public void CountUpGoesUpASecondATickUntilStopped()
        {
            // Starting at 1:58, two ticks pass the seconds rollover into minutes: 1:59, then 2:00.
            SetLists(0, 0, 1, 58);
            Click("btnStartStop");
            Assert.Equal("Stop", Get<Button>("btnStartStop").Text);
            Assert.True(Get<Button>("btnPause").Enabled);
            Assert.False(Get<Button>("btnClear").Enabled);
            AssertListsEnabled(false);
            WaitFor(() => Display == "000:00:01:59");
            WaitFor(() => Display == "000:00:02:00");

            Click("btnStartStop");
            Assert.False(Running);
            Assert.Equal("Start", Get<Button>("btnStartStop").Text);
            Assert.False(Get<Button>("btnPause").Enabled);
            Assert.True(Get<Button>("btnClear").Enabled);
            AssertListsEnabled(true);
        }

        [Fact]
        public void CountDownStopsAtZeroWithoutAlarmWhenSoundIsUnticked()
        {
            bool finishedShown = false;
            // The |= keeps a true value even if the button is shown only briefly.
            Get<Button>("btnFinishedCounting").VisibleChanged += delegate { finishedShown |= Get<Button>("btnFinishedCounting").Visible; };
            Get<CheckBox>("chkSoundWhenLimitReached").Checked = false;
            Get<RadioButton>("optCountDown").Checked = true;
            SetLists(0, 0, 0, 2);
            Click("btnStartStop");
            WaitFor(() => Display == "000:00:00:01");
            WaitFor(() => Display == "000:00:00:00");
            WaitFor(() => !Running);
            Assert.Equal("Start", Get<Button>("btnStartStop").Text);
            Assert.False(finishedShown);
        }

        [Fact]
        public void CountUpStopsAtItsLimit()
        {
            Get<CheckBox>("chkSoundWhenLimitReached").Checked = false;
            // One tick takes 365:23:59:58 to the top of every list; the count must then stop there
            // and not wrap to zero.
            SetLists(365, 23, 59, 58);
            Click("btnStartStop");
            WaitFor(() => Display == "365:23:59:59");
            WaitFor(() => !Running);
            Assert.Equal("Start", Get<Button>("btnStartStop").Text);
            Assert.Equal("365:23:59:59", Display);
        }

        [Fact]
        public void AlarmShowsFinishedCountingUntilItIsClicked()
        {
            Button finished = Get<Button>("btnFinishedCounting");
            bool clickedWhileShown = false;
            finished.Click += delegate { clickedWhileShown = finished.Visible; };
            // The click is posted once Finished Counting shows, and clickedWhileShown records
            // whether the button was still visible then.
            Stopwatch watch = SoundAlarm(finished.PerformClick);
            WaitFor(() => !Running);
            Assert.True(clickedWhileShown);
            // One play waits 5 seconds unless the click cuts it short.
            Assert.True(watch.Elapsed.TotalSeconds < 5);
            Assert.False(finished.Visible);
            Assert.Equal("Start", Get<Button>("btnStartStop").Text);
        }

        [Fact]
        public void PauseHoldsTheCountAndGoGoesOn()
        {
            Click("btnStartStop");
            // With the lists left at zero, the default mode counts up from 000:00:00:00.
            WaitFor(() => Display == "000:00:00:01");
            Click("btnPause");
            Assert.Equal("Go", Get<Button>("btnPause").Text);
            // 1.5 seconds is longer than one tick, so an unpaused count would have moved on.
            Pump(1.5);
            Assert.Equal("000:00:00:01", Display);

            Click("btnPause");
            Assert.Equal("Pause", Get<Button>("btnPause").Text);
            WaitFor(() => Display == "000:00:00:02");

            // Stopping while paused leaves the next run unpaused.
            Click("btnPause");
            Click("btnStartStop");
            Assert.Equal("Pause", Get<Button>("btnPause").Text);
        }

        [Fact]
        public void ResetShowsAStoppedCountAtOnceAndARunningOneAtItsNextTick()
        {
            SetLists(1, 2, 3, 4);
            Click("btnReset");
            Assert.Equal("001:02:03:04", Display);

            Click("btnStartStop");
            // Two ticks from 04 give 06; Reset while running leaves the display until the next
            // tick, which counts on from the list value, 04 + 1 = 05.
            WaitFor(() => Display == "001:02:03:06");
            Click("btnReset");
            Assert.Equal("001:02:03:06", Display);
            WaitFor(() => Display == "001:02:03:05");
        }

        [Fact]
        public void ClearSetsTheListsAndTheDisplayToZero()
        {
            SetLists(1, 2, 3, 4);
            Click("btnReset");
            Click("btnClear");
            foreach (string list in Lists)
                Assert.Equal("0", Get<ComboBox>(list).Text);
            Assert.Equal("000:00:00:00", Display);
        }

        [Fact]
        public void ClosingStopsTheTimer()
        {
            Click("btnStartStop");
            // Closing while the timer runs must disable it.
            form.Close();
            Assert.False(Running);
        }

        [Fact]
        public void ClosingDuringTheAlarmEndsItAndClosesTheWindow()
        {
            // form.Close is posted for the alarm loop to run; a shown modeless form is disposed
            // when it closes, so IsDisposed marks the end.
            Stopwatch watch = SoundAlarm(form.Close);
            WaitFor(() => form.IsDisposed);
            // Ten plays take 50 seconds unless the close ends them.
            Assert.True(watch.Elapsed.TotalSeconds < 5);
        }
    }
}
