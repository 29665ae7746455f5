using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker.Okna
{
    /// <summary>
    /// Wybór jednej z opcji; result to numer zaznaczonej opcji (od 0) po naciśnięciu OK.
    /// </summary>
    public class OptionDialog : Form
    {
        public RadioButton[] rb;
        public int result = -1;
        public Button buttonOK;

        public OptionDialog(string[] opcje, string tytul, string opis)
        {
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Label label = new Label();
            label.Text = opis;
            label.Location = new Point(10, 10);
            label.Size = new Size(380, 32);
            Controls.Add(label);
            rb = new RadioButton[opcje.Length];
            for (int i = 0; i < opcje.Length; i++)
            {
                rb[i] = new RadioButton();
                rb[i].Text = opcje[i];
                rb[i].Location = new Point(20, 46 + i * 26);
                rb[i].AutoSize = true;
                Controls.Add(rb[i]);
            }
            if (opcje.Length > 0)
                rb[0].Checked = true;
            int y = 56 + opcje.Length * 26;
            buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Location = new Point(220, y);
            buttonOK.Click += buttonOK_Click;
            Button buttonAnuluj = new Button();
            buttonAnuluj.Text = "Anuluj";
            buttonAnuluj.Location = new Point(305, y);
            buttonAnuluj.DialogResult = DialogResult.Cancel;
            Controls.Add(buttonOK);
            Controls.Add(buttonAnuluj);
            AcceptButton = buttonOK;
            CancelButton = buttonAnuluj;
            ClientSize = new Size(400, y + 36);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < rb.Length; i++)
                if (rb[i].Checked)
                    result = i;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
