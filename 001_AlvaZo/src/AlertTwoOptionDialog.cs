using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Asks a yes/no question: ShowDialog returns DialogResult.Yes or DialogResult.No.
    /// </summary>
    internal class AlertTwoOptionDialog : AlertOneOptionDialog
    {
        private Button noButton;

        internal AlertTwoOptionDialog(string title, string body, string tag, Color backColor)
            : base(title, body, tag, backColor)
        {
            okButton.Text = "Yes";
            okButton.DialogResult = DialogResult.Yes;

            noButton = new Button();
            noButton.BackColor = Color.Firebrick;
            noButton.DialogResult = DialogResult.No;
            noButton.FlatAppearance.BorderSize = 0;
            noButton.FlatStyle = FlatStyle.Flat;
            noButton.Font = okButton.Font;
            noButton.Location = new Point(okButton.Left - okButton.Width - 12, okButton.Top);
            noButton.Name = "noButton";
            noButton.Size = okButton.Size;
            noButton.Text = "No";
            noButton.UseVisualStyleBackColor = false;
            Controls.Add(noButton);

            CancelButton = noButton;
            Name = "AlertTwoOptionDialog";
        }
    }
}
