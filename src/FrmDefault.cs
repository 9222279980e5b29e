/*
 * Lets the user store a router's management address and password, pick a theme and colour style,
 * and then redial the router again and again on a fixed interval. Saved values are read through
 * Setting.GetValue and written with setting().Update; after a save, the cached Setting._TBSetting
 * table is reloaded and a new RouterHelper is built from it. Starting logs in first. A
 * System.Threading.Timer then runs startRedial on a pool thread each interval, while the WinForms
 * countdown timer ticks every second on the UI thread. Background code reaches controls only
 * through Invoke, and the Redialing flag keeps rounds from overlapping.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Fangsi.MetroFramework;
using Fangsi.MetroFramework.Forms;
using Localization;
using RouterRedial.Common;
using RouterRedial.DAL;
using RouterRedial.RouterClass;

namespace RouterRedial
{
    public partial class FrmDefault : MetroForm
    {
        /// <summary>
        /// Matches beusedSetWork, so that SetWork can pass a status string to the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void SetWorkEventHandler(string s);

        /// <summary>
        /// The theme and style are stored as enum names and parsed with Enum.Parse. If either one
        /// is missing or unknown, the catch resets both to Default, even when the theme alone had
        /// parsed.
        /// </summary>
        public FrmDefault()
        {
            InitializeComponent();
            try
            {
                metroStyleManager.Theme = (MetroThemeStyle)Enum.Parse(typeof(MetroThemeStyle), Setting.GetValue(StringTable.Get(4256)));
                metroStyleManager.Style = (MetroColorStyle)Enum.Parse(typeof(MetroColorStyle), Setting.GetValue(StringTable.Get(4270)));
            }
            catch
            {
                metroStyleManager.Theme = MetroThemeStyle.Default;
                metroStyleManager.Style = MetroColorStyle.Default;
            }
        }

        private void beusedSetWork(string s)
        {
            labWork.Text = s;
        }

        /// <summary>
        /// Invoke blocks the caller until the label is set. It works from both the pool thread and
        /// the UI thread, where it runs inline, but it needs the form's handle to exist.
        /// </summary>
        private void SetWork(string s)
        {
            SetWorkEventHandler handler = new SetWorkEventHandler(beusedSetWork);
            this.Invoke(handler, new object[] { s });
        }

        /// <summary>
        /// The handlers are attached only after the saved names are written into the combo boxes,
        /// so loading them doesn't fire a style change.
        /// </summary>
        private void FrmDefault_Load(object sender, EventArgs e)
        {
            txbRouterIP.Text = Setting.GetValue(StringTable.Get(4284));
            txbPassword.Text = Setting.GetValue(StringTable.Get(4300));

            foreach (string name in Enum.GetNames(typeof(MetroThemeStyle)))
            {
                cmbTheme.Items.Add(name);
            }
            foreach (string name in Enum.GetNames(typeof(MetroColorStyle)))
            {
                cmbStyle.Items.Add(name);
            }

            cmbTheme.Text = Setting.GetValue(StringTable.Get(4256));
            cmbStyle.Text = Setting.GetValue(StringTable.Get(4270));
            cmbTheme.SelectedIndexChanged += new EventHandler(cmbTheme_SelectedIndexChanged);
            cmbStyle.SelectedIndexChanged += new EventHandler(cmbStyle_SelectedIndexChanged);

            // The router is built only when both saved values are non-empty. Otherwise router
            // stays unset and the status label shows a prompt instead.
            if (txbRouterIP.Text == "" || txbPassword.Text == "")
            {
                labWork.Text = StringTable.Get(4320);
            }
            else
            {
                router = new RouterHelper(Setting.GetValue(StringTable.Get(4284)), Setting.GetValue(StringTable.Get(4300)));
            }
            ipLog.Clear();
            Process.Start(StringTable.Get(4354));
        }

        /// <summary>
        /// Enum.Parse succeeds because the items are exactly the enum names. The change is only a
        /// live preview until btnSave_Click stores it.
        /// </summary>
        private void cmbTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            metroStyleManager.Theme = (MetroThemeStyle)Enum.Parse(typeof(MetroThemeStyle), cmbTheme.Text);
        }

        private void cmbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            metroStyleManager.Style = (MetroColorStyle)Enum.Parse(typeof(MetroColorStyle), cmbStyle.Text);
        }

        /// <summary>
        /// The address is checked first and nothing is written if it fails. After the four updates,
        /// the table is reloaded so GetValue returns the new values before the router is rebuilt
        /// from them. The spinner is hidden on both success and failure.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!Utils.IsIP(txbRouterIP.Text.Trim()))
            {
                MetroMessageBox.Show(this, StringTable.Get(4612), StringTable.Get(4654), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txbRouterIP.Focus();
                return;
            }

            this.Invoke(new EventHandler(delegate { metroProgressSpinner.Visible = true; }));
            try
            {
                new setting().Update(StringTable.Get(4284), txbRouterIP.Text.Trim());
                new setting().Update(StringTable.Get(4300), txbPassword.Text.Trim());
                new setting().Update(StringTable.Get(4256), cmbTheme.Text);
                new setting().Update(StringTable.Get(4270), cmbStyle.Text);
                Setting._TBSetting = new setting().GetList("").Tables[0];
                router = new RouterHelper(Setting.GetValue(StringTable.Get(4284)), Setting.GetValue(StringTable.Get(4300)));
                MetroMessageBox.Show(this, StringTable.Get(4666), StringTable.Get(4654), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
                MetroMessageBox.Show(this, StringTable.Get(4678), StringTable.Get(4654), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            metroProgressSpinner.Visible = false;
        }

        /// <summary>
        /// The button text doubles as the state: "启动" means stopped. The checks read the saved
        /// settings, not the text boxes, so unsaved edits don't count.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (btnStart.Text == "启动")
            {
                if (!Utils.IsIP(Setting.GetValue(StringTable.Get(4284))))
                {
                    MetroMessageBox.Show(this, StringTable.Get(4612), StringTable.Get(4654), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Setting.GetValue(StringTable.Get(4300)) == "")
                {
                    MetroMessageBox.Show(this, StringTable.Get(4738), StringTable.Get(4654), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    InitTimer();
                }
            }
            else
            {
                DisposeTimer();
            }
        }

        /// <summary>
        /// If login throws, the message is shown and no timer starts. For example, the text "30"
        /// gives Countdown 30 and a timer with due time 0. The first round therefore runs at once
        /// and then every 30000 ms; text that doesn't parse falls back to 60.
        /// </summary>
        private void InitTimer()
        {
            try
            {
                SetWork(StringTable.Get(4786));
                router.LoginRouter();
            }
            catch (Exception ex)
            {
                MetroMessageBox.Show(this, ex.Message, StringTable.Get(4654), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The box is locked so the timer period and the countdown stay on the same number.
            txbTimeout.ReadOnly = true;
            Countdown = Utils.StrToInt(txbTimeout.Text, 60);
            timer = new System.Threading.Timer(new TimerCallback(startRedial), null, 0, Utils.StrToInt(txbTimeout.Text, 60) * 1000);
            btnStart.Text = StringTable.Get(4810) + Countdown.ToString() + "(S)";
            countdown.Enabled = true;
        }

        /// <summary>
        /// Runs on the UI thread, from the button or from the Invoke in startRedial's catch. It
        /// stops and disposes both timers and resets the count and the labels.
        /// </summary>
        private void DisposeTimer()
        {
            countdown.Enabled = false;
            countdown.Dispose();
            timer.Dispose();
            Callnumber = 0;
            txbTimeout.ReadOnly = false;
            btnStart.Text = "启动";
            labCallnumber.Text = "0";
            SetWork("正常");
        }

        private void startRedial(object o)
        {
            // A tick that comes while the last round is still redialing is skipped, so rounds
            // never drive the router at the same time.
            if (Interlocked.Exchange(ref Redialing, 1) == 1)
            {
                return;
            }
            try
            {
                string tmpIp;
                SetWork(StringTable.Get(4850));
                // The address is read on this thread, so a router that doesn't answer holds only
                // this round and not the window.
                tmpIp = router.GetIpv4();
                this.Invoke(new EventHandler(delegate { labIP.Text = tmpIp; }));
                // The loop redials until the new address is absent from ipLog or the duplicate box
                // is unchecked. Redial and Thread.Sleep both get the interval text parsed with
                // fallback 0, and Sleep reads it as milliseconds, so "30" waits 30 ms.
                while (true)
                {
                    SetWork(StringTable.Get(4890));
                    router.Redial(Utils.StrToInt(txbTimeout.Text, 0));
                    SetWork(StringTable.Get(4916));
                    tmpIp = router.GetIpv4();
                    if (!ipLog.Exists(tmpIp) || !metroCheckBox1.Checked)
                    {
                        break;
                    }
                    SetWork(StringTable.Get(4962));
                    Thread.Sleep(Utils.StrToInt(txbTimeout.Text, 0));
                }
                // Callnumber rises only for rounds that finish the loop without an exception.
                this.Invoke(new EventHandler(delegate
                {
                    Callnumber++;
                    labIP.Text = tmpIp;
                    labCallnumber.Text = Callnumber.ToString();
                    labWork.Text = StringTable.Get(8152);
                }));
            }
            catch (Exception ex)
            {
                // A failure in any step stops both timers and resets the counter on the UI thread
                // before the message is shown.
                this.Invoke(new EventHandler(delegate
                {
                    DisposeTimer();
                    MetroMessageBox.Show(this, ex.Message, StringTable.Get(4654), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }));
            }
            finally
            {
                // Clears the flag after success or failure alike, so the next tick can start a
                // round.
                Interlocked.Exchange(ref Redialing, 0);
            }
        }

        /// <summary>
        /// Only numerals, Enter and Backspace (char 8) pass. char.IsNumber also accepts non-ASCII
        /// numerals such as full-width digits.
        /// </summary>
        private void txbTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void metroLink1_Click(object sender, EventArgs e)
        {
            Process.Start(StringTable.Get(4990));
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            Process.Start(StringTable.Get(4354));
        }

        /// <summary>
        /// A WinForms timer already ticks on the UI thread, so this Invoke runs inline. With 30,
        /// the ticks show 29, 28 … 0; at 0 the count resets to 30, so the next tick shows 29.
        /// </summary>
        private void countdown_Tick(object sender, EventArgs e)
        {
            this.Invoke(new EventHandler(delegate
            {
                Countdown--;
                btnStart.Text = StringTable.Get(4810) + Countdown.ToString() + "(S)";
                if (Countdown <= 0)
                {
                    Countdown = Utils.StrToInt(txbTimeout.Text, 60);
                }
            }));
        }
    }
}
