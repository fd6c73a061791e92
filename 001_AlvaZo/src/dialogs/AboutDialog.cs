using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo.dialogs
{
    /// <summary>
    /// About: the program's version and its unique device identifier (GUDID label).
    /// </summary>
    internal class AboutDialog : Form
    {
        private Label titleLabel;
        private Label versionLabel;
        private Label gudidCaptionLabel;
        private Label gudidLabel;
        private Button okButton;

        internal AboutDialog()
        {
            InitializeComponent();
            versionLabel.Text = "VALMETRA version " + Program.VERSION_STRING;
            gudidLabel.Text = GUDID.createGudid();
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

        private void InitializeComponent()
        {
            titleLabel = new Label();
            versionLabel = new Label();
            gudidCaptionLabel = new Label();
            gudidLabel = new Label();
            okButton = new Button();
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(420, 35);
            titleLabel.Text = "VALMETRA - About";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // versionLabel
            //
            versionLabel.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            versionLabel.Location = new Point(15, 50);
            versionLabel.Name = "versionLabel";
            versionLabel.Size = new Size(390, 25);
            versionLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // gudidCaptionLabel
            //
            gudidCaptionLabel.Location = new Point(15, 85);
            gudidCaptionLabel.Name = "gudidCaptionLabel";
            gudidCaptionLabel.Size = new Size(390, 22);
            gudidCaptionLabel.Text = "Unique Device Identifier:";
            gudidCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // gudidLabel
            //
            gudidLabel.Font = new Font(FontFamily.GenericMonospace, 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gudidLabel.Location = new Point(15, 110);
            gudidLabel.Name = "gudidLabel";
            gudidLabel.Size = new Size(390, 25);
            gudidLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // okButton
            //
            okButton.BackColor = Color.DodgerBlue;
            okButton.DialogResult = DialogResult.OK;
            okButton.FlatAppearance.BorderSize = 0;
            okButton.FlatStyle = FlatStyle.Flat;
            okButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            okButton.Location = new Point(318, 150);
            okButton.Name = "okButton";
            okButton.Size = new Size(87, 35);
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = false;
            //
            // AboutDialog
            //
            AcceptButton = okButton;
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = okButton;
            ClientSize = new Size(420, 200);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, versionLabel, gudidCaptionLabel, gudidLabel, okButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - About";
            ResumeLayout(false);
        }
    }
}
