/*
 * Checks the settings store against a throwaway SQLite file, checks the address and number parsing
 * helpers, and checks that starting the program copies its companion executable into place. The
 * store test points DbHelperSQLite at a new temp file and sets Setting._TBSetting from it. The
 * start test copies the test output into a temp folder and runs the program there under mono, once
 * without the companion and once with it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using RouterRedial.Common;
using RouterRedial.DAL;
using Xunit;

namespace RouterRedial.Tests
{
    public class SettingTests
    {
        [Fact]
        public void SavedSettingsAreReadBackAndDefaultsKeepTheirText()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db3");
            DbHelperSQLite.connectionString = "Data Source=" + file;
            // skey is the primary key, which the on conflict(skey) clause in setting.Update needs
            // for its upsert.
            DbHelperSQLite.ExecuteSql("CREATE TABLE \"setting\" (\"skey\" TEXT NOT NULL,\"svalue\" TEXT,\"stext\" TEXT,PRIMARY KEY (\"skey\"))");
            DbHelperSQLite.ExecuteSql("insert into setting values('RouterIp','192.168.0.1','🌐 路由IP')");

            // Updating an existing key keeps its stext, and 795 reads a key that only the insert
            // branch could have added.
            new setting().Update("RouterIp", "127.0.0.1");
            new setting().Update("[4256]", "Dark");
            Setting._TBSetting = new setting().GetList("").Tables[0];

            Assert.Equal("127.0.0.1", Setting.GetValue("RouterIp"));
            Assert.Equal("🌐 路由IP", Setting._TBSetting.Select("skey='RouterIp'")[0]["stext"]);
            Assert.Equal("Dark", Setting.GetValue("[4256]"));
            // The test expects a key with no row to give "".
            Assert.Equal("", Setting.GetValue("[4270]"));
            File.Delete(file);
        }

        [Fact]
        public void IsIPTakesOnlyDottedIPv4()
        {
            Assert.True(Utils.IsIP("127.0.0.1"));
            Assert.True(Utils.IsIP("255.255.255.0"));
            Assert.False(Utils.IsIP("abc"));
            Assert.False(Utils.IsIP(""));
            Assert.False(Utils.IsIP("256.1.1.1"));
            Assert.False(Utils.IsIP("1.2.3"));
            Assert.False(Utils.IsIP("1.2.3.4.5"));
        }

        [Fact]
        public void StrToIntFallsBackToTheDefault()
        {
            Assert.Equal(30, Utils.StrToInt("30", 60));
            Assert.Equal(60, Utils.StrToInt("", 60));
            // "3x" does not parse, so the default 0 is returned.
            Assert.Equal(0, Utils.StrToInt("3x", 0));
        }

        [Fact]
        public void StartPutsTheCompanionInPlaceAndKeepsItWhenTheCopyFails()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            // A fake Redial.exe lets the test tell whether it was overwritten; the first run has
            // no res folder, so the file must stay "old".
            File.WriteAllText(Path.Combine(dir, "Redial.exe"), "old");
            Start(dir);
            Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "Redial.exe")));

            string companion = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "res", Environment.Is64BitOperatingSystem ? "Redial64.exe" : "Redial32.exe");
            Directory.CreateDirectory(Path.Combine(dir, "res"));
            File.Copy(companion, Path.Combine(dir, "res", Path.GetFileName(companion)));
            // Start waits for the database to appear, so the file left by the first run is
            // deleted; otherwise the second Start would return at once.
            File.Delete(Path.Combine(dir, "RouterRedial.db3"));
            Start(dir);
            Assert.Equal(File.ReadAllBytes(companion), File.ReadAllBytes(Path.Combine(dir, "Redial.exe")));
            Directory.Delete(dir, true);
        }

        // Runs the program until it has made its database, which it does after putting the
        // companion in place.
        private static void Start(string dir)
        {
            Process program = Process.Start(new ProcessStartInfo("mono", "RouterRedial.exe") { WorkingDirectory = dir, UseShellExecute = false });
            // Polls for the database every 100 ms, for up to 300 tries (about 30 s).
            for (int i = 0; i < 300 && !File.Exists(Path.Combine(dir, "RouterRedial.db3")); i++)
            {
                Thread.Sleep(100);
            }
            if (!program.HasExited)
            {
                program.Kill();
            }
            // Waits for the process to exit before the test reads or deletes the folder.
            program.WaitForExit();
        }
    }
}
