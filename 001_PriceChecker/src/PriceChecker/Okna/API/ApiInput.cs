/*
 * Dialog for editing the web-service settings. The constructor fills the four public text boxes
 * from Parametry, and the caller reads them back after a DialogResult of OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna.API
{
    /// <summary>
    /// Ustawienia serwisu internetowego: nr sklepu ZALVERO, klucz i klucz tajny API, nr PDV.
    /// Pola startują z wartości w Parametry; zapis robi wywołujący po OK.
    /// </summary>
    public class ApiInput : Form
    {
        public TextBox labelNrSklepuZALVERO;
        public TextBox textBoxKey;
        public TextBox textBoxSecretKey;
        public TextBox textBoxPDV;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button buttonOK;
        private Button buttonCancel;

        public ApiInput()
        {
            // The controls exist only after InitializeComponent, so the values are loaded
            // afterwards.
            InitializeComponent();
            labelNrSklepuZALVERO.Text = Parametry.ImcshopId;
            textBoxKey.Text = Parametry.APIKey;
            textBoxSecretKey.Text = Parametry.APISKey;
            textBoxPDV.Text = Parametry.APISPDV;
        }

        private void ApiInput_Load(object sender, EventArgs e)
        {
            // The skin is applied at load time, when all controls are already on the form.
            if (Parametry.UseSkin)
                new Common().UstawSkin(this, Parametry.UseSkin);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult and closing hands control back to a ShowDialog caller; nothing
            // is saved here.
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
            this.label3 = new Label();
            this.label4 = new Label();
            this.labelNrSklepuZALVERO = new TextBox();
            this.textBoxKey = new TextBox();
            this.textBoxSecretKey = new TextBox();
            this.textBoxPDV = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Nr sklepu ZALVERO";
            // labelNrSklepuZALVERO
            this.labelNrSklepuZALVERO.Location = new Point(150, 12);
            this.labelNrSklepuZALVERO.Name = "labelNrSklepuZALVERO";
            this.labelNrSklepuZALVERO.Size = new Size(260, 21);
            this.labelNrSklepuZALVERO.TabIndex = 0;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Klucz API";
            // textBoxKey
            this.textBoxKey.Location = new Point(150, 42);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new Size(260, 21);
            this.textBoxKey.TabIndex = 1;
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Text = "Klucz tajny API";
            // textBoxSecretKey
            this.textBoxSecretKey.Location = new Point(150, 72);
            this.textBoxSecretKey.Name = "textBoxSecretKey";
            this.textBoxSecretKey.PasswordChar = '*';
            this.textBoxSecretKey.Size = new Size(260, 21);
            this.textBoxSecretKey.TabIndex = 2;
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Text = "Nr PDV";
            // textBoxPDV
            this.textBoxPDV.Location = new Point(150, 102);
            this.textBoxPDV.Name = "textBoxPDV";
            this.textBoxPDV.Size = new Size(100, 21);
            this.textBoxPDV.TabIndex = 3;
            // buttonCancel
            this.buttonCancel.Location = new Point(12, 140);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 30);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // buttonOK
            this.buttonOK.Location = new Point(335, 140);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 30);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // ApiInput
            this.ClientSize = new Size(422, 182);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelNrSklepuZALVERO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxKey);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxSecretKey);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxPDV);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApiInput";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ustawienia serwisu internetowego";
            this.Load += new EventHandler(this.ApiInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
