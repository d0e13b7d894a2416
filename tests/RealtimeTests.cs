using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using TestSelteTix;
using Xunit;

namespace Tests
{
    public class RealtimeTests
    {
        // Opens the screen as the menu does, runs the action on it and closes it.
        private static List<string> OnScreen(Action<FrmRealtime> action)
        {
            TestSupport.Login();
            return TestSupport.Ui(() =>
            {
                FrmRealtime form = new FrmRealtime();
                try
                {
                    form.Show();
                    action(form);
                }
                finally
                {
                    form.Dispose();
                }
            });
        }

        // The memory and kWh charts share the model fed by the ticks; the CPU chart gets one reading of the
        // CPU counter a tick.
        [Fact]
        public void EachTickAddsPointsToTheSharedModelAndWidensTheXRange()
        {
            int memory = 0, cpu = 0, kwh = 0;
            double max = 0, interval = 0, laterInterval = 0;
            OnScreen(form =>
            {
                TestSupport.Click(form, "timer2_Tick");
                TestSupport.Click(form, "timer2_Tick");
                memory = TestSupport.Field<ChartControl>(form, "chartControl1").Series[0].Points.Count;
                cpu = TestSupport.Field<ChartControl>(form, "chartControlCPU").Series[0].Points.Count;
                kwh = TestSupport.Field<ChartControl>(form, "chartControlKWH").Series[0].Points.Count;
                MinMaxInfo range = TestSupport.Field<ChartControl>(form, "chartControl1").PrimaryXAxis.Range;
                max = range.Max;
                interval = range.Interval;
                for (int i = 0; i < 9; i++)
                    TestSupport.Click(form, "timer2_Tick");
                laterInterval = range.Interval;
            });
            Assert.Equal(new[] { 20, 2, 20 }, new[] { memory, cpu, kwh });
            Assert.Equal(20, max);
            Assert.Equal(3, interval);
            Assert.Equal(5, laterInterval);
        }

        [Fact]
        public void TheCpuChartKeepsItsTitleAndThePieIsStyled()
        {
            string titles = null;
            OnScreen(form => titles = TestSupport.Field<ChartControl>(form, "chartControlCPU").PrimaryYAxis.Title + ", " + TestSupport.Field<ChartControl>(form, "chartControlPie").PrimaryYAxis.Title);
            Assert.Equal("CPU Usage (%), % power usage", titles);
        }

        [Fact]
        public void StartRunsTheTimerAndPauseStopsIt()
        {
            string states = null;
            OnScreen(form =>
            {
                Timer timer = TestSupport.Field<Timer>(form, "timer2");
                Button start = TestSupport.Field<Button>(form, "btnStart");
                TestSupport.Click(form, "btnStart_Click");
                states = timer.Enabled + " " + start.ImageIndex;
                TestSupport.Click(form, "btnStart_Click");
                states += ", " + timer.Enabled + " " + start.ImageIndex;
            });
            Assert.Equal("True 1, False 0", states);
        }

        [Fact]
        public void TheListsOfferTheDatacentersClientsAndServersAndLocalhost()
        {
            string dc = TestSupport.Unique("RtDc");
            string client = TestSupport.Unique("RtClient");
            string server = TestSupport.Unique("RtServer");
            TestSupport.Sql("insert into tbldatacenters(datacenter) values(@dc)", "@dc", dc);
            TestSupport.Sql("insert into tblclients(datacenterid, clientname) select id, @client from tbldatacenters where datacenter = @dc", "@client", client, "@dc", dc);
            TestSupport.Sql("insert into tblservers(datacenterid, clientid, machineid, servername, serverip) select datacenterid, id, 'M', @server, '127.0.0.3' from tblclients where clientname = @client", "@server", server, "@client", client);
            List<string> clients = null, servers = null;
            OnScreen(form =>
            {
                ComboBox datacenters = TestSupport.Field<ComboBox>(form, "cbxDataCenter");
                datacenters.SelectedItem = dc;
                clients = TestSupport.Field<ComboBox>(form, "cbxClient").Items.Cast<string>().ToList();
                servers = TestSupport.Field<ComboBox>(form, "cbxServer").Items.Cast<string>().ToList();
            });
            Assert.Equal(new[] { client }, clients);
            Assert.Contains("localhost", servers);
            Assert.Contains(servers, s => s.StartsWith(dc + ", " + client + ", Physical, ") && s.EndsWith(", " + server + ", 127.0.0.3"));
        }

        [Fact]
        public void ConnectToLocalhostPointsTheCpuCounterAtThisMachine()
        {
            string status = null, machine = null;
            OnScreen(form =>
            {
                TestSupport.Field<ComboBox>(form, "cbxServer").Text = "localhost";
                TestSupport.Click(form, "buttonConnect_Click");
                status = TestSupport.Field<ToolStripStatusLabel>(form, "tsslConnectedTo").Text;
                machine = TestSupport.Field<System.Diagnostics.PerformanceCounter>(form, "performanceCounter").MachineName;
            });
            Assert.Equal("Connected to: localhost ", status);
            Assert.Equal(".", machine);
        }

        [Fact]
        public void PrintWritesAPictureOfTheWindow()
        {
            string folder = Path.Combine(Path.GetTempPath(), TestSupport.Unique("rtprint"));
            Directory.CreateDirectory(folder);
            string before = Environment.CurrentDirectory;
            Color chartPixel = Color.Empty;
            List<string> shown;
            try
            {
                Environment.CurrentDirectory = folder;
                shown = OnScreen(form =>
                {
                    TestSupport.Click(form, "btnPrint_Click");
                    Control chart = TestSupport.Field<ChartControl>(form, "chartControl1");
                    Point at = SystemInformation.WorkingArea.Location;
                    for (Control c = chart; c != form; c = c.Parent)
                        at.Offset(c.Left, c.Top);
                    using (Bitmap picture = new Bitmap(Path.Combine(folder, DateTime.Now.ToString("Mdyyyy") + ".bmp")))
                        chartPixel = picture.GetPixel(at.X + 5, at.Y + 5);
                });
            }
            finally
            {
                Environment.CurrentDirectory = before;
                Directory.Delete(folder, true);
            }
            Assert.Empty(shown);
            // The memory chart is drawn on black: the picture holds the controls, not only the window's background.
            Assert.Equal(Color.Black.ToArgb(), chartPixel.ToArgb());
        }
    }
}
