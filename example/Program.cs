using System;
using System.Drawing;
using System.Windows.Forms;
using CXSkinEx;
using SkinEx;

namespace Example
{
    /// <summary>
    /// A window with one button for each kind of call of MessageBoxEx.
    /// </summary>
    public class FrmExample : Form
    {
        private TextBox txtMessage = new TextBox { Text = "操作成功", Location = new Point(10, 10), Width = 360 };
        private ComboBox cmbButtons = new ComboBox { DataSource = Enum.GetValues(typeof(MessageBoxButtons)), DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 40), Width = 175 };
        private ComboBox cmbIcon = new ComboBox { DataSource = Enum.GetValues(typeof(MessageBoxExIcon)), DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(195, 40), Width = 175 };
        private Label lblResult = new Label { Location = new Point(10, 110), Size = new Size(360, 40) };

        public FrmExample()
        {
            Text = "SkinEx";
            ClientSize = new Size(380, 160);
            Controls.AddRange(new Control[] { txtMessage, cmbButtons, cmbIcon, lblResult });
            AddButton("Show", 10, () => MessageBoxEx.Show(txtMessage.Text, this));
            AddButton("ShowDialog 2s", 130, () => MessageBoxEx.ShowDialog(txtMessage.Text, this, 2));
            AddButton("Message box", 250, () => lblResult.Text = MessageBoxEx.ShowDialog(txtMessage.Text, "消 息", (MessageBoxButtons)cmbButtons.SelectedItem, (MessageBoxExIcon)cmbIcon.SelectedItem).ToString());
        }

        private void AddButton(string text, int x, Action call)
        {
            Button button = new Button { Text = text, Location = new Point(x, 75), Width = 120 };
            button.Click += (s, e) =>
            {
                try
                {
                    call();
                }
                catch (Exception ex)
                {
                    lblResult.Text = ex.Message;
                }
            };
            Controls.Add(button);
        }

        [STAThread]
        private static void Main()
        {
            Application.Run(new FrmExample());
        }
    }
}
