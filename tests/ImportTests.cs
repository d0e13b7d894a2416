using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TestSelteTix;
using TestSelteTix.Metrics;
using Xunit;

namespace Tests
{
    public class ImportTests
    {
        /// <summary>A datacenter (400 g/kWh, 20 cent/kWh), client and server all named name; the server type idles at 100 W with a 50 W chassis.</summary>
        internal static int NewServer(string name)
        {
            object dc = TestSupport.Sql("insert into tbldatacenters (datacenter, carbonperkwh, europerkwh) values (@n, 400, 20); select last_insert_id()", "@n", name);
            object cl = TestSupport.Sql("insert into tblclients (datacenterid, clientname) values (@dc, @n); select last_insert_id()", "@dc", dc, "@n", name);
            object st = TestSupport.Sql("insert into tblservertypes (description, idlewatt, chassisusage) values (@n, 100, 50); select last_insert_id()", "@n", name);
            return Convert.ToInt32(TestSupport.Sql("insert into tblservers (datacenterid, clientid, servername, serverip, machineid, servertypeid) values (@dc, @cl, @n, '127.0.0.2', 'm1', @st); select last_insert_id()",
                "@dc", dc, "@cl", cl, "@n", name, "@st", st));
        }

        /// <summary>A WMIProcessData line: 10 W CPU, 2 W memory, 1 W NIC, 1 W disk, 1 W fan at the time given.</summary>
        private static string Snapshot(string process, string time)
        {
            return "4," + process + ",12.5,0,10,2048,2,0,300,1,0,0,0,1,1,60," + time + ",0,0,0,0,0,0,0,0";
        }

        private static string NewDir(params string[] files)
        {
            string dir = Path.Combine(Path.GetTempPath(), TestSupport.Unique("import"));
            Directory.CreateDirectory(dir);
            for (int i = 0; i < files.Length; i += 2)
                File.WriteAllText(Path.Combine(dir, files[i]), files[i + 1]);
            return dir;
        }

        /// <summary>Opens the import screen on a folder as a user does (the folder dialog is answered OK).</summary>
        private static FrmImportData Open(string dir)
        {
            FrmImportData form = null;
            TestSupport.Ui(() =>
            {
                form = new FrmImportData();
                form.Show();
                TestSupport.Field<TextBox>(form, "textBoxSelectedDirectory").Text = dir;
                TestSupport.Click(form, "buttonSelectDir_Click");
            });
            return form;
        }

        private static void Choose(FrmImportData form, string kind, int server)
        {
            TestSupport.Field<RadioButton>(form, kind).Checked = true;
            ComboBox servers = TestSupport.Field<ComboBox>(form, "cbxServer");
            servers.SelectedItem = servers.Items.Cast<object>().First(i => i.ToString().Split(',')[3].Trim() == server.ToString());
            ListBox files = TestSupport.Field<ListBox>(form, "listBoxFiles");
            for (int i = 0; i < files.Items.Count; i++) files.SetSelected(i, true);
        }

        [Fact]
        public void TwoLogdataFilesAreImportedRecalculatedAndRenamed()
        {
            string name = TestSupport.Unique("imp");
            int server = NewServer(name);
            string dir = NewDir("day1.csv", Snapshot("sqlservr", "2024-02-02 10:30:00") + "\n" + Snapshot("sqlservr", "2024-02-02 10:31:00") + "\n",
                "day2.csv", Snapshot("w3wp", "2024-02-03 08:00:00") + "\n");
            FrmImportData form = Open(dir);
            var shown = TestSupport.Ui(() =>
            {
                Choose(form, "rblogdata", server);
                TestSupport.Click(form, "btnImport_Click");
            }, DialogResult.Yes);
            Assert.Contains(shown, s => s.Contains("Imported 3 records"));
            // In millionths of kWh and kg: 15 W for 60 s is 250 a row; a day adds the 150 W of idle and chassis for each
            // logging moment; carbon is 400 g a kWh.
            Assert.Equal("3 750", TestSupport.Sql("select concat(count(*), ' ', round(sum(kwhcurrent) * 1000000)) from tblprocessusagespue where serverid = @s", "@s", server));
            Assert.Equal("33:5500:2200,34:2750:1100", TestSupport.Sql("select group_concat(daynumber, ':', round(computertotal * 1000000), ':', round(computertotalcarbon * 1000000) order by daynumber) from tblserverusagespue where serverid = @s", "@s", server));
            // 3 February 08:00 is day 34, minute 480.
            Assert.Equal("34 480", TestSupport.Sql("select concat(daynumber, ' ', minutenumber) from tblprocessusagespue where serverid = @s and processname = 'w3wp'", "@s", server));

            Assert.True(File.Exists(Path.Combine(dir, "day1.evt.csv")) && File.Exists(Path.Combine(dir, "day2.evt.csv")));
            TestSupport.Ui(() => TestSupport.Click(form, "buttonSelectDir_Click"));
            Assert.Empty(TestSupport.Field<ListBox>(form, "listBoxFiles").Items);
            TestSupport.Ui(() => form.Close());
        }

