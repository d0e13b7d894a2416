using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using TestSelteTix;
using TestSelteTix.Worker;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The report screen and the data completeness screen, opened from the main window's menu with the period
    /// 1..5 March 2030 (day numbers 60..64), on one datacenter with clients A (server SA) and B (server SB).
    /// Client A's name holds "all", which must not read as the all-clients placeholder.
    /// </summary>
    public class ReportTests : IDisposable
    {
        private static readonly string Dc = TestSupport.Unique("dc");
        private static readonly string ClientA = TestSupport.Unique("callA");
        private static readonly string NoLogoDc = TestSupport.Unique("dcNoLogo");
        private static readonly string ClientB = TestSupport.Unique("clB");
        private static readonly int ServerB;
        private readonly DateTime oldBegin, oldEnd;
        private readonly ReportPeriodKind oldLevel;

        static ReportTests()
        {
            byte[] logo;
            using (Bitmap bitmap = new Bitmap(20, 10))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                logo = stream.ToArray();
            }
            object dc = TestSupport.Sql("insert into tbldatacenters (datacenter, companylogo) values (@dc, @logo); select last_insert_id()", "@dc", Dc, "@logo", logo);
            TestSupport.Sql("insert into tbldatacenters (datacenter) values (@dc)", "@dc", NoLogoDc);
            int serverA = Server(dc, ClientA, "SA");
            ServerB = Server(dc, ClientB, "SB");
            // SA: two processes on day 60, rows outside the period (day 70, day 60 of 2029, the last day of 2030);
            // SB: one row on day 60, one on day 60 of 2029 and one on the last day of 2030.
            string usage = "insert into tblprocessusagespue (serverid, processname, datum, daynumber, kwhcurrent, memoryusage) values (@s, @p, @d, @n, @k, 10)";
            TestSupport.Sql(usage, "@s", serverA, "@p", "pa1", "@d", new DateTime(2030, 3, 1, 10, 0, 0), "@n", 60, "@k", 1000);
            TestSupport.Sql(usage, "@s", serverA, "@p", "pa1", "@d", new DateTime(2030, 3, 1, 10, 1, 0), "@n", 60, "@k", 1000);
            TestSupport.Sql(usage, "@s", serverA, "@p", "pa2", "@d", new DateTime(2030, 3, 1, 10, 0, 0), "@n", 60, "@k", 500);
            TestSupport.Sql(usage, "@s", serverA, "@p", "pa1", "@d", new DateTime(2030, 3, 11, 10, 0, 0), "@n", 70, "@k", 9000);
            TestSupport.Sql(usage, "@s", serverA, "@p", "pa1", "@d", new DateTime(2029, 3, 1, 10, 0, 0), "@n", 60, "@k", 3000);
            TestSupport.Sql(usage, "@s", serverA, "@p", "pa1", "@d", new DateTime(2030, 12, 31, 10, 0, 0), "@n", 365, "@k", 4000);
            TestSupport.Sql(usage, "@s", ServerB, "@p", "pb1", "@d", new DateTime(2030, 3, 1, 10, 0, 0), "@n", 60, "@k", 7000);
            TestSupport.Sql(usage, "@s", ServerB, "@p", "pb1", "@d", new DateTime(2029, 3, 1, 10, 0, 0), "@n", 60, "@k", 7000);
            TestSupport.Sql(usage, "@s", ServerB, "@p", "pb1", "@d", new DateTime(2030, 12, 31, 10, 0, 0), "@n", 365, "@k", 7000);
            // SB's other days: 100, 499 and 500 rows on days 61, 62, 63; none on day 64.
            foreach (int[] day in new[] { new[] { 61, 100 }, new[] { 62, 499 }, new[] { 63, 500 } })
                TestSupport.Sql("insert into tblprocessusagespue (serverid, processname, datum, daynumber) select @s, 'pb1', date_add(@d, interval seq minute), @n from seq_1_to_" + day[1],
                    "@s", ServerB, "@d", new DateTime(2030, 1, 1).AddDays(day[0] - 1), "@n", day[0]);
            string perDay = "insert into tblserverusagespue (serverid, daynumber, datum, cpu_kwh) values (@s, dayofyear(@d), @d, @c)";
            TestSupport.Sql(perDay, "@s", serverA, "@d", new DateTime(2030, 3, 1), "@c", 2.5);
            TestSupport.Sql(perDay, "@s", serverA, "@d", new DateTime(2030, 3, 11), "@c", 100);
            TestSupport.Sql(perDay, "@s", serverA, "@d", new DateTime(2029, 3, 1), "@c", 50);
            TestSupport.Sql(perDay, "@s", ServerB, "@d", new DateTime(2030, 3, 1), "@c", 7);
            string monitored = "insert into tblprocessesmonitored (processname, server_id) values (@p, @s)";
            TestSupport.Sql(monitored, "@p", "pa1", "@s", serverA);
            TestSupport.Sql(monitored, "@p", "pb1", "@s", ServerB);
        }

        private static int Server(object dc, string client, string name)
        {
            object clientId = TestSupport.Sql("insert into tblclients (datacenterid, clientname, firstname, lastname) values (@dc, @c, 'Ann', @c); select last_insert_id()", "@dc", dc, "@c", client);
            return Convert.ToInt32(TestSupport.Sql("insert into tblservers (clientid, machineid, servername, serverip) values (@c, 'm', @n, 'ip'); select last_insert_id()", "@c", clientId, "@n", name));
        }

        public ReportTests()
        {
            PUESingleton pue = PUESingleton.Instance;
            oldBegin = pue.SelectedBeginDate;
            oldEnd = pue.SelectedEndDate;
            oldLevel = pue.SelectedLevel;
        }

        public void Dispose()
        {
            TestSupport.Ui(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Close();
                new FrmMain().SetReportPeriod(oldBegin, oldEnd, oldLevel);
            });
        }

        /// <summary>Opens a screen from the main window's Reports menu, with the period set there.</summary>
        private static T Open<T>(string caption, string client, bool server) where T : Form
        {
            FrmMain main = new FrmMain();
            main.SetReportPeriod(new DateTime(2030, 3, 1), new DateTime(2030, 3, 5), ReportPeriodKind.Free);
            TestSupport.Field<ToolStripMenuItem>(main, "reportsMenu").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            T screen = Application.OpenForms.OfType<T>().Last();
            TestSupport.Field<ComboBox>(screen, "cbxDatacenter").SelectedItem = Dc;
            TestSupport.Field<ComboBox>(screen, "cbxClient").SelectedItem = client;
            if (server)
                TestSupport.Field<ComboBox>(screen, "cbxServer").SelectedIndex = 1;
            return screen;
        }

        private static FrmReport Reload(string kind, bool server)
        {
            FrmReport report = Open<FrmReport>("Usage report", ClientA, server);
            TestSupport.Field<RadioButton>(report, kind).Checked = true;
            TestSupport.Click(report, "btnReload_Click");
            return report;
        }

        [Theory]
        [InlineData("rbReportPerServer", false, 1, "OverallKWH", "2.5")]
        [InlineData("rbCPUMemFan", false, 2, "Memory_kWh", "20")]
        [InlineData("rbTask", false, 1, "CPU", "2.5")]
        [InlineData("rbProcessesMonitored", false, 1, "processname", "pa1")]
        [InlineData("rbUsagesPerInterval", true, 2, "KWHcurrent", "1500")]
        public void EachReportKindShowsTheRowsOfThePeriodAndTheChosenClient(string kind, bool server, int rows, string column, string first)
        {
            DataTable table = null;
            var shown = TestSupport.Ui(() => table = (DataTable)TestSupport.Field<DataGrid>(Reload(kind, server), "dataGrid").DataSource);
            Assert.Empty(shown);
            Assert.Equal(rows, table.Rows.Count);
            Assert.Equal(first, Convert.ToString(table.Rows[0][column], CultureInfo.InvariantCulture));
        }

        [Fact]
        public void ThePueReportSaysItIsNotAvailable()
        {
            Assert.Contains("not available", Assert.Single(TestSupport.Ui(() => Reload("rbPUE", false))));
        }

        [Fact]
        public void APeriodAcrossAYearEndShowsTheRowsOfItsDays()
        {
            DataTable table = null;
            TestSupport.Ui(() =>
            {
                FrmReport report = Open<FrmReport>("Usage report", ClientA, false);
                TestSupport.Field<DateTimePicker>(report, "dateTimePickerFrom").Value = new DateTime(2030, 12, 30);
                TestSupport.Field<DateTimePicker>(report, "dateTimePickerUntil").Value = new DateTime(2031, 1, 2);
                TestSupport.Field<RadioButton>(report, "rbReportPerServer").Checked = true;
                TestSupport.Click(report, "btnReload_Click");
                table = (DataTable)TestSupport.Field<DataGrid>(report, "dataGrid").DataSource;
            });
            Assert.Equal("4", Convert.ToString(Assert.Single(table.Rows.Cast<DataRow>())["OverallKWH"], CultureInfo.InvariantCulture));
        }

        [Fact]
        public void TheAllPlaceholdersListTheClientsAndServersOfEveryDatacenter()
        {
            var lists = new System.Collections.Generic.List<string>();
            TestSupport.Ui(() =>
            {
                foreach (Form screen in new Form[] { Open<FrmDataCompleteness>("Data completeness", ClientA, false), Open<FrmReport>("Usage report", ClientA, false) })
                {
                    TestSupport.Field<ComboBox>(screen, "cbxDatacenter").SelectedIndex = 0;
                    TestSupport.Field<ComboBox>(screen, "cbxClient").SelectedIndex = 0;
                    lists.Add(string.Join(";", TestSupport.Field<ComboBox>(screen, "cbxClient").Items.Cast<string>()) + " | " + string.Join(";", TestSupport.Field<ComboBox>(screen, "cbxServer").Items.Cast<string>()));
                }
            });
            Assert.Equal(2, lists.Count);
            Assert.All(lists, list => Assert.Matches(";" + ClientA + ";(.*;)?" + ClientB + "(;.*)? \\| .*, " + ClientA + ", SA, .*, " + ClientB + ", SB, ", list));
        }

        [Theory]
        [InlineData(null, 2)]
        [InlineData("<all datacenters>", 1)]
        [InlineData("no logo", 1)]
        public void TheExportWritesTheGridTitleAndImagesToAWorkbook(string datacenter, int pictures)
        {
            PUESingleton pue = PUESingleton.Instance;
            string oldTemp = pue.TempDirectory;
            string file = null;
            // The datacenter's logo goes through a file in the temporary directory.
            pue.TempDirectory = Path.GetTempPath();
            try
            {
                // The save dialog is left out (it is answered by its own Save button only): the export writes
                // to the name the dialog holds.
                file = Path.Combine(Path.GetTempPath(), TestSupport.Unique("report") + ".xls");
                var shown = TestSupport.Ui(() =>
                {
                    FrmReport report = Reload("rbReportPerServer", false);
                    // Without a logo (all datacenters, or a datacenter without one) only the program's image is placed.
                    if (datacenter != null)
                        TestSupport.Field<ComboBox>(report, "cbxDatacenter").SelectedItem = datacenter == "no logo" ? NoLogoDc : datacenter;
                    TestSupport.Field<SaveFileDialog>(report, "saveFileDialog").FileName = file;
                    TestSupport.Call(report, "ExportToExcel", "Report per server (Reported period: 1-5 March)");
                });
                Assert.Contains("view the workbook", Assert.Single(shown));
                using (FileStream stream = File.OpenRead(file))
                {
                    HSSFWorkbook workbook = new HSSFWorkbook(stream);
                    var sheet = workbook.GetSheetAt(0);
                    Assert.Equal("Report per server (Reported period: 1-5 March)", sheet.GetRow(1).GetCell(2).StringCellValue);
                    Assert.Equal("servername", sheet.GetRow(2).GetCell(3).StringCellValue);
                    Assert.Equal("SA", sheet.GetRow(3).GetCell(3).StringCellValue);
                    Assert.Equal("", Convert.ToString(sheet.GetRow(4)?.GetCell(3)));
                    Assert.Equal(pictures, workbook.GetAllPictures().Count);
                }
            }
            finally
            {
                pue.TempDirectory = oldTemp;
                if (file != null)
                    File.Delete(file);
            }
        }

        [Fact]
        public void ExportingWithoutAnExcelChoiceOrWithAnEmptyGridIsTold()
        {
            var shown = TestSupport.Ui(() =>
            {
                FrmReport report = Open<FrmReport>("Usage report", ClientA, false);
                TestSupport.Click(report, "button1_Click");
                TestSupport.Call(report, "ExportToExcel", "title");
            });
            Assert.Equal(2, shown.Count);
            Assert.Contains("No other export possibilities than Excel", shown[0]);
            Assert.Contains("no datatable to export", shown[1]);
        }

        [Fact]
        public void DataCompletenessShowsEveryDayWithItsCountAndQualityMark()
        {
            string[] days = null;
            string menu = null;
            int connections = 0;
            var shown = TestSupport.Ui(() =>
            {
                FrmDataCompleteness screen = Open<FrmDataCompleteness>("Data completeness", ClientB, true);
                // Connections left open elsewhere are closed first, when they are collected.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                connections = Connections();
                for (int i = 0; i < 20; i++)
                    TestSupport.Click(screen, "btnReload_Click");
                connections = Connections() - connections;
                DataGridView grid = TestSupport.Field<DataGridView>(screen, "dataGridView");
                days = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value + " " + r.Cells[5].Value + " " + Mark((Bitmap)r.Cells[6].Value)).ToArray();
                Assert.Contains(ClientB, TestSupport.Field<Label>(screen, "labelContactInfo").Text);
                // The context menu on the day without data.
                grid.ClearSelection();
                grid.Rows[4].Selected = true;
                ContextMenuStrip strip = TestSupport.Field<ContextMenuStrip>(screen, "contextMenuStripdatagrid");
                TestSupport.Call(screen, "contextMenuStripdatagrid_Opening", strip, new System.ComponentModel.CancelEventArgs());
                menu = strip.Items[0].Text;
            });
            Assert.Empty(shown);
            Assert.Equal(new[] { "2030-03-01 1 error", "2030-03-02 100 warning", "2030-03-03 499 warning", "2030-03-04 500 ok", " 0 error" }, days);
            Assert.Equal("A selected day without data has no date to set the period to.", menu);
            // Each reload closes its connection (the count's own login connection may stay open: 1).
            Assert.True(connections < 2, connections + " more connections");
        }

        /// <summary>The open connections of the program's database user.</summary>
        private static int Connections()
        {
            return Convert.ToInt32(TestSupport.Sql("select count(*) from information_schema.processlist where user = substring_index(user(), '@', 1)"));
        }

        [Fact]
        public void DataCompletenessShowsTheDaysOfAPeriodAcrossAYearEnd()
        {
            string[] days = null;
            TestSupport.Ui(() =>
            {
                FrmDataCompleteness screen = Open<FrmDataCompleteness>("Data completeness", ClientB, true);
                screen.DateFrom = new DateTime(2030, 12, 30);
                screen.DateUntil = new DateTime(2031, 1, 2);
                TestSupport.Click(screen, "btnReload_Click");
                days = TestSupport.Field<DataGridView>(screen, "dataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value + " " + r.Cells[4].Value + " " + r.Cells[5].Value).ToArray();
            });
            Assert.Equal(new[] { " 364 0", "2030-12-31 365 1", " 1 0", " 2 0" }, days);
        }

        private static string Mark(Bitmap image)
        {
            string name = (string)image.Tag;
            return name == "Error16" ? "error" : name == "Warning16" ? "warning" : name == "Ok16" ? "ok" : "?";
        }
    }
}
