using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TestSelteTix;
using TestSelteTix.Worker;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        private static FrmLogin Fill(string password)
        {
            FrmLogin login = new FrmLogin();
            TestSupport.Field<ComboBox>(login, "cbxServerName").Text = "127.0.0.1";
            TestSupport.Field<TextBox>(login, "txtPort").Text = TestSupport.Port;
            TestSupport.Field<TextBox>(login, "txtUserName").Text = "admin";
            TestSupport.Field<TextBox>(login, "txtPassword").Text = password;
            return login;
        }

        [Fact]
        public void SeededUserGetsInAndTheConnectionIsStored()
        {
            DialogResult result = DialogResult.None;
            var shown = TestSupport.Ui(() =>
            {
                FrmLogin login = Fill("admin");
                login.Show();
                TestSupport.Click(login, "btnLogin_Click");
                result = login.DialogResult;
            });
            Assert.Empty(shown);
            Assert.Equal(DialogResult.OK, result);
            Assert.Contains("127.0.0.1", RegistryAccess.GetStringRegistryValue("Connection", "StoredConnections", ""));
        }

        [Fact]
        public void WrongPasswordIsRefusedAndTheLoginStaysOpen()
        {
            bool open = false;
            var shown = TestSupport.Ui(() =>
            {
                FrmLogin login = Fill("wrong");
                login.Show();
                TestSupport.Click(login, "btnLogin_Click");
                open = login.Visible && login.DialogResult == DialogResult.None;
                login.Close();
            });
            Assert.True(open);
            Assert.Contains(shown, s => s.Contains("Login failed"));
        }

        [Fact]
        public void EveryMenuEntryOpensItsScreen()
        {
            List<string> opened = new List<string>();
            TestSupport.Login();
            var shown = TestSupport.Ui(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                foreach (ToolStripMenuItem menu in TestSupport.Field<MenuStrip>(main, "menuStrip").Items.Cast<ToolStripMenuItem>().ToList())
                {
                    foreach (ToolStripItem entry in menu.DropDownItems.Cast<ToolStripItem>().ToList())
                    {
                        // Runs once the screen is shown, also inside a modal dialog's loop.
                        main.BeginInvoke(new MethodInvoker(() =>
                        {
                            Form screen = Application.OpenForms.Cast<Form>().Last();
                            opened.Add(screen.GetType().Name);
                            screen.Close();
                        }));
                        entry.PerformClick();
                        Application.DoEvents();
                    }
                }
                main.Close();
            });
            Assert.Empty(shown);
            Assert.Equal(new[] { "FrmDataCompleteness", "FrmConsolidation", "FrmReport", "FrmRealtime", "FrmDataCenters", "FrmServers",
                "FrmServerTypes", "FrmMonitorProcess", "FrmLicense", "FrmImportData", "FrmConfiguration" }, opened);
        }

        [Fact]
        public void SettingThePeriodFillsTheSharedPeriodFields()
        {
            PUESingleton pue = PUESingleton.Instance;
            TestSupport.Ui(() => new FrmMain().SetReportPeriod(new DateTime(2024, 2, 1), new DateTime(2024, 3, 10), ReportPeriodKind.Month));
            Assert.Equal(ReportPeriodKind.Month, pue.SelectedLevel);
            Assert.Equal(new DateTime(2024, 2, 1), pue.SelectedBeginDate);
            Assert.Equal(32, pue.BeginDayNumber);
            Assert.Equal(70, pue.EndDayNumber);
            Assert.Equal(5, pue.BeginWeek);
            Assert.Equal(10, pue.EndWeek);
            Assert.Equal(2024, pue.EndYear);
        }
    }
}
