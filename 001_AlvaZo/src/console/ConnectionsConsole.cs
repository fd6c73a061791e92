using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo.console
{
    /// <summary>
    /// Connections Console of a Manager: the Agents connected to it (TCPServer.tcpConnectionList), refreshed every second.
    /// </summary>
    internal class ConnectionsConsole : Form
    {
        private IContainer components = null;
        private Label titleLabel;
        private ListView connectionsListView;
        private Label totalLabel;
        private Button refreshButton;
        private Button exitButton;
        private Timer refreshTimer;

        internal ConnectionsConsole()
        {
            InitializeComponent();
            UpdateConnections();
        }

        private void UpdateConnections()
        {
            connectionsListView.BeginUpdate();
            connectionsListView.Items.Clear();
            lock (TCPServer.INSTANCE.tcpConnectionListLock)
            {
                foreach (TCPServerConnection connection in TCPServer.INSTANCE.tcpConnectionList)
                {
                    TCPServerOrganization.Organization organization = connection.organizationId == null ? null :
                        TCPServerOrganization.INSTANCE.GetOrganizations().Find(o => o.id == connection.organizationId);

                    connectionsListView.Items.Add(new ListViewItem(new string[] {
                        connection.connectionID.ToString(),
                        connection.clientIpAddress,
                        connection.isAuthenticated ? "Yes" : "No",
                        organization == null ? "" : organization.name,
                        connection.isAuthenticated ? connection.role.ToString() : "",
                        connection.wantsBroadcasts ? "Yes" : "No",
                        connection.errorsOnConnection.ToString(),
                        connection.shouldClose ? "Closing" : "Open" }));
                }
                totalLabel.Text = "Total Connections: " + TCPServer.INSTANCE.tcpConnectionList.Count;
            }
            connectionsListView.EndUpdate();
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            UpdateConnections();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            UpdateConnections();
        }

        private void dialogTitleHandler(object sender, MouseEventArgs e)
        {
            UIHelper.DialogTitleMouseDown(e, Handle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen borderPen = new Pen(Color.FromArgb(75, 75, 75)))
            {
                e.Graphics.DrawRectangle(borderPen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            titleLabel = new Label();
            connectionsListView = new ListView();
            totalLabel = new Label();
            refreshButton = new Button();
            exitButton = new Button();
            refreshTimer = new Timer(components);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(760, 35);
            titleLabel.Text = "VALMETRA - Connections Console";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // connectionsListView
            //
            connectionsListView.BackColor = Color.Black;
            connectionsListView.BorderStyle = BorderStyle.None;
            connectionsListView.Columns.Add("ID", 50);
            connectionsListView.Columns.Add("IP Address", 130);
            connectionsListView.Columns.Add("Authenticated", 105);
            connectionsListView.Columns.Add("Organization", 140);
            connectionsListView.Columns.Add("Role", 70);
            connectionsListView.Columns.Add("Broadcasts", 90);
            connectionsListView.Columns.Add("Errors", 60);
            connectionsListView.Columns.Add("State", 80);
            connectionsListView.ForeColor = Color.White;
            connectionsListView.FullRowSelect = true;
            connectionsListView.Location = new Point(15, 50);
            connectionsListView.Name = "connectionsListView";
            connectionsListView.Size = new Size(730, 300);
            connectionsListView.View = View.Details;
            //
            // totalLabel
            //
            totalLabel.Location = new Point(15, 370);
            totalLabel.Name = "totalLabel";
            totalLabel.Size = new Size(400, 22);
            totalLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // refreshButton
            //
            refreshButton.BackColor = Color.DodgerBlue;
            refreshButton.FlatAppearance.BorderSize = 0;
            refreshButton.FlatStyle = FlatStyle.Flat;
            refreshButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            refreshButton.Location = new Point(559, 362);
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new Size(87, 35);
            refreshButton.Text = "Refresh";
            refreshButton.UseVisualStyleBackColor = false;
            refreshButton.Click += new EventHandler(refreshButton_Click);
            //
            // exitButton
            //
            exitButton.BackColor = Color.Firebrick;
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = FlatStyle.Flat;
            exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(658, 362);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            //
            // refreshTimer
            //
            refreshTimer.Enabled = true;
            refreshTimer.Interval = 1000;
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);
            //
            // ConnectionsConsole
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(760, 410);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, connectionsListView, totalLabel, refreshButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ConnectionsConsole";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Connections Console";
            ResumeLayout(false);
        }
    }
}
