using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TestSelteTix;
using TestSelteTix.Worker;
using Xunit;

namespace Tests
{
    public class ConfigurationTests
    {
        private static FrmConfiguration Open()
        {
            FrmConfiguration form = new FrmConfiguration();
            form.Show();
            return form;
        }

        [Fact]
        public void SavedSettingsAreThereAfterARestart()
        {
            PUESingleton pue = PUESingleton.Instance;
            string[] before = { pue.TempDirectory, pue.WordTemplateFile, pue.DefaultDataCenter, pue.DefaultClient };
            string name = TestSupport.Unique("cfg");
            object dc = TestSupport.Sql("insert into tbldatacenters (datacenter) values (@n); select last_insert_id()", "@n", name);
            TestSupport.Sql("insert into tblclients (datacenterid, clientname) values (@dc, @n)", "@dc", dc, "@n", name);
            try
            {
                var shown = TestSupport.Ui(() =>
                {
                    FrmConfiguration form = Open();
                    TestSupport.Field<TextBox>(form, "textBoxTempDirectory").Text = "/tmp/" + name;
                    TestSupport.Field<TextBox>(form, "textBoxSelectTemplate").Text = " /tmp/" + name + ".doc ";
                    TestSupport.Field<ComboBox>(form, "cbxDataCenter").SelectedItem = name;
                    TestSupport.Field<ComboBox>(form, "cbxClient").SelectedItem = name;
                    TestSupport.Click(form, "btnSave_Click");
                });
                Assert.Contains(shown, s => s.Contains("Changes have been saved"));
                pue.TempDirectory = pue.WordTemplateFile = pue.DefaultDataCenter = pue.DefaultClient = "";
                // What the program reads at its start.
                pue.ReloadIniValues();
                Assert.Equal(new[] { "/tmp/" + name, "/tmp/" + name + ".doc", name, name }, new[] { pue.TempDirectory, pue.WordTemplateFile, pue.DefaultDataCenter, pue.DefaultClient });
            }
            finally
            {
                pue.TempDirectory = before[0];
                pue.WordTemplateFile = before[1];
                pue.DefaultDataCenter = before[2];
                pue.DefaultClient = before[3];
                pue.SetIniValues();
            }
        }

        [Fact]
        public void ClearedStoredConnectionsAreGoneFromTheLoginScreen()
        {
            PUESingleton pue = PUESingleton.Instance;
            List<SavedConnections> before = new List<SavedConnections>(pue.StoredConnections);
            pue.StoredConnections.Add(new SavedConnections("MySQL", "cfg-host", "3306", "", "admin", "x", false));
            try
            {
                TestSupport.Ui(() =>
                {
                    FrmConfiguration form = Open();
                    TestSupport.Click(form, "buttonClearStored_Click");
                    TestSupport.Click(form, "btnSave_Click");
                }, DialogResult.Yes);
                Assert.Empty(pue.StoredConnections);
                Assert.Equal("", RegistryAccess.GetStringRegistryValue("Connection", "StoredConnections", "unset"));
            }
            finally
            {
                pue.StoredConnections.Clear();
                pue.StoredConnections.AddRange(before);
                pue.SetIniValues();
            }
        }

        [Fact]
        public void DataInsertOpensTheImportScreen()
        {
            bool opened = false;
            TestSupport.Ui(() =>
            {
                FrmConfiguration form = Open();
                Timer closer = new Timer();
                closer.Interval = 100;
                closer.Tick += (s, e) => { foreach (FrmImportData f in Application.OpenForms.OfType<FrmImportData>().ToList()) { opened = true; f.Close(); } };
                closer.Start();
                TestSupport.Click(form, "btnLaunchDataInsert_Click");
                closer.Dispose();
                form.Close();
            });
            Assert.True(opened);
        }

        [Fact]
        public void RecalculateUsesTheIntervalGiven()
        {
            int server = ImportTests.NewServer(TestSupport.Unique("cfg"));
            TestSupport.Sql("insert into tblprocessusagespue (serverid, processname, datum, daynumber, cpuwatt) values (@s, 'x', '2024-02-09 10:00', 40, 10)", "@s", server);
            var shown = TestSupport.Ui(() =>
            {
                FrmConfiguration form = Open();
                ComboBox servers = TestSupport.Field<ComboBox>(form, "cbxServer");
                servers.SelectedItem = servers.Items.Cast<object>().First(i => i.ToString().Split(',')[3].Trim() == server.ToString());
                TestSupport.Field<NumericUpDown>(form, "nudInterval").Value = 30;
                TestSupport.Click(form, "buttonReCalculate_Click");
                form.Close();
            }, DialogResult.Yes);
            Assert.Contains(shown, s => s.Contains("re calculate successfull"));
            // In millionths of kWh: 10 W for 30 s; the day adds the 150 W of idle and chassis for those 30 s.
            Assert.Equal("30000 83 1333", TestSupport.Sql("select concat(monitortime, ' ', round(kwhcurrent * 1000000), ' ', (select round(computertotal * 1000000) from tblserverusagespue where serverid = @s)) from tblprocessusagespue where serverid = @s", "@s", server));
        }
    }
}
