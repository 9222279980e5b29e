using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RouterRedial.DAL;
using RouterRedial.RouterClass;
using Xunit;

// The form tests and the settings test share Setting._TBSetting.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RouterRedial.Tests
{
    public class DialTests
    {
        private const string Modem = "127.0.0.1:18080";

        // A second modem for the form, on 127.0.0.1:18081, whose answer to each path the test sets.
        // Each request is answered on its own thread, so a held answer holds no other.
        private static Func<string, string> Answer;

        static DialTests()
        {
            new Thread(() => global::Modem.Program.Main(new[] { Modem, "secret", "203.0.113.1", "203.0.113.2" })) { IsBackground = true }.Start();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18081/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(delegate
                    {
                        byte[] body = Encoding.UTF8.GetBytes(Answer(context.Request.Url.AbsolutePath));
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    });
                }
            }) { IsBackground = true }.Start();
            // The modem starts its listener on its own thread, so this pause keeps the first test
            // from connecting before it listens.
            Thread.Sleep(1000);
        }

        private static string Reply(string path, string wanFix)
        {
            return path.EndsWith("user_login") ? "{\"cookie\":\"_root=t1;\"}" : path.EndsWith("wanlist") ? "{\"BindCount\":1,\"List\":[{\"ip\":\"203.0.113.9\"}]}" : path.EndsWith("wan_fix") ? wanFix : "{\"errcode\":0}";
        }

        // Shows the window with a saved address and password, as a start does, and points its
        // router at the form's modem. Message boxes are counted and closed.
        private static FrmDefault Open(string password, Action box)
        {
            // With this on, any form code that touches a control off the window's thread throws,
            // which makes such code show up as a failure.
            Control.CheckForIllegalCrossThreadCalls = true;
            DataTable table = new DataTable();
            table.Columns.Add("skey");
            table.Columns.Add("svalue");
            // The keys take the form StringTable.Get gives, "[" + id + "]".
            table.Rows.Add("[4284]", "127.0.0.1");
            table.Rows.Add("[4300]", password);
            Setting._TBSetting = table;
            FrmDefault form = new FrmDefault();
            form.Show();
            // The router is replaced after Show, so every request the window sends from then on
            // goes to the 18081 listener with this password.
            typeof(FrmDefault).GetField("router", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new RouterHelper("127.0.0.1:18081", password));
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            closer.Tick += delegate
            {
                // The forms are copied with ToList, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    other.Close();
                    box();
                }
            };
            // Disposing the closer stops it ticking after its window is gone, so it does not keep
            // closing and counting forms during later tests.
            form.FormClosed += delegate { closer.Dispose(); };
            return form;
        }

        private static T Get<T>(FrmDefault form, string name)
        {
            // A wrong name gives a null FieldInfo and so a NullReferenceException; Get<int>
            // unboxes value fields such as Redialing.
            return (T)typeof(FrmDefault).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void PumpUntil(Func<bool> done, int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Returns on success or at the time limit without failing, which leaves it to the
            // asserts to report a timeout. For example, 5000 ms is at most about 500 passes of 10
            // ms.
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void LoginReadRedialAndReadTheNextAddress()
        {
            RouterHelper router = new RouterHelper(Modem, "secret");
            router.LoginRouter();
            Assert.Equal("203.0.113.1", router.RouterIpv4());
            Assert.True(router.Redial(0));
            Assert.Equal("203.0.113.2", router.RouterIpv4());
        }

        [Fact]
        public void WrongPasswordFailsTheLogin()
        {
            // The modem answers a wrong password with errcode 1, and the test expects LoginRouter
            // to throw an Exception whose message is just "errcode".
            Assert.Equal("errcode", Assert.Throws<Exception>(() => new RouterHelper(Modem, "wrong").LoginRouter()).Message);
        }

        [Fact]
        public void RedialWithAStaleTokenFails()
        {
            RouterHelper stale = new RouterHelper(Modem, "secret");
            stale.LoginRouter();
            // A second login replaces the modem's only token, so the first helper's paths no
            // longer match.
            new RouterHelper(Modem, "secret").LoginRouter();
            Assert.Equal("无法连接至路由器", Assert.Throws<Exception>(() => stale.Redial(0)).Message);
        }

        [Fact]
        public void AModemThatDoesNotAnswerGivesNoAddress()
        {
            // The test expects a connection that fails to give an empty address, not an exception.
            Assert.Equal("", new RouterHelper("127.0.0.1:9", "secret").RouterIpv4());
        }

        [Fact]
        public void AnAddressSeenBeforeIsADuplicateUntilCleared()
        {
            iplog log = new iplog();
            Assert.False(log.Exists("203.0.113.2"));
            Assert.True(log.Exists("203.0.113.2"));
            Assert.False(log.Exists("203.0.113.3"));
            log.Clear();
            Assert.False(log.Exists("203.0.113.2"));
        }

        [Fact]
        public void AFailedLoginStartsNoTimer()
        {
            // Only the login gets errcode 1; every other path answers normally.
            Answer = path => path.EndsWith("user_login") ? "{\"errcode\":1}" : Reply(path, "{\"errcode\":0}");
            int boxes = 0;
            FrmDefault form = Open("wrong", () => boxes++);
            Get<Button>(form, "btnStart").PerformClick();
            PumpUntil(() => boxes == 1, 5000);
            // These values are read before Close, so the asserts see the state the failed login
            // left.
            object timer = Get<object>(form, "timer");
            string button = Get<Control>(form, "btnStart").Text;
            form.Close();
            Assert.Equal(1, boxes);
            Assert.Null(timer);
            Assert.Equal("启动", button);
        }

        [Fact]
        public void AFailedRoundStopsTheTimersOnTheWindowsThread()
        {
            // Every wan_fix is refused with errcode 1 "busy". The test expects one box, the Start
            // text restored, the counter back at "0" and the timeout box editable again.
            Answer = path => Reply(path, "{\"errcode\":1,\"errmsg\":\"busy\"}");
            int boxes = 0;
            FrmDefault form = Open("secret", () => boxes++);
            Get<Button>(form, "btnStart").PerformClick();
            PumpUntil(() => boxes == 1, 10000);
            Assert.Equal(1, boxes);
            Assert.Equal("启动", Get<Control>(form, "btnStart").Text);
            Assert.Equal("0", Get<Control>(form, "labCallnumber").Text);
            Assert.False(Get<TextBox>(form, "txbTimeout").ReadOnly);
            form.Close();
        }

        [Fact]
        public void ARoundLongerThanTheIntervalIsNotJoinedByTheNextTick()
        {
            int wanFixes = 0;
            ManualResetEvent modemBusy = new ManualResetEvent(false);
            Answer = path =>
            {
                if (path.EndsWith("wan_fix"))
                {
                    // Requests are answered on pool threads, so the count uses Interlocked. The
                    // first wan_fix is held until modemBusy is set at 2.5 s.
                    Interlocked.Increment(ref wanFixes);
                    modemBusy.WaitOne();
                }
                return Reply(path, "{\"errcode\":0}");
            };
            FrmDefault form = Open("secret", () => { });
            Get<Control>(form, "txbTimeout").Text = "1";
            Get<CheckBox>(form, "metroCheckBox1").Checked = false;
            Button start = Get<Button>(form, "btnStart");
            // The modem is freed from another thread, as overlapping rounds can hold the window's.
            int rounds = -1;
            // rounds stays -1 until the release fires. The release then records how many wan_fix
            // requests arrived during the hold, and the test expects 1.
            System.Threading.Timer release = new System.Threading.Timer(delegate { rounds = wanFixes; modemBusy.Set(); }, null, 2500, Timeout.Infinite);
            start.PerformClick();
            PumpUntil(() => rounds >= 0 && Get<Control>(form, "labCallnumber").Text != "0", 10000);
            start.PerformClick();
            // Waits for Redialing to fall to 0 before the window closes.
            PumpUntil(() => Get<int>(form, "Redialing") == 0, 5000);
            form.Close();
            release.Dispose();
            Assert.Equal(1, rounds);
        }

        [Fact]
        public void AModemWithNoAddressHoldsTheRoundButNotTheWindow()
        {
            bool unbound = true;
            // wanlist reports no bound address until the bind timer clears unbound at 3 s.
            Answer = path => unbound && path.EndsWith("wanlist") ? "{\"BindCount\":0}" : Reply(path, "{\"errcode\":0}");
            FrmDefault form = Open("secret", () => { });
            Button start = Get<Button>(form, "btnStart");
            // The modem gets its address at 3 s; a message posted at 1 s tells whether the window
            // still answered before that.
            bool answered = false;
            // BeginInvoke runs the delegate only when the window's thread handles messages. If a
            // round blocks that thread, the delegate runs after 3 s, reads unbound as false, and
            // the assert fails.
            System.Threading.Timer post = new System.Threading.Timer(delegate { form.BeginInvoke(new Action(() => answered = unbound)); }, null, 1000, Timeout.Infinite);
            System.Threading.Timer bind = new System.Threading.Timer(delegate { unbound = false; }, null, 3000, Timeout.Infinite);
            start.PerformClick();
            PumpUntil(() => Get<Control>(form, "labCallnumber").Text != "0", 10000);
            start.PerformClick();
            PumpUntil(() => Get<int>(form, "Redialing") == 0, 5000);
            form.Close();
            post.Dispose();
            bind.Dispose();
            Assert.True(answered);
        }
    }
}
