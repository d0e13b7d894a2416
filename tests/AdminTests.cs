using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TestSelteTix;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    public class AdminTests
    {
        private static T Open<T>(T form) where T : Form
        {
            form.Show();
            return form;
        }

        // Clicks the grid row whose column holds value.
        private static void Pick(Form form, string column, string value)
        {
            // The row's place in the grid, which shows the table's default view (sorted as the user chose).
            DataView view = Field<DataTable>(form, "dataTable").DefaultView;
            int row = Enumerable.Range(0, view.Count).First(i => view[i][column].ToString() == value);
            object grid = Field<object>(form, "dataGrid");
            if (grid is DataGridView)
                ((DataGridView)grid).CurrentCell = ((DataGridView)grid).Rows[row].Cells[0];
            else
                ((DataGrid)grid).CurrentCell = new DataGridCell(row, 1);
        }

        private static string ImageFile(int width = 40)
        {
            string file = Path.Combine(Path.GetTempPath(), Unique("img") + ".jpg");
            using (Bitmap bitmap = new Bitmap(width, 20))
                bitmap.Save(file, ImageFormat.Jpeg);
            return file;
        }

        // The width of a shown or stored image (its bytes), 0 for none.
        private static int Width(object image)
        {
            return image is byte[] ? Image.FromStream(new MemoryStream((byte[])image)).Width : image is Image ? ((Image)image).Width : 0;
        }

        private static object NewDatacenter(string name)
        {
            return Sql("insert into tbldatacenters (datacenter) values (@n); select last_insert_id()", "@n", name);
        }

        private static object NewClient(object dc, string name)
        {
            return Sql("insert into tblclients (datacenterid, clientname) values (@dc, @n); select last_insert_id()", "@dc", dc, "@n", name);
        }

        private static void Choose(ComboBox box, string item)
        {
            box.SelectedIndex = box.Items.IndexOf(item);
        }

        [Fact]
        public void ADatacenterSavedWithALogoFileShowsAgainWithItsLogo()
        {
            string name = Unique("Dc"), kept = Unique("DcKept");
            string logo = ImageFile();
            Sql("insert into tbldatacenters (datacenter, companylogo) values (@n, @l)", "@n", kept, "@l", File.ReadAllBytes(ImageFile(30)));
            int[] logosShown = null;
            Login();
            var shown = Ui(() =>
            {
                FrmDataCenters form = Open(new FrmDataCenters());
                Pick(form, "Datacenter", kept);
                Click(form, "btnInsert_Click");
                // Leaving the edited field hands its text to the bindings.
                Field<TextBox>(form, "txtDatacenter").Text = name;
                form.ValidateChildren();
                Assert.Contains(kept, Field<DataTable>(form, "dataTable").DefaultView.Cast<DataRowView>().Select(r => r["Datacenter"]));
                // What picking the file in the open dialog does.
                Field<OpenFileDialog>(form, "ofd").FileName = logo;
                Field<PictureBox>(form, "pictureBoxDatacenter").Load(logo);
                Click(form, "buttonSave_Click");
                // With the picked file moved away, another datacenter is saved again with the logo it shows.
                File.Delete(logo);
                Pick(form, "Datacenter", kept);
                Click(form, "buttonSave_Click");
                form.Close();
                // In a grid sorted by the user, each row shows its own logo.
                form = Open(new FrmDataCenters());
                Field<DataTable>(form, "dataTable").DefaultView.Sort = "Datacenter desc";
                logosShown = new[] { name, kept }.Select(n => { Pick(form, "Datacenter", n); return Width(Field<PictureBox>(form, "pictureBoxDatacenter").Image); }).ToArray();
                form.Close();
            });
            Assert.Empty(shown);
            Assert.Equal(new[] { 40, 30 }, logosShown);
            Assert.Equal(new[] { 40, 30 }, new[] { name, kept }.Select(n => Width(Sql("select companylogo from tbldatacenters where datacenter = @n", "@n", n))));
        }

        [Fact]
        public void TheNavigationButtonsBrowseTheDatacenters()
        {
            NewDatacenter(Unique("DcNav"));
            NewDatacenter(Unique("DcNav"));
            string[] seen = null, expected = null;
            Ui(() =>
            {
                FrmDataCenters form = Open(new FrmDataCenters());
                TextBox name = Field<TextBox>(form, "txtDatacenter");
                Click(form, "buttonLast_Click");
                string last = name.Text;
                Click(form, "buttonPrevious_Click");
                string previous = name.Text;
                Click(form, "buttonFirst_Click");
                string first = name.Text;
                Click(form, "buttonNext_Click");
                seen = new[] { last, previous, first, name.Text };
                var rows = Field<DataTable>(form, "dataTable").Rows.Cast<DataRow>().Select(r => (string)r["Datacenter"]).ToList();
                expected = new[] { rows[rows.Count - 1], rows[rows.Count - 2], rows[0], rows[1] };
                form.Close();
            });
            Assert.Equal(expected, seen);
        }

        [Fact]
        public void DeletingTheChosenDatacenterRemovesOnlyThatOne()
        {
            string keep = Unique("DcKeep"), gone = Unique("DcGone");
            NewDatacenter(keep);
            NewDatacenter(gone);
            var shown = Ui(() =>
            {
                FrmDataCenters form = Open(new FrmDataCenters());
                Pick(form, "Datacenter", gone);
                Click(form, "buttonDelete_Click");
                form.Close();
            }, DialogResult.Yes);
            Assert.Contains(shown, s => s.Contains("Are you sure you want to delete this record?"));
            Assert.Equal(keep, Sql("select group_concat(datacenter) from tbldatacenters where datacenter in (@a, @b)", "@a", keep, "@b", gone));
        }

        [Fact]
        public void ADatacenterWithoutALogoIsNotSaved()
        {
            string name = Unique("DcNoLogo");
            Login();
            var shown = Ui(() =>
            {
                FrmDataCenters form = Open(new FrmDataCenters());
                Click(form, "btnInsert_Click");
                Field<TextBox>(form, "txtDatacenter").Text = name;
                Click(form, "buttonSave_Click");
                form.Close();
            });
            Assert.Contains(shown, s => s.Contains("Please provide an image for the datacenter first"));
            Assert.Equal(0L, Sql("select count(*) from tbldatacenters where datacenter = @n", "@n", name));
        }

        [Fact]
        public void TheClientsButtonListsTheDatacentersClientsToAddChangeAndDelete()
        {
            string dc = Unique("DcCl"), a = Unique("ClA"), b = Unique("ClB");
            NewDatacenter(dc);
            string[] listed = null;
            Ui(() =>
            {
                FrmDataCenters centers = Open(new FrmDataCenters());
                Pick(centers, "Datacenter", dc);
                Click(centers, "buttonClients_Click");
                FrmClients form = Application.OpenForms.OfType<FrmClients>().Last();
                foreach (string client in new[] { a, b })
                {
                    Click(form, "btnInsert_Click");
                    Field<TextBox>(form, "txtClientname").Text = client;
                    Field<TextBox>(form, "txtEmail").Text = client + "@example.org";
                    Click(form, "buttonSave_Click");
                }
                Pick(form, "Clientname", b);
                Field<TextBox>(form, "txtLastname").Text = "Changed";
                Click(form, "buttonSave_Click");
                Pick(form, "Clientname", a);
                Click(form, "buttonDelete_Click");
                form.Close();
                form = Open(new FrmClients());
                form.SetDatacenter(dc);
                listed = Field<DataTable>(form, "dataTable").Rows.Cast<DataRow>().Select(r => r["Clientname"] + " " + r["Lastname"] + " " + r["Email"]).ToArray();
                form.Close();
                centers.Close();
            }, DialogResult.Yes);
            Assert.Equal(new[] { b + " Changed " + b + "@example.org" }, listed);
        }

        [Fact]
        public void AClientNeedsANameAndASavedDatacenter()
        {
            string dc = Unique("DcCl");
            NewDatacenter(dc);
            string unsaved = Unique("DcNew"), client = Unique("Cl");
            var shown = Ui(() =>
            {
                foreach (string[] entry in new[] { new[] { dc, " " }, new[] { unsaved, client } })
                {
                    FrmClients form = Open(new FrmClients());
                    form.SetDatacenter(entry[0]);
                    Click(form, "btnInsert_Click");
                    Field<TextBox>(form, "txtClientname").Text = entry[1];
                    Click(form, "buttonSave_Click");
                    form.Close();
                }
            });
            Assert.Equal(2, shown.Count);
            Assert.Contains("Please provide a client name first", shown[0]);
            Assert.Contains("Please save datacenter " + unsaved + " first", shown[1]);
            Assert.Equal(0L, Sql("select count(*) from tblclients where clientname = @n", "@n", client));
        }

        [Fact]
        public void AServerTypeIsSavedWithItsFiguresAndPictureAndDeleted()
        {
            string maker = Unique("Maker"), other = maker + "b";
            string picture = ImageFile();
            Sql("insert into tblservertypes (manufacturer, serverpicture) values (@n, @p)", "@n", other, "@p", File.ReadAllBytes(ImageFile(30)));
            int[] picturesShown = null;
            string figures = null;
            Ui(() =>
            {
                FrmServerTypes form = Open(new FrmServerTypes());
                Click(form, "btnInsert_Click");
                Field<TextBox>(form, "textBoxManufacturer").Text = maker;
                Field<TextBox>(form, "textBoxModel").Text = "M1";
                Field<NumericUpDown>(form, "nudCPUCount").Value = 4;
                Field<NumericUpDown>(form, "nudNICCount").Value = 2;
                Field<OpenFileDialog>(form, "ofd").FileName = picture;
                Field<PictureBox>(form, "pictureBoxServer").Load(picture);
                Click(form, "buttonSave_Click");
                // Another type saved after a file was picked, or with no file picked, keeps the picture it shows,
                // also in a grid sorted by the user.
                Pick(form, "Manufacturer", other);
                Click(form, "buttonSave_Click");
                form.Close();
                form = Open(new FrmServerTypes());
                Field<DataTable>(form, "dataTable").DefaultView.Sort = "Manufacturer desc";
                Pick(form, "Manufacturer", other);
                Click(form, "buttonSave_Click");
                picturesShown = new[] { other, maker }.Select(n => { Pick(form, "Manufacturer", n); return Width(Field<PictureBox>(form, "pictureBoxServer").Image); }).ToArray();
                figures = string.Join(" ", new[] { "nudIdleWatt", "nudCPUCount", "nudNICCount" }.Select(n => Field<NumericUpDown>(form, n).Value));
                Click(form, "buttonDelete_Click");
                form.Close();
            }, DialogResult.Yes);
            Assert.Equal(new[] { 30, 40 }, picturesShown);
            Assert.Equal("200 4 2", figures);
            Assert.Equal(0L, Sql("select count(*) from tblservertypes where manufacturer = @n", "@n", maker));
        }

        [Fact]
        public void ServersAreKeptPerClientWithTheirTypeAndVirtualHost()
        {
            string dc = Unique("DcSv"), client = Unique("ClSv"), maker = Unique("Maker"), host = Unique("host"), vm = Unique("vm");
            object clientId = NewClient(NewDatacenter(dc), client);
            object typeId = Sql("insert into tblservertypes (manufacturer, make, model, cpu, cpucount, fan, fancount, nic, niccount) values (@m, 'mk', 'md', 'Xeon', 8, 'fan', 3, '10GbE', 2); select last_insert_id()", "@m", maker);
            string cpu = null, listed = null, typeScreen = null;
            bool memoryTypeFree = false, allListed = false;
            object saved = null;
            var shown = Ui(() =>
            {
                FrmServers form = Open(new FrmServers());
                Choose(Field<ComboBox>(form, "cbxDatacenter"), dc);
                Choose(Field<ComboBox>(form, "cbxClient"), client);
                foreach (string server in new[] { host, vm })
                {
                    Click(form, "btnInsert_Click");
                    Field<TextBox>(form, "textBoxServerName").Text = server;
                    if (server == vm)
                        Field<ComboBox>(form, "cbxVirtualHost").SelectedIndex = 1;
                    ComboBox types = Field<ComboBox>(form, "cbxServerType");
                    types.SelectedIndex = -1;
                    types.SelectedValue = typeId.ToString();
                    cpu = Field<TextBox>(form, "textBoxCPUType").Text + " " + Field<NumericUpDown>(form, "nudCPUCount").Value;
                    Field<TextBox>(form, "textBoxMemoryType").Text = "DDR4";
                    Click(form, "buttonSave_Click");
                }
                listed = string.Join(", ", Field<DataTable>(form, "dataTable").Rows.Cast<DataRow>().Select(r => r["ServerName"] + "/" + r["VirtualHost"]));
                Click(form, "buttonServerType_Click");
                FrmServerTypes types2 = Application.OpenForms.OfType<FrmServerTypes>().Last();
                typeScreen = string.Join(", ", Field<DataTable>(types2, "dataTable").Rows.Cast<DataRow>().Select(r => r["Manufacturer"]));
                types2.Close();
                Pick(form, "ServerName", vm);
                Click(form, "buttonDelete_Click");
                form.Close();
                saved = Sql("select concat(servername, ' ', servertypeid) from tblservers where clientid = @c", "@c", clientId);
                // Saved unchanged in a new screen, the server keeps the CPU count and memory type shown.
                form = Open(new FrmServers());
                // At first every datacenter and client is chosen: all servers are listed.
                allListed = Field<DataTable>(form, "dataTable").Select("ServerName = '" + host + "'").Length == 1;
                Choose(Field<ComboBox>(form, "cbxDatacenter"), dc);
                Choose(Field<ComboBox>(form, "cbxClient"), client);
                Pick(form, "ServerName", host);
                Click(form, "buttonSave_Click");
                memoryTypeFree = !Field<TextBox>(form, "textBoxMemoryType").Bounds.IntersectsWith(Field<TextBox>(form, "textBoxFan").Bounds);
                form.Close();
            }, DialogResult.Yes);
            Assert.Contains(shown, s => s.Contains("Change server characteristics to the selected server?"));
            Assert.Equal("Xeon 8", cpu);
            Assert.Equal(host + "/, " + vm + "/" + host + ",,", listed);
            Assert.Equal(maker, typeScreen);
            Assert.Equal(host + " " + typeId, saved);
            Assert.True(allListed);
            Assert.Equal("8 DDR4 2", Sql("select concat(cpucount, ' ', memorytype, ' ', niccount) from tblservers where clientid = @c", "@c", clientId));
            Assert.True(memoryTypeFree);
        }

        // Opens a screen from the main window's Management menu and, once it is shown, runs work on it; returns the screen.
        private static T FromMenu<T>(string caption, Action<T> work) where T : Form
        {
            FrmMain main = new FrmMain();
            main.Show();
            T screen = null;
            Exception error = null;
            main.BeginInvoke(new MethodInvoker(() =>
            {
                try { work(screen = Application.OpenForms.OfType<T>().Last()); }
                // A failing step closes the screen, so that the test fails instead of waiting on a dialog.
                catch (Exception ex) { error = ex; Application.OpenForms.OfType<T>().LastOrDefault()?.Close(); }
            }));
            Field<ToolStripMenuItem>(main, "managementMenu").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            main.Close();
            if (error != null)
                throw new Exception("The work on the screen failed", error);
            return screen;
        }

        [Fact]
        public void RunningProcessesAreMadeAvailableMonitoredForAClientAndDeleted()
        {
            string dc = Unique("DcPr"), client = Unique("ClPr");
            NewClient(NewDatacenter(dc), client);
            string[] picks = null, monitored = null;
            bool[] open = new bool[3];
            long afterCancel = -1;
            Login();
            var shown = Ui(() =>
            {
                for (int session = 0; session < 2; session++)
                {
                    open[session] = FromMenu<FrmMonitorProcess>("Monitored processes", form =>
                    {
                        ComboBox running = Field<ComboBox>(form, "cbxNewProcess");
                        ListBox available = Field<ListBox>(form, "listBoxAvailabeProcesses");
                        if (picks == null)
                        {
                            picks = running.Items.Cast<object>().Select(o => o.ToString()).Where(p => available.Items.IndexOf(p) == -1).Distinct().Take(2).ToArray();
                            foreach (string pick in picks)
                            {
                                Choose(running, pick);
                                Click(form, "btnAddProcess_Click");
                            }
                        }
                        Choose(Field<ComboBox>(form, "cbxDataCenter"), dc);
                        Choose(Field<ComboBox>(form, "cbxClient"), client);
                        foreach (string pick in picks)
                        {
                            available.SelectedItem = pick;
                            Click(form, "button1_Click");
                        }
                        // Cancel first: nothing is saved. Then save and close; saving a process already monitored adds no second row.
                        if (session == 1)
                            Call(form, "SaveChanges");
                        Field<Button>(form, session == 0 ? "btnCancel" : "btnSave").PerformClick();
                    }).Visible;
                    if (session == 0)
                        afterCancel = (long)Sql("select count(*) from tblprocessesmonitored where datacenter = @d", "@d", dc);
                }
                open[2] = FromMenu<FrmMonitorProcess>("Monitored processes", form =>
                {
                    Choose(Field<ComboBox>(form, "cbxDataCenter"), dc);
                    Choose(Field<ComboBox>(form, "cbxClient"), client);
                    monitored = Field<ListBox>(form, "listBoxProcessesMonitored").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    foreach (string pick in picks)
                    {
                        Field<ListBox>(form, "listBoxAvailabeProcesses").SelectedItem = pick;
                        Click(form, "toolStripMenuItemDeleteProcess_Click");
                    }
                    Field<Button>(form, "btnCancel").PerformClick();
                }).Visible;
            }, DialogResult.Yes);
            Assert.Equal(new[] { false, false, false }, open);
            Assert.Equal(0L, afterCancel);
            Assert.Single(shown, s => s.Contains("Do you really want to save the changes you made?"));
            Assert.Equal(picks.OrderBy(p => p, StringComparer.Ordinal), monitored.OrderBy(p => p, StringComparer.Ordinal));
            Assert.Equal(0L, Sql("select count(*) from tblavailableprocesses where processname in (@a, @b)", "@a", picks[0], "@b", picks[1]));
            Assert.Equal(2L, Sql("select count(*) from tblprocessesmonitored where datacenter = @d and client = @c and server = ''", "@d", dc, "@c", client));
        }

        // Opens the monitored processes screen from the menu, chooses the datacenter, client and server given, runs work and saves.
        private static void Monitor(string[] choice, Action<FrmMonitorProcess> work)
        {
            string[] boxes = { "cbxDataCenter", "cbxClient", "cbxServer" };
            FromMenu<FrmMonitorProcess>("Monitored processes", form =>
            {
                for (int i = 0; i < choice.Length; i++)
                    Choose(Field<ComboBox>(form, boxes[i]), choice[i]);
                work(form);
                Field<Button>(form, "btnSave").PerformClick();
            });
        }

        private static void Move(FrmMonitorProcess form, string process, bool toMonitored)
        {
            Field<ListBox>(form, toMonitored ? "listBoxAvailabeProcesses" : "listBoxProcessesMonitored").SelectedItem = process;
            Click(form, toMonitored ? "button1_Click" : "button2_Click");
        }

        private static long MonitoredRows(string process, params string[] level)
        {
            return (long)Sql("select count(*) from tblprocessesmonitored where processname = @p and datacenter = @d and client = @c and server = @s",
                "@p", process, "@d", level[0], "@c", level[1], "@s", level[2]);
        }

        [Fact]
        public void AMonitoredProcessIsSavedAndRemovedAtTheNarrowestChosenLevel()
        {
            string dc = Unique("DcLv"), other = Unique("DcLv"), client = Unique("ClLv"), server = Unique("SvLv"), process = Unique("pr") + ".exe";
            object dcId = NewDatacenter(dc);
            NewDatacenter(other);
            Sql("insert into tblservers (datacenterid, clientid, servername, machineid, serverip) values (@dc, @cl, @n, @n, '127.0.0.2')",
                "@dc", dcId, "@cl", NewClient(dcId, client), "@n", server);
            Sql("insert into tblavailableprocesses (processname) values (@p)", "@p", process);
            // Monitored for the client already: the datacenter and the server still get rows of their own.
            Sql("insert into tblprocessesmonitored (processname, datacenter, client) values (@p, @d, @c)", "@p", process, "@d", dc, "@c", client);
            string[] chosen = { dc, client, server };
            long atServer = -1;
            Login();
            Ui(() =>
            {
                // The datacenter alone (chosen again after a server, which that clears), then the server twice: the second
                // save adds no second row.
                Monitor(chosen, form =>
                {
                    Choose(Field<ComboBox>(form, "cbxDataCenter"), other);
                    Choose(Field<ComboBox>(form, "cbxDataCenter"), dc);
                    Move(form, process, true);
                });
                for (int i = 0; i < 2; i++)
                    Monitor(chosen, form => Move(form, process, true));
                atServer = MonitoredRows(process, chosen);
                Monitor(chosen, form => Move(form, process, false));
            }, DialogResult.Yes);
            Assert.Equal(1L, atServer);
            Assert.Equal(0L, MonitoredRows(process, chosen));
            Assert.Equal(1L, MonitoredRows(process, dc, client, ""));
            Assert.Equal(1L, MonitoredRows(process, dc, "", ""));
        }

        [Fact]
        public void MonitoredProcessesAreWrittenOnlyAfterYesAndAFailedWriteIsNotReportedAsSaved()
        {
            string dc = Unique("DcNo"), process = Unique("pr") + ".exe";
            NewDatacenter(dc);
            Sql("insert into tblavailableprocesses (processname) values (@p)", "@p", process);
            Login();
            string reachable = DataReader_SQL.Instance.ConnectionString;
            Ui(() => Monitor(new[] { dc }, form => Move(form, process, true)), DialogResult.No);
            long afterNo = MonitoredRows(process, dc, "", "");
            var shown = Ui(() => Monitor(new[] { dc }, form =>
            {
                Move(form, process, true);
                DataReader_SQL.Instance.ConnectionString = reachable.Replace("Port=" + Port, "Port=1");
            }), DialogResult.Yes);
            Login();
            Assert.Equal(0L, afterNo);
            Assert.Equal(0L, MonitoredRows(process, dc, "", ""));
            Assert.Contains(shown, s => s.Contains("Unable to connect"));
            Assert.DoesNotContain(shown, s => s.Contains("Changes have been saved"));
        }
    }
}
