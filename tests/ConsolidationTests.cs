using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using NPOI.XWPF.UserModel;
using PUEReporting;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Tools;
using TestSelteTix;
using TestSelteTix.Metrics;
using TestSelteTix.Worker;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A datacenter with one client and two servers (a physical one and a VMware guest on it), measured on
    /// 6 and 7 March 2023 (day numbers 65 and 66) with two processes, app.exe and WmiPrvSE.exe.
    /// </summary>
    public class ConsolidationData
    {
        public static readonly DateTime From = new DateTime(2023, 3, 6), Until = new DateTime(2023, 3, 8);
        public readonly string Datacenter = TestSupport.Unique("dc"), Client = TestSupport.Unique("cl");
        public readonly int ServerA, ServerB;

        public ConsolidationData()
        {
            byte[] logo;
            using (Bitmap bitmap = new Bitmap(40, 30))
            using (MemoryStream stream = new MemoryStream())
            {
                Graphics.FromImage(bitmap).Clear(Color.SeaGreen);
                bitmap.Save(stream, ImageFormat.Png);
                logo = stream.ToArray();
            }
            object dc = TestSupport.Sql("insert into tbldatacenters (datacenter, companylogo) values (@n, @logo); select last_insert_id()", "@n", Datacenter, "@logo", logo);
            object cl = TestSupport.Sql("insert into tblclients (datacenterid, clientname) values (@dc, @n); select last_insert_id()", "@dc", dc, "@n", Client);
            const string server = "insert into tblservers (datacenterid, clientid, servername, machineid, serverip, hostserverid, virtualinfo) values (@dc, @cl, @n, @n, '127.0.0.2', @host, @virtual); select last_insert_id()";
            ServerA = Convert.ToInt32(TestSupport.Sql(server, "@dc", dc, "@cl", cl, "@n", TestSupport.Unique("a-web"), "@host", null, "@virtual", null));
            ServerB = Convert.ToInt32(TestSupport.Sql(server, "@dc", dc, "@cl", cl, "@n", TestSupport.Unique("b-vm"), "@host", ServerA, "@virtual", "VMware"));
            foreach (int id in new[] { ServerA, ServerB })
                for (int day = 0; day < 2; day++)
                {
                    for (int hour = 0; hour < 24; hour += 6)
                    {
                        const string usage = "insert into tblprocessusagespue (serverid, processname, datum, daynumber, minutenumber, totalprocessortime, cpuwatt, memoryusage, kwhcurrent, monitortime) values (@s, @p, @d, @n, @m, @t, @w, @mem, @kwh, 30000)";
                        DateTime datum = From.AddDays(day).AddHours(hour);
                        TestSupport.Sql(usage, "@s", id, "@p", "app.exe", "@d", datum, "@n", 65 + day, "@m", hour * 60, "@t", 30, "@w", id == ServerA ? 80 : 40, "@mem", 10, "@kwh", 2);
                        TestSupport.Sql(usage, "@s", id, "@p", "WmiPrvSE.exe", "@d", datum, "@n", 65 + day, "@m", hour * 60, "@t", 5, "@w", 20, "@mem", 0, "@kwh", 120);
                    }
                    TestSupport.Sql("insert into tblserverusagespue (serverid, daynumber, datum, cpu_kwh, memory_kwh, nic_kwh, hd_kwh, chassiskwh, softwaretotal) values (@s, @n, @d, 1, 0.5, 0.25, 0.25, 2, 1)",
                        "@s", id, "@n", 65 + day, "@d", From.AddDays(day));
                }
            // 150 kWh in March for server A: DCiE 150 / 300 = 0.5 and PUE 2.
            TestSupport.Sql("insert into tblusagespue (serverid, datum, kwh, kwh_cpu) values (@s, '2023-03-01', 100, 50)", "@s", ServerA);
        }
    }

    public class ConsolidationTests : IClassFixture<ConsolidationData>, IDisposable
    {
        private readonly ConsolidationData data;
        private readonly PUESingleton pue = PUESingleton.Instance;
        private readonly object[] saved;

        public ConsolidationTests(ConsolidationData data)
        {
            this.data = data;
            TestSupport.Login();
            saved = new object[] { pue.SelectedBeginDate, pue.SelectedEndDate, pue.BeginYear, pue.EndYear, pue.BeginDayNumber, pue.EndDayNumber, pue.TempDirectory };
            pue.SelectedBeginDate = ConsolidationData.From;
            pue.SelectedEndDate = ConsolidationData.Until;
            pue.BeginYear = pue.EndYear = 2023;
            pue.BeginDayNumber = ConsolidationData.From.DayOfYear;
            pue.EndDayNumber = ConsolidationData.Until.DayOfYear;
            pue.TempDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), TestSupport.Unique("consol"))).FullName;
        }

        public void Dispose()
        {
            Directory.Delete(pue.TempDirectory, true);
            pue.SelectedBeginDate = (DateTime)saved[0];
            pue.SelectedEndDate = (DateTime)saved[1];
            pue.BeginYear = (int)saved[2];
            pue.EndYear = (int)saved[3];
            pue.BeginDayNumber = (int)saved[4];
            pue.EndDayNumber = (int)saved[5];
            pue.TempDirectory = (string)saved[6];
        }

        /// <summary>Opens the screen as the menu does, picks the datacenter, client and both servers and lists the processes.</summary>
        private FrmConsolidation Open()
        {
            FrmConsolidation form = new FrmConsolidation();
            form.DateFrom = ConsolidationData.From;
            form.DateUntil = ConsolidationData.Until;
            form.SetReportPeriod(ConsolidationData.From, ConsolidationData.Until, ReportPeriodKind.Free);
            form.Show();
            TestSupport.Field<ComboBox>(form, "cbxDataCenter").Text = data.Datacenter;
            TestSupport.Click(form, "cbxDataCenter_SelectedValueChanged");
            CheckedListBox clients = TestSupport.Field<CheckedListBox>(form, "clbClient");
            clients.SetItemChecked(0, true);
            clients.SelectedIndex = 0;
            TestSupport.Click(form, "clbClient_SelectedValueChanged");
            TreeView servers = TestSupport.Field<TreeView>(form, "TreeViewServers");
            foreach (TreeNode node in servers.Nodes[0].Nodes)
                node.Checked = true;
            TestSupport.Click(form, "TreeViewServers_Enter");
            TestSupport.Click(form, "TreeViewServers_Click");
            return form;
        }

        private static TreeNodeAdv Process(FrmConsolidation form, string name)
        {
            TreeNodeAdv processes = TestSupport.Field<TreeViewAdv>(form, "treeviewProcesses").Nodes[0];
            return Enumerable.Range(0, processes.Nodes.Count).Select(i => processes.Nodes[i]).Single(n => n.Text == name);
        }

        private static double Y(ChartSeries series, int index)
        {
            return (double)TestSupport.Call(series.Points, "GetY", index);
        }

        [Fact]
        public void ReloadDrawsEveryChartFromTheMeasuredRows()
        {
            var shown = TestSupport.Ui(() =>
            {
                FrmConsolidation form = Open();
                Process(form, "app.exe").Checked = true;
                Process(form, "WmiPrvSE.exe").Checked = true;
                TestSupport.Click(form, "btnReload_Click");

                Assert.Equal(2, TestSupport.Field<ChartControl>(form, "chartControlUsages").Series.Count);
                // WmiPrvSE.exe is scaled by 1/120 in the heatmap (kWh) and the pie (W sums / 1000); app.exe is not.
                ChartSeries heat = TestSupport.Field<ChartControl>(form, "ccHeatMap").Series[0];
                Assert.Equal(32, (double)TestSupport.Call(heat.Points, "GetLastY", 0), 6);
                Assert.Equal(1920 * 0.00833334, (double)TestSupport.Call(heat.Points, "GetLastY", 1), 6);
                ChartSeries pie = TestSupport.Field<ChartControl>(form, "chartControlPie").Series[0];
                Assert.Equal(1.12, Y(pie, 0), 6);
                Assert.Equal(0.32 * 0.00833334, Y(pie, 1), 9);
                Assert.Equal(6, TestSupport.Field<ChartControl>(form, "chartControlUsageDistribution").Series[0].Points.Count);
                Assert.Equal(string.Format("{0:0.00} kWh", 20.0), TestSupport.Field<Label>(form, "lblUsage").Text);
                Assert.Equal("4", TestSupport.Field<Label>(form, "lblRecordCount").Text);
                Assert.Equal(2, TestSupport.Field<System.Data.DataTable>(form, "dataTableConsumption").Rows.Count);
                // One row per day of the period; the day without rows keeps the error mark.
                Assert.Equal(3, TestSupport.Field<DataGridView>(form, "dataGridViewDatacompleteness").RowCount);
                // The server list holds 1000 besides the two servers; only the two have rows.
                Assert.Equal(2, TestSupport.Field<ChartControl>(form, "chartControlCPUUsages").Series.Count);
                form.Close();
            });
            Assert.Empty(shown);
        }

        [Fact]
        public void TheServerListAlwaysHoldsServer1000()
        {
            TestSupport.Ui(() =>
            {
                FrmConsolidation form = Open();
                Assert.Equal(string.Format("1000,{0},{1}", data.ServerA, data.ServerB), TestSupport.Call(form, "GetCheckedServerList"));
                foreach (TreeNode node in TestSupport.Field<TreeView>(form, "TreeViewServers").Nodes[0].Nodes)
                    node.Checked = false;
                Assert.Equal("1000", TestSupport.Call(form, "GetCheckedServerList"));
                form.Close();
            });
        }

        [Fact]
        public void TheUsageAxisGetsHeadroomAboveItsPeak()
        {
            TestSupport.Ui(() =>
            {
                FrmConsolidation form = Open();
                ChartControl usages = TestSupport.Field<ChartControl>(form, "chartControlUsages");
                // Peak 80 W (app.exe on server A): 5 above it, step 10.
                Process(form, "app.exe").Checked = true;
                form.LoadKWHUsagesServer(65, 67);
                Assert.Equal(new[] { 0, 85, 10.0 }, new[] { usages.PrimaryYAxis.Range.Min, usages.PrimaryYAxis.Range.Max, usages.PrimaryYAxis.Range.Interval });
                // Peak 20 W (WmiPrvSE.exe): 10% above it, step 5% of it.
                Process(form, "app.exe").Checked = false;
                Process(form, "WmiPrvSE.exe").Checked = true;
                form.LoadKWHUsagesServer(65, 67);
                Assert.Equal(22, usages.PrimaryYAxis.Range.Max, 9);
                Assert.Equal(1, usages.PrimaryYAxis.Range.Interval, 9);
                form.Close();
            });
        }

        [Fact]
        public void TheUsageChartAndDataCompletenessTakeInEveryDayOfTheMainWindowsPeriod()
        {
            DateTime[] axis = null;
            int points = 0;
            object[] dates = null;
            TestSupport.Ui(() =>
            {
                new FrmMain().SetReportPeriod(ConsolidationData.From, ConsolidationData.From.AddDays(1), ReportPeriodKind.Free);
                FrmConsolidation form = Open();
                Process(form, "app.exe").Checked = true;
                form.LoadKWHUsagesServer(65, 66);
                ChartDateTimeRange range = TestSupport.Field<ChartControl>(form, "chartControlUsages").PrimaryXAxis.DateTimeRange;
                axis = new[] { "Start", "End" }.Select(p => (DateTime)typeof(ChartDateTimeRange).GetProperty(p, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(range)).ToArray();
                points = TestSupport.Field<ChartControl>(form, "chartControlUsages").Series[0].Points.Count;
                TestSupport.Call(form, "LoadDataCompleteness", 65, 66);
                DataGridView days = TestSupport.Field<DataGridView>(form, "dataGridViewDatacompleteness");
                dates = Enumerable.Range(0, days.RowCount).Select(i => days[2, i].Value).ToArray();
                form.Close();
            });
            Assert.Equal(new[] { ConsolidationData.From, ConsolidationData.From.AddDays(2) }, axis);
            // Four measurements a day on each of the two servers.
            Assert.Equal(16, points);
            Assert.Equal(new object[] { "2023-03-06", "2023-03-07" }, dates);
        }

        [Fact]
        public void SelectAllTicksAndUnticksEveryProcess()
        {
            bool[] ticked = null, unticked = null;
            TestSupport.Ui(() =>
            {
                FrmConsolidation form = Open();
                CheckBox all = TestSupport.Field<CheckBox>(form, "cbxSelectAll");
                all.Checked = true;
                ticked = new[] { Process(form, "app.exe").Checked, Process(form, "WmiPrvSE.exe").Checked };
                all.Checked = false;
                unticked = new[] { Process(form, "app.exe").Checked, Process(form, "WmiPrvSE.exe").Checked };
                form.Close();
            });
            Assert.Equal(new[] { true, true }, ticked);
            Assert.Equal(new[] { false, false }, unticked);
        }

        /// <summary>Connections of the program's account open on the server, besides the one asking.</summary>
        private static int Connections()
        {
            // A closed connection leaves the server's list a moment later.
            Thread.Sleep(200);
            using (MySqlConnection connection = new MySqlConnection(DataReader_SQL.Instance.ConnectionString))
            {
                connection.Open();
                return Convert.ToInt32(new MySqlCommand("select count(*) - 1 from information_schema.processlist where user = 'seltetix'", connection).ExecuteScalar());
            }
        }

        [Fact]
        public void LoadersCloseTheirConnections()
        {
            List<int> opened = new List<int>();
            TestSupport.Ui(() =>
            {
                FrmConsolidation form = Open();
                foreach (Action load in new Action[] {
                    () => TestSupport.Click(form, "TreeViewServers_Click"),
                    () => TestSupport.Call(form, "LoadPie", 1, 2), // a period without rows
                    () => TestSupport.Call(form, "LoadDataCompleteness", 65, 67) })
                {
                    // A connection left open is closed when the collector finalizes it: count from a clean start.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    int before = Connections();
                    load();
                    opened.Add(Connections() - before);
                }
                form.Close();
            });
            Assert.Equal(new[] { 0, 0, 0 }, opened);
        }

        [Fact]
        public void FanAndNicOptionsPlotTheirOwnColumns()
        {
            TestSupport.Sql("update tblprocessusagespue set fanusage = 7, nicusage = 3 where serverid in (@a, @b) and processname = 'app.exe'", "@a", data.ServerA, "@b", data.ServerB);
            double fan = 0, nic = 0;
            TestSupport.Ui(() =>
            {
                FrmConsolidation form = Open();
                TreeNodeAdv app = Process(form, "app.exe");
                app.Checked = true;
                app.Nodes[0].Checked = false;
                app.Nodes[3].Checked = true;
                app.Nodes[4].Checked = true;
                form.LoadKWHUsagesServer(65, 67);
                ChartSeriesCollection series = TestSupport.Field<ChartControl>(form, "chartControlUsages").Series;
                Func<string, double> first = option => Y(Enumerable.Range(0, series.Count).Select(i => series[i]).Single(s => s.Name.Contains(option)), 0);
                fan = first("Fan usage");
                nic = first("NIC usage");
                form.Close();
            });
            Assert.Equal(new[] { 7.0, 3.0 }, new[] { fan, nic });
        }

        [Fact]
        public void DataCompletenessRatesADayOfMoreThan32767Records()
        {
            string datacenter = TestSupport.Unique("dc"), client = TestSupport.Unique("cl");
            object dc = TestSupport.Sql("insert into tbldatacenters (datacenter) values (@n); select last_insert_id()", "@n", datacenter);
            object cl = TestSupport.Sql("insert into tblclients (datacenterid, clientname) values (@dc, @n); select last_insert_id()", "@dc", dc, "@n", client);
            object server = TestSupport.Sql("insert into tblservers (datacenterid, clientid, servername, machineid, serverip) values (@dc, @cl, 'bulk', 'bulk', '127.0.0.3'); select last_insert_id()", "@dc", dc, "@cl", cl);
            TestSupport.Sql("insert into tblprocessusagespue (serverid, processname, datum, daynumber, minutenumber) select @s, 'bulk.exe', '2023-03-06', 65, seq mod 1440 from seq_1_to_32768", "@s", server);
            object quality = null;
            var shown = TestSupport.Ui(() =>
            {
                FrmConsolidation form = Open();
                TestSupport.Call(form, "LoadServers", datacenter, new List<string> { client });
                foreach (TreeNode node in TestSupport.Field<TreeView>(form, "TreeViewServers").Nodes[0].Nodes)
                    node.Checked = true;
                TestSupport.Call(form, "LoadDataCompleteness", 65, 65);
                quality = ((Image)TestSupport.Field<DataGridView>(form, "dataGridViewDatacompleteness")[3, 0].Value).Tag;
                form.Close();
            });
            Assert.Empty(shown);
            Assert.Equal("Ok16", quality);
        }

        [Fact]
        public void PueAndDcieComeFromTheServersMonthlyUsage()
        {
            ESSaverMetrics metrics = new CalculateMetrics().getPUE(0, 0, data.ServerA, ConsolidationData.From, ConsolidationData.Until);
            Assert.Equal(0.5, metrics.DCIE, 9);
            Assert.Equal(2.0, metrics.PUE, 9);
        }

        [Fact]
        public void SaveAsReportWritesTheWordDocumentWithChartsTablesAndLogo()
        {
            string folder = pue.TempDirectory, current = Environment.CurrentDirectory;
            var shown = TestSupport.Ui(() =>
            {
                FrmConsolidation form = Open();
                Process(form, "app.exe").Checked = true;
                TestSupport.Click(form, "btnReload_Click");
                // The suggested file name (no folder) is kept when the save dialog is answered with OK.
                Environment.CurrentDirectory = folder;
                try { TestSupport.Click(form, "btnSaveAsReport_Click"); }
                finally { Environment.CurrentDirectory = current; }
            });
            Assert.Contains(shown, s => s.Contains("Do you want to view the MS Word document?"));
            string file = Directory.GetFiles(folder, "ConsolidationReport_*.doc").Single();
            Assert.Contains(data.Datacenter + "_" + data.Client + "_From_", file);
            Assert.True(File.Exists(Path.Combine(folder, "pue.png")));
            using (FileStream stream = File.OpenRead(file))
            {
                XWPFDocument doc = new XWPFDocument(stream);
                // Logo, PUE control and the usage, distribution, heatmap and pie charts.
                Assert.Equal(6, doc.AllPictures.Count);
                // Consumption figures (one row per process) and data completeness.
                Assert.Equal(2, doc.Tables.Count);
                Assert.Equal(3, doc.Tables[0].Rows.Count);
                // The data completeness heading comes after the consumption table, before its own table.
                int heading = doc.BodyElements.ToList().FindIndex(e => e is XWPFParagraph && ((XWPFParagraph)e).Text.Contains("Data completeness"));
                Assert.InRange(heading, doc.BodyElements.IndexOf(doc.Tables[0]) + 1, doc.BodyElements.IndexOf(doc.Tables[1]) - 1);
            }
        }

        [Fact]
        public void AvailableDataShowsTheDaysOfTheScreensPeriod()
        {
            TestSupport.Ui(() =>
            {
                FrmConsolidation form = Open();
                pue.SelectedBeginDate = new DateTime(2023, 1, 1);
                TestSupport.Click(form, "cbxAvailableData_CheckedChanged");
                FrmDataCompleteness available = Application.OpenForms.OfType<FrmDataCompleteness>().Last();
                Assert.Same(form, available.parentForm);
                Assert.Contains(ConsolidationData.From.ToString("d"), TestSupport.Field<Label>(available, "lblReportedPeriod").Text);
                TestSupport.Field<ComboBox>(available, "cbxDatacenter").SelectedItem = data.Datacenter;
                TestSupport.Field<ComboBox>(available, "cbxClient").SelectedItem = data.Client;
                ComboBox server = TestSupport.Field<ComboBox>(available, "cbxServer");
                server.SelectedItem = server.Items.Cast<string>().Single(s => s.StartsWith(data.ServerA + ","));
                TestSupport.Click(available, "btnReload_Click");
                DataGridView days = TestSupport.Field<DataGridView>(available, "dataGridView");
                Assert.Equal(new object[] { "65", "66", 67 }, Enumerable.Range(0, days.RowCount).Select(i => days[4, i].Value));
                available.Close();
                form.Close();
            });
        }

        [Fact]
        public void PueReportingListsTheSelectionsAndShowsTheReport()
        {
            var shown = TestSupport.Ui(() =>
            {
                FrmConsolidation form = Open();
                TestSupport.Click(form, "toolStripMenuItem2_Click");
                FrmReportingMain reporting = Application.OpenForms.OfType<FrmReportingMain>().Last();
                ComboBox datacenters = TestSupport.Field<ComboBox>(reporting, "_cbxDataCenter");
                datacenters.SelectedItem = data.Datacenter;
                TestSupport.Field<ComboBox>(reporting, "_cbxClient").SelectedItem = data.Client;
                Assert.Equal(2, TestSupport.Field<ComboBox>(reporting, "_cbxServer").Items.Count);
                ComboBox servers = TestSupport.Field<ComboBox>(reporting, "_cbxServer");
                servers.SelectedIndex = 0;
                TestSupport.Click(reporting, "btnShowReport_Click");
                FrmCrystalReport report = Application.OpenForms.OfType<FrmCrystalReport>().Last();
                DataGridView grid = TestSupport.Field<DataGridView>(report, "dataGridReport");
                // The report covers the chosen server (A, the first by name) alone.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal(new[] { data.Datacenter, data.Client, servers.Text }, new[] { "Datacenter", "Client", "Server" }.Select(c => (string)row.Cells[c].Value));
                Assert.Equal(100.0, Convert.ToDouble(row.Cells["kWh"].Value));
                report.Close();
                // With no usage rows for server B, its report is empty.
                servers.SelectedIndex = 1;
                TestSupport.Click(reporting, "btnShowReport_Click");
                report = Application.OpenForms.OfType<FrmCrystalReport>().Last();
                Assert.Equal(0, TestSupport.Field<DataGridView>(report, "dataGridReport").RowCount);
                report.Close();
                reporting.Close();
                form.Close();
            });
            Assert.Empty(shown);
        }
    }
}
