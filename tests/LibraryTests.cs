using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ESSaverProcess;
using TestSelteTix;
using TestSelteTix.Worker;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        /// <summary>Points the library at the given database file for the action, then restores the setting.</summary>
        private static void WithDatabase(string database, Action action)
        {
            string before = RegistryAccess.GetStringRegistryValue("FILELOCATIONS", "DatabaseLocation", string.Empty);
            RegistryAccess.SetStringRegistryValue("FILELOCATIONS", "DatabaseLocation", database);
            try { action(); }
            finally { RegistryAccess.SetStringRegistryValue("FILELOCATIONS", "DatabaseLocation", before); }
        }

        /// <summary>Starts a copy of sleep under a name of its own, so that no other process shares it.</summary>
        private static Process StartSleep(string folder, string name)
        {
            File.Copy("/bin/sleep", Path.Combine(folder, name));
            return Process.Start(Path.Combine(folder, name), "60");
        }

        /// <summary>
        /// Writes a table with a marked and an unmarked row into essaver.sqlite in a new folder, each naming a running
        /// process, and checks that the action on the database counts one entry and ends only the marked row's process.
        /// </summary>
        private static void CheckMarkedRowOnly(Func<string, double> action)
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), TestSupport.Unique("kill"))).FullName;
            string database = Path.Combine(folder, "essaver.sqlite");
            string marked = TestSupport.Unique("km"), unmarked = TestSupport.Unique("ku");
            Process markedProcess = StartSleep(folder, marked), unmarkedProcess = StartSleep(folder, unmarked);
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + database))
                {
                    connection.Open();
                    SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE tblProcessUsages (ProcessName TEXT, ShutdownDatum TEXT); " +
                        "INSERT INTO tblProcessUsages VALUES (@marked, '2024-01-01 10:00'), (@unmarked, NULL)", connection);
                    cmd.Parameters.AddWithValue("@marked", marked + ".exe");
                    cmd.Parameters.AddWithValue("@unmarked", unmarked);
                    cmd.ExecuteNonQuery();
                }
                Assert.Equal(1, action(database));
                Assert.True(markedProcess.WaitForExit(5000));
                Assert.False(unmarkedProcess.HasExited);
            }
            finally
            {
                foreach (Process process in new[] { markedProcess, unmarkedProcess })
                    if (!process.HasExited) process.Kill();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void KillEndsAProcessInAMarkedRowAndSkipsAnUnmarkedOne()
        {
            CheckMarkedRowOnly(database =>
            {
                int count = 0;
                WithDatabase(database, () => count = new KillProcess().Kill());
                return count;
            });
        }

        [Fact]
        public void ProcessSavingsCountAndEndTheMarkedRowsOnly()
        {
            CheckMarkedRowOnly(database =>
            {
                double savings = 0;
                WithDatabase(database, () => savings = new KillProcess().CalculateProcessSavings(10));
                return savings;
            });
        }

        [Fact]
        public void WithNoDatabaseKillLogsTheErrorAndReturnsZero()
        {
            string database = Path.Combine(Path.GetTempPath(), TestSupport.Unique("none"), "essaver.sqlite");
            long logged = File.Exists(ErrorLogger.ErrorLogger.LogFile) ? new FileInfo(ErrorLogger.ErrorLogger.LogFile).Length : 0;
            int count = -1;
            WithDatabase(database, () => count = new KillProcess().Kill());
            Assert.Equal(0, count);
            Assert.Contains("Kill processes", File.ReadAllText(ErrorLogger.ErrorLogger.LogFile).Substring((int)logged));
        }

        [Fact]
        public void AnOperatingSystemWithoutANameGetsTheFallbackName()
        {
            Assert.StartsWith("Unbekannte Windows-Version, Revision ", new OSVersion().OSVersionString);
        }

        [Fact]
        public void LoginsAndLogoReadsLeaveNoServerConnectionOpen()
        {
            string broken = TestSupport.Unique("dc"), good = TestSupport.Unique("dc");
            byte[] png;
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(4, 3))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                png = stream.ToArray();
            }
            const string insert = "insert into tbldatacenters (datacenter, companylogo) values (@n, @logo)";
            TestSupport.Sql(insert, "@n", broken, "@logo", new byte[] { 1, 2, 3 });
            TestSupport.Sql(insert, "@n", good, "@logo", png);
            // The program's user sees its own server connections; the count includes the one asking. The finalizer
            // thread is held meanwhile: a connection left open would otherwise be closed by the GC at any time.
            const string open = "select count(*) from information_schema.processlist where user = 'seltetix'";
            Thread maker = new Thread(() => new FinalizerGate());
            maker.Start();
            maker.Join();
            GC.Collect();
            Assert.True(FinalizerGate.Entered.Wait(5000));
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), TestSupport.Unique("logo"))).FullName;
            try
            {
                long before = Convert.ToInt64(TestSupport.Sql(open));
                TestSupport.Login();
                TestSupport.Login();
                Assert.Equal(string.Empty, DataReader_SQL.Instance.GetLogo(broken, folder));
                string logo = DataReader_SQL.Instance.GetLogo(good, folder);
                Assert.Equal(Path.Combine(folder, "companylogo.jpg"), logo);
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(logo))
                    Assert.Equal(4, image.Width);
                Assert.Equal(before, Convert.ToInt64(TestSupport.Sql(open)));
            }
            finally
            {
                FinalizerGate.Release.Set();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>Its finalizer holds the finalizer thread until released.</summary>
        private sealed class FinalizerGate
        {
            public static readonly ManualResetEventSlim Entered = new ManualResetEventSlim(), Release = new ManualResetEventSlim();
            ~FinalizerGate() { Entered.Set(); Release.Wait(); }
        }
    }
}
