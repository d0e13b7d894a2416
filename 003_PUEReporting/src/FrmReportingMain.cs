using System;
using System.Linq;
using System.Windows.Forms;

namespace PUEReporting
{
    public partial class FrmReportingMain : Form
    {
        public FrmReportingMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form is shown, because Load queries the database with it straight
        /// away. It is also handed to the report window.
        /// </summary>
        public string ConnectionString;
        
        /// <summary>
        /// Only the datacenter list is filled at start. The client and server lists wait for a
        /// choice in the box above them.
        /// </summary>
        private void FrmReportingMain_Load(object sender, EventArgs e)
        {
            LoadDatacenters();
        }
        private void LoadDatacenters()
        {
            LoadList(cbxDataCenter, "Datacenter", "SELECT Datacenter From tblDatacenters order by Datacenter");
        }
        private void LoadClients(string dataCenter)
        {
            // Clients are matched by datacenter name, not by id, so the text shown in the
            // datacenter box is the lookup key.
            LoadList(cbxClient, "clientname", "SELECT cl.clientname, cl.firstname, cl.middlename, cl.lastname, cl.phonenumber " +
                                             "from tblclients cl, tbldatacenters dc " +
                                             "where cl.datacenterid = dc.id " +
                                             "and dc.datacenter = @dataCenter order by cl.clientname",
                     "@dataCenter", dataCenter);
        }
        private void LoadServers(string dataCenter, string client)
        {
            // Filtering on both the datacenter name and the client name keeps apart clients
            // that share a name in different datacenters.
            LoadList(cbxServer, "servername", "SELECT svr.servername " +
                                             "from tblservers svr, tblclients cl, tbldatacenters dc " +
                                             "where cl.datacenterid = dc.id and cl.id = svr.clientid " +
                                             "and datacenter = @dataCenter and cl.clientname = @client " +
                                             "order by svr.servername",
                     "@dataCenter", dataCenter, "@client", client);
        }
        /// <summary>
        /// Fills the list with the column of every row of the query (@-named parameters given as name, value).
        /// The list is emptied first, so a failing query leaves it empty rather than stale, and the
        /// database error is shown.
        /// </summary>
        private void LoadList(ComboBox list, string column, string commandText, params string[] nameValuePairs)
        {
            list.Items.Clear();
            try
            {
                using (MySql.Data.MySqlClient.MySqlConnection sqlconInitData = new MySql.Data.MySqlClient.MySqlConnection(ConnectionString))
                {
                    sqlconInitData.Open();
                    MySql.Data.MySqlClient.MySqlCommand sqlcmdInitData = sqlconInitData.CreateCommand();
                    sqlcmdInitData.CommandText = commandText;
                    for (int i = 0; i < nameValuePairs.Length; i += 2)
                        sqlcmdInitData.Parameters.AddWithValue(nameValuePairs[i], nameValuePairs[i + 1]);
                    using (MySql.Data.MySqlClient.MySqlDataReader sqlReaderInitData = sqlcmdInitData.ExecuteReader())
                    {
                        while (sqlReaderInitData.Read())
                        {
                            list.Items.Add(sqlReaderInitData[column].ToString());
                        }
                    }
                }
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
                MessageBox.Show(ex.Message, "PUE reporting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void cbxClient_SelectedValueChanged(object sender, EventArgs e)
        {
            // Text holds the chosen datacenter and client names, which are exactly what
            // LoadServers filters on.
            LoadServers(cbxDataCenter.Text, cbxClient.Text);
        }

        private void cbxDataCenter_SelectedValueChanged(object sender, EventArgs e)
        {
            LoadClients(cbxDataCenter.Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnShowReport_Click(object sender, EventArgs e)
        {
            // Each box only needs non-empty text, so a value typed in rather than picked from the
            // list also passes.
            if (cbxDataCenter.Text.Length > 0 & cbxClient.Text.Length > 0 & cbxServer.Text.Length > 0)
            {
                FrmCrystalReport frmReport = new FrmCrystalReport();
                
                frmReport.DatabaseConnectionString = ConnectionString;
                frmReport.DataCenter = cbxDataCenter.Text;
                frmReport.Client = cbxClient.Text;
                frmReport.Server = cbxServer.Text;
                frmReport.Show();
            }
            else
            {
                MessageBox.Show("Select datacenters / clients / servers first", "Not enough data", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }
    }
}
