using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna.Pomocnicze
{
    /// <summary>
    /// Ustawienia drukarki kodów kreskowych: nazwa drukarki i rozmiar etykiety, zapisywane w pliku
    /// drukarka_etykiet.txt obok programu (pierwsza linia drukarka, druga rozmiar).
    /// </summary>
    public class BarcodePrinterSettings : Form
    {
        private Label label1;
        private Label label2;
        private ComboBox comboBoxDrukarka;
        private ComboBox comboBoxRozmiar;
        private Button buttonOK;
        private Button buttonCancel;

        private static string PlikUstawien { get { return Program.StartupPath + "\\drukarka_etykiet.txt"; } }

        public BarcodePrinterSettings()
        {
            InitializeComponent();

            try
            {
                foreach (string drukarka in PrinterSettings.InstalledPrinters)
                    comboBoxDrukarka.Items.Add(drukarka);
            }
            catch
            {
            }

            comboBoxRozmiar.Items.AddRange(Enum.GetNames(typeof(enumRozmiarEtykiety)));
            comboBoxRozmiar.SelectedIndex = 0;

            if (File.Exists(PlikUstawien))
            {
                string[] linie = File.ReadAllLines(PlikUstawien);
                if (linie.Length > 0)
                    comboBoxDrukarka.Text = linie[0];
                if (linie.Length > 1 && comboBoxRozmiar.Items.IndexOf(linie[1]) != -1)
                    comboBoxRozmiar.SelectedIndex = comboBoxRozmiar.Items.IndexOf(linie[1]);
            }
        }

        private void BarcodePrinterSettings_Load(object sender, EventArgs e)
        {
            if (Parametry.UseSkin)
                new Common().UstawSkin(this, Parametry.UseSkin);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                File.WriteAllLines(PlikUstawien, new string[] { comboBoxDrukarka.Text, comboBoxRozmiar.Text });
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.comboBoxDrukarka = new ComboBox();
            this.comboBoxRozmiar = new ComboBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Drukarka kodów kreskowych";
            // comboBoxDrukarka
            this.comboBoxDrukarka.Location = new Point(180, 12);
            this.comboBoxDrukarka.Name = "comboBoxDrukarka";
            this.comboBoxDrukarka.Size = new Size(230, 21);
            this.comboBoxDrukarka.TabIndex = 0;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Rozmiar etykiety";
            // comboBoxRozmiar
            this.comboBoxRozmiar.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRozmiar.Location = new Point(180, 42);
            this.comboBoxRozmiar.Name = "comboBoxRozmiar";
            this.comboBoxRozmiar.Size = new Size(120, 21);
            this.comboBoxRozmiar.TabIndex = 1;
            // buttonCancel
            this.buttonCancel.Location = new Point(12, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 30);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // buttonOK
            this.buttonOK.Location = new Point(335, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 30);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // BarcodePrinterSettings
            this.ClientSize = new Size(422, 122);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxDrukarka);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxRozmiar);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodePrinterSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ustawienia drukarki kodów kreskowych";
            this.Load += new EventHandler(this.BarcodePrinterSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
