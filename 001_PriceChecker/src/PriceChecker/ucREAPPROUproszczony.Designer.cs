namespace PriceChecker
{
    partial class ucREAPPROUproszczony
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucREAPPROUproszczony));
            this.labelKodMINEVIA = new System.Windows.Forms.Label();
            this.labelLP = new System.Windows.Forms.Label();
            this.labelEAN = new System.Windows.Forms.Label();
            this.labelNawza = new System.Windows.Forms.Label();
            this.labelCena = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.labelProblem = new System.Windows.Forms.Label();
            this.labelZidentyfikowany = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxFuture2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxFuture = new System.Windows.Forms.PictureBox();
            this.checkBoxUkryty = new System.Windows.Forms.CheckBox();
            this.labelInfoDod = new System.Windows.Forms.Label();
            this.buttonPlus = new System.Windows.Forms.Button();
            this.buttonMinus = new System.Windows.Forms.Button();
            this.labelPotrzeba = new System.Windows.Forms.Label();
            this.labelProcentDoCenyBazowej = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFuture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFuture)).BeginInit();
            this.SuspendLayout();
            // 
            // labelKodMINEVIA
            // 
            this.labelKodMINEVIA.BackColor = System.Drawing.Color.Transparent;
            this.labelKodMINEVIA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelKodMINEVIA.Location = new System.Drawing.Point(29, 7);
            this.labelKodMINEVIA.Name = "labelKodMINEVIA";
            this.labelKodMINEVIA.Size = new System.Drawing.Size(64, 13);
            this.labelKodMINEVIA.TabIndex = 0;
            this.labelKodMINEVIA.Text = "labelKodMINEVIA";
            this.labelKodMINEVIA.Click += new System.EventHandler(this.labelNawza_Click);
            // 
            // labelLP
            // 
            this.labelLP.BackColor = System.Drawing.Color.Transparent;
            this.labelLP.Location = new System.Drawing.Point(0, 4);
            this.labelLP.Name = "labelLP";
            this.labelLP.Size = new System.Drawing.Size(32, 13);
            this.labelLP.TabIndex = 2;
            this.labelLP.Text = "LP1";
            this.labelLP.Click += new System.EventHandler(this.labelNawza_Click);
            // 
            // labelEAN
            // 
            this.labelEAN.BackColor = System.Drawing.Color.Transparent;
            this.labelEAN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.labelEAN.Location = new System.Drawing.Point(94, 4);
            this.labelEAN.Name = "labelEAN";
            this.labelEAN.Size = new System.Drawing.Size(90, 40);
            this.labelEAN.TabIndex = 3;
            this.labelEAN.Text = "labelEAN12345";
            this.labelEAN.Click += new System.EventHandler(this.labelNawza_Click);
            // 
            // labelNawza
            // 
            this.labelNawza.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.labelNawza.BackColor = System.Drawing.Color.Transparent;
            this.labelNawza.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNawza.Location = new System.Drawing.Point(185, 0);
            this.labelNawza.Name = "labelNawza";
            this.labelNawza.Size = new System.Drawing.Size(223, 43);
            this.labelNawza.TabIndex = 4;
            this.labelNawza.Text = "labelNazwa\r\n2\r\n3\r\n4";
            this.labelNawza.Click += new System.EventHandler(this.labelNawza_Click);
            this.labelNawza.Enter += new System.EventHandler(this.labelNawza_Enter);
            // 
            // labelCena
            // 
            this.labelCena.BackColor = System.Drawing.Color.Transparent;
            this.labelCena.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelCena.Location = new System.Drawing.Point(413, 1);
            this.labelCena.Name = "labelCena";
            this.labelCena.Size = new System.Drawing.Size(187, 44);
            this.labelCena.TabIndex = 6;
            this.labelCena.Text = "1234 23% 1234567 1234 123";
            this.labelCena.Click += new System.EventHandler(this.labelNawza_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(694, 7);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(31, 20);
            this.textBox1.TabIndex = 81;
            this.textBox1.Click += new System.EventHandler(this.textBox1_Click);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // labelProblem
            // 
            this.labelProblem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labelProblem.Location = new System.Drawing.Point(0, 0);
            this.labelProblem.Name = "labelProblem";
            this.labelProblem.Size = new System.Drawing.Size(26, 21);
            this.labelProblem.TabIndex = 25;
            this.labelProblem.Text = "labelProblem";
            this.labelProblem.Click += new System.EventHandler(this.labelNawza_Click);
            // 
            // labelZidentyfikowany
            // 
            this.labelZidentyfikowany.AutoSize = true;
            this.labelZidentyfikowany.BackColor = System.Drawing.Color.Red;
            this.labelZidentyfikowany.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelZidentyfikowany.ForeColor = System.Drawing.Color.Black;
            this.labelZidentyfikowany.Location = new System.Drawing.Point(10, 22);
            this.labelZidentyfikowany.Name = "labelZidentyfikowany";
            this.labelZidentyfikowany.Size = new System.Drawing.Size(17, 23);
            this.labelZidentyfikowany.TabIndex = 26;
            this.labelZidentyfikowany.Text = "!";
            this.labelZidentyfikowany.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.labelZidentyfikowany, "Towar nie został znaleziony w bazie towarów");
            this.labelZidentyfikowany.Click += new System.EventHandler(this.labelNawza_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // pictureBoxFuture2
            // 
            this.pictureBoxFuture2.ImageLocation = "";
            this.pictureBoxFuture2.Location = new System.Drawing.Point(55, 24);
            this.pictureBoxFuture2.Name = "pictureBoxFuture2";
            this.pictureBoxFuture2.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxFuture2.TabIndex = 42;
            this.pictureBoxFuture2.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxFuture2, "Czerwony - był w zamówieniach promocyjnych w ostatnich 14 dniach ale nie zrealizowano\r\nZielony - występuje w zamówieniach w ciągu 30 dni z ilością zero");
            // 
            // pictureBoxFuture
            // 
            this.pictureBoxFuture.ImageLocation = "";
            this.pictureBoxFuture.Location = new System.Drawing.Point(32, 24);
            this.pictureBoxFuture.Name = "pictureBoxFuture";
            this.pictureBoxFuture.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxFuture.TabIndex = 41;
            this.pictureBoxFuture.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxFuture, resources.GetString("pictureBoxFuture.ToolTip"));
            // 
            // checkBoxUkryty
            // 
            this.checkBoxUkryty.AutoSize = true;
            this.checkBoxUkryty.Location = new System.Drawing.Point(117, 25);
            this.checkBoxUkryty.Name = "checkBoxUkryty";
            this.checkBoxUkryty.Size = new System.Drawing.Size(54, 17);
            this.checkBoxUkryty.TabIndex = 43;
            this.checkBoxUkryty.TabStop = false;
            this.checkBoxUkryty.Text = "ukryty";
            this.toolTip1.SetToolTip(this.checkBoxUkryty, "Ukryj w widoku filtrowanym");
            this.checkBoxUkryty.UseVisualStyleBackColor = true;
            // 
            // labelInfoDod
            // 
            this.labelInfoDod.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.labelInfoDod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfoDod.BackColor = System.Drawing.Color.LightGray;
            this.labelInfoDod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelInfoDod.Location = new System.Drawing.Point(1002, 1);
            this.labelInfoDod.Name = "labelInfoDod";
            this.labelInfoDod.Size = new System.Drawing.Size(91, 43);
            this.labelInfoDod.TabIndex = 82;
            this.labelInfoDod.Text = "labelNazwa\r\n2\r\n3\r\n4";
            this.toolTip1.SetToolTip(this.labelInfoDod, "Opis towaru");
            this.labelInfoDod.Click += new System.EventHandler(this.UserControl1_Enter);
            this.labelInfoDod.DoubleClick += new System.EventHandler(this.labelInfoDod_DoubleClick);
            // 
            // buttonPlus
            // 
            this.buttonPlus.BackgroundImage = global::PriceChecker.Properties.Resources.bt_plus;
            this.buttonPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonPlus.Location = new System.Drawing.Point(725, 7);
            this.buttonPlus.Name = "buttonPlus";
            this.buttonPlus.Size = new System.Drawing.Size(20, 20);
            this.buttonPlus.TabIndex = 40;
            this.buttonPlus.TabStop = false;
            this.buttonPlus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonPlus.UseVisualStyleBackColor = true;
            this.buttonPlus.Click += new System.EventHandler(this.buttonPlus_Click);
            // 
            // buttonMinus
            // 
            this.buttonMinus.BackgroundImage = global::PriceChecker.Properties.Resources.bt_minus21;
            this.buttonMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonMinus.Location = new System.Drawing.Point(674, 7);
            this.buttonMinus.Name = "buttonMinus";
            this.buttonMinus.Size = new System.Drawing.Size(20, 20);
            this.buttonMinus.TabIndex = 39;
            this.buttonMinus.TabStop = false;
            this.buttonMinus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMinus.UseVisualStyleBackColor = true;
            this.buttonMinus.Click += new System.EventHandler(this.buttonMinus_Click);
            // 
            // labelPotrzeba
            // 
            this.labelPotrzeba.BackColor = System.Drawing.Color.Transparent;
            this.labelPotrzeba.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPotrzeba.Location = new System.Drawing.Point(748, 6);
            this.labelPotrzeba.Name = "labelPotrzeba";
            this.labelPotrzeba.Size = new System.Drawing.Size(200, 16);
            this.labelPotrzeba.TabIndex = 44;
            this.labelPotrzeba.Text = "1234567890123456789";
            this.labelPotrzeba.Click += new System.EventHandler(this.UserControl1_Enter);
            // 
            // labelProcentDoCenyBazowej
            // 
            this.labelProcentDoCenyBazowej.BackColor = System.Drawing.Color.Transparent;
            this.labelProcentDoCenyBazowej.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelProcentDoCenyBazowej.Location = new System.Drawing.Point(901, 21);
            this.labelProcentDoCenyBazowej.Name = "labelProcentDoCenyBazowej";
            this.labelProcentDoCenyBazowej.Size = new System.Drawing.Size(67, 16);
            this.labelProcentDoCenyBazowej.TabIndex = 45;
            this.labelProcentDoCenyBazowej.Text = "1234567890123456789";
            this.labelProcentDoCenyBazowej.Click += new System.EventHandler(this.UserControl1_Enter);
            // 
            // ucREAPPROUproszczony
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.Controls.Add(this.labelInfoDod);
            this.Controls.Add(this.labelProcentDoCenyBazowej);
            this.Controls.Add(this.labelPotrzeba);
            this.Controls.Add(this.checkBoxUkryty);
            this.Controls.Add(this.pictureBoxFuture2);
            this.Controls.Add(this.pictureBoxFuture);
            this.Controls.Add(this.buttonPlus);
            this.Controls.Add(this.buttonMinus);
            this.Controls.Add(this.labelZidentyfikowany);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.labelCena);
            this.Controls.Add(this.labelNawza);
            this.Controls.Add(this.labelEAN);
            this.Controls.Add(this.labelLP);
            this.Controls.Add(this.labelKodMINEVIA);
            this.Controls.Add(this.labelProblem);
            this.Name = "ucREAPPROUproszczony";
            this.Size = new System.Drawing.Size(1093, 46);
            this.Load += new System.EventHandler(this.UserControl3_Load);
            this.Click += new System.EventHandler(this.UserControl1_Click);
            this.Enter += new System.EventHandler(this.UserControl1_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucREAPPRO_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ucREAPPRO_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFuture2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFuture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelKodMINEVIA;
        private System.Windows.Forms.Label labelEAN;
        private System.Windows.Forms.Label labelNawza;
        private System.Windows.Forms.Label labelCena;
        private System.Windows.Forms.Label labelProblem;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label labelZidentyfikowany;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonMinus;
        private System.Windows.Forms.Button buttonPlus;
        private System.Windows.Forms.PictureBox pictureBoxFuture;
        public System.Windows.Forms.Label labelLP;
        private System.Windows.Forms.PictureBox pictureBoxFuture2;
        public System.Windows.Forms.CheckBox checkBoxUkryty;
        private System.Windows.Forms.Label labelPotrzeba;
        private System.Windows.Forms.Label labelProcentDoCenyBazowej;
        private System.Windows.Forms.Label labelInfoDod;
    }
}