        [Fact]
        public void UsageFileFillsTheUsageThatTheMetricsRead()
        {
            int server = NewServer(TestSupport.Unique("imp"));
            FrmImportData form = Open(NewDir("usage.csv", "2024-03-01,100,20,20,10\n"));
            TestSupport.Ui(() =>
            {
                Choose(form, "rbUsage", server);
                TestSupport.Click(form, "btnImport_Click");
                form.Close();
            }, DialogResult.Yes);
            // 150 kWh in March against the fixed 300 kWh of utilities.
            Assert.Equal(0.5, new CalculateMetrics().getPUE(0, 0, server, new DateTime(2024, 3, 10), new DateTime(2024, 3, 20)).DCIE, 6);
        }

        [Fact]
        public void HardwareFileLandsForTheDatacenterAndClient()
        {
            string name = TestSupport.Unique("imp");
            NewServer(name);
            string dir = NewDir("hardware.csv", "CPU,Name,Xeon E5-2620, 2.40GHz\nMemory,Size,16384\n");
            FrmImportData form = Open(dir);
            TestSupport.Ui(() =>
            {
                TestSupport.Field<RadioButton>(form, "rbHardware").Checked = true;
                TestSupport.Field<ComboBox>(form, "cbxDataCenter").SelectedItem = name;
                TestSupport.Field<ComboBox>(form, "cbxClient").SelectedItem = name;
                TestSupport.Field<ListBox>(form, "listBoxFiles").SetSelected(0, true);
                TestSupport.Click(form, "buttonImportHardware_Click");
                form.Close();
            }, DialogResult.Yes);
            Assert.Equal("CPU Name Xeon E5-2620, 2.40GHz|Memory Size 16384", TestSupport.Sql("select group_concat(concat_ws(' ', h.category, h.name, h.value) order by h.id separator '|') from tblhardwareinfo h " +
                "join tbldatacenters dc on dc.id = h.datacenterid join tblclients cl on cl.id = h.clientid where dc.datacenter = @n and cl.clientname = @n", "@n", name));
            Assert.True(File.Exists(Path.Combine(dir, "hardware.evt.csv")));
        }

        [Fact]
        public void DeletingLogDataLeavesOtherServersRows()
        {
            int server = NewServer(TestSupport.Unique("imp"));
            int other = NewServer(TestSupport.Unique("imp"));
            foreach (int s in new[] { server, other })
                TestSupport.Sql("insert into tblprocessusagespue (serverid, processname, daynumber) values (@s, 'x', 40); insert into tblserverusagespue (serverid, daynumber) values (@s, 40)", "@s", s);
            var shown = TestSupport.Ui(() =>
            {
                FrmImportData form = new FrmImportData();
                form.Show();
                Choose(form, "rblogdata", server);
                TestSupport.Click(form, "btnDeleteLogdata_Click");
                form.Close();
            }, DialogResult.Yes);
            Assert.Contains(shown, s => s.Contains("Delete went successfull"));
            string count = "select concat((select count(*) from tblprocessusagespue where serverid = @s), (select count(*) from tblserverusagespue where serverid = @s))";
            Assert.Equal("00", TestSupport.Sql(count, "@s", server));
            Assert.Equal("11", TestSupport.Sql(count, "@s", other));
        }

        [Fact]
        public void DailyUsagesAddOnlyTheMissingServerDays()
        {
            int server = NewServer(TestSupport.Unique("imp"));
            TestSupport.Sql("insert into tblprocessusagespue (serverid, processname, datum, daynumber, cpuwatt, monitortime) values (@s, 'x', '2024-02-09 10:00', 40, 10, 60000), (@s, 'x', '2024-02-10 10:00', 41, 10, 60000); " +
                "insert into tblserverusagespue (serverid, daynumber, computertotal) values (@s, 41, 7)", "@s", server);
            Assert.Equal("OK", new Usages().CalculateDailyUsages());
            // Day 40 in millionths of kWh: 150 W of idle and chassis plus the process's 10 W, for 60 s.
            Assert.Equal("40:2667,41:7000000", TestSupport.Sql("select group_concat(daynumber, ':', round(computertotal * 1000000) order by daynumber) from tblserverusagespue where serverid = @s", "@s", server));
        }
    }
}
