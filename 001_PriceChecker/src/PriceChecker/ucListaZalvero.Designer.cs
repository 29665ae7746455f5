namespace PriceChecker
{
    partial class ucListaZalvero
    {
        private System.ComponentModel.IContainer components = null;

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
            this.labelNazwa = new System.Windows.Forms.Label();
            this.labelTyp = new System.Windows.Forms.Label();
            this.labelId = new System.Windows.Forms.Label();
            this.labelZamowieniaOdDo = new System.Windows.Forms.Label();
            this.labelRozrzuty = new System.Windows.Forms.Label();
            this.labelStFormularza = new System.Windows.Forms.Label();
            this.labelStZamowienia = new System.Windows.Forms.Label();
            this.buttonAkcja = new System.Windows.Forms.LinkLabel();
            this.buttonAkcjaPodglad = new System.Windows.Forms.LinkLabel();
            this.labelTylkoWWW = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelNazwa
            // 
            this.labelNazwa.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNazwa.Location = new System.Drawing.Point(47, 0);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(311, 34);
            this.labelNazwa.TabIndex = 0;
            this.labelNazwa.Text = "nazwa1\r\nnazwa2\r\n";
            this.labelNazwa.MouseEnter += new System.EventHandler(this.ucListaZalvero_MouseEnter);
            this.labelNazwa.MouseLeave += new System.EventHandler(this.ucListaZalvero_MouseLeave);
            // 
            // labelTyp
            // 
            this.labelTyp.AutoSize = true;
            this.labelTyp.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTyp.Location = new System.Drawing.Point(47, 33);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(25, 13);
            this.labelTyp.TabIndex = 1;
            this.labelTyp.Text = "typ";
            this.labelTyp.MouseEnter += new System.EventHandler(this.ucListaZalvero_MouseEnter);
            this.labelTyp.MouseLeave += new System.EventHandler(this.ucListaZalvero_MouseLeave);
            // 
            // labelId
            // 
            this.labelId.AutoSize = true;
            this.labelId.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelId.Location = new System.Drawing.Point(0, 0);
            this.labelId.Name = "labelId";
            this.labelId.Size = new System.Drawing.Size(42, 14);
            this.labelId.TabIndex = 2;
            this.labelId.Text = "12345";
            this.labelId.MouseEnter += new System.EventHandler(this.ucListaZalvero_MouseEnter);
            this.labelId.MouseLeave += new System.EventHandler(this.ucListaZalvero_MouseLeave);
            // 
            // labelZamowieniaOdDo
            // 
            this.labelZamowieniaOdDo.AutoSize = true;
            this.labelZamowieniaOdDo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelZamowieniaOdDo.Location = new System.Drawing.Point(379, 0);
            this.labelZamowieniaOdDo.Name = "labelZamowieniaOdDo";
            this.labelZamowieniaOdDo.Size = new System.Drawing.Size(143, 13);
            this.labelZamowieniaOdDo.TabIndex = 3;
            this.labelZamowieniaOdDo.Text = "2023-01-01 2023-12-31";
            this.labelZamowieniaOdDo.MouseEnter += new System.EventHandler(this.ucListaZalvero_MouseEnter);
            this.labelZamowieniaOdDo.MouseLeave += new System.EventHandler(this.ucListaZalvero_MouseLeave);
            // 
            // labelRozrzuty
            // 
            this.labelRozrzuty.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelRozrzuty.Location = new System.Drawing.Point(379, 16);
            this.labelRozrzuty.Name = "labelRozrzuty";
            this.labelRozrzuty.Size = new System.Drawing.Size(143, 40);
            this.labelRozrzuty.TabIndex = 4;
            this.labelRozrzuty.Text = "1\r\n2\r\n3\r\n4";
            this.labelRozrzuty.MouseEnter += new System.EventHandler(this.ucListaZalvero_MouseEnter);
            this.labelRozrzuty.MouseLeave += new System.EventHandler(this.ucListaZalvero_MouseLeave);
            // 
            // labelStFormularza
            // 
            this.labelStFormularza.AutoSize = true;
            this.labelStFormularza.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelStFormularza.Location = new System.Drawing.Point(606, 11);
            this.labelStFormularza.Name = "labelStFormularza";
            this.labelStFormularza.Size = new System.Drawing.Size(109, 13);
            this.labelStFormularza.TabIndex = 5;
            this.labelStFormularza.Text = "Status formularza";
            this.labelStFormularza.MouseEnter += new System.EventHandler(this.ucListaZalvero_MouseEnter);
            this.labelStFormularza.MouseLeave += new System.EventHandler(this.ucListaZalvero_MouseLeave);
            // 
            // labelStZamowienia
            // 
            this.labelStZamowienia.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelStZamowienia.Location = new System.Drawing.Point(743, 11);
            this.labelStZamowienia.Name = "labelStZamowienia";
            this.labelStZamowienia.Size = new System.Drawing.Size(238, 31);
            this.labelStZamowienia.TabIndex = 6;
            this.labelStZamowienia.Text = "Zatwierdzony - złożone zamówienie";
            this.labelStZamowienia.MouseEnter += new System.EventHandler(this.ucListaZalvero_MouseEnter);
            this.labelStZamowienia.MouseLeave += new System.EventHandler(this.ucListaZalvero_MouseLeave);
            // 
            // buttonAkcja
            // 
            this.buttonAkcja.AutoSize = true;
            this.buttonAkcja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonAkcja.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.buttonAkcja.Location = new System.Drawing.Point(1049, 9);
            this.buttonAkcja.Name = "buttonAkcja";
            this.buttonAkcja.Size = new System.Drawing.Size(36, 15);
            this.buttonAkcja.TabIndex = 13;
            this.buttonAkcja.TabStop = true;
            this.buttonAkcja.Text = "Akcja";
            this.buttonAkcja.Click += new System.EventHandler(this.buttonAkcja_Click);
            this.buttonAkcja.MouseEnter += new System.EventHandler(this.ucListaZalvero_MouseEnter);
            this.buttonAkcja.MouseLeave += new System.EventHandler(this.ucListaZalvero_MouseLeave);
            // 
            // buttonAkcjaPodglad
            // 
            this.buttonAkcjaPodglad.AutoSize = true;
            this.buttonAkcjaPodglad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonAkcjaPodglad.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.buttonAkcjaPodglad.Location = new System.Drawing.Point(1049, 33);
            this.buttonAkcjaPodglad.Name = "buttonAkcjaPodglad";
            this.buttonAkcjaPodglad.Size = new System.Drawing.Size(53, 15);
            this.buttonAkcjaPodglad.TabIndex = 14;
            this.buttonAkcjaPodglad.TabStop = true;
            this.buttonAkcjaPodglad.Text = "Podgląd";
            this.buttonAkcjaPodglad.Click += new System.EventHandler(this.buttonAkcja2_Click);
            this.buttonAkcjaPodglad.MouseEnter += new System.EventHandler(this.ucListaZalvero_MouseEnter);
            this.buttonAkcjaPodglad.MouseLeave += new System.EventHandler(this.ucListaZalvero_MouseLeave);
            // 
            // labelTylkoWWW
            // 
            this.labelTylkoWWW.AutoSize = true;
            this.labelTylkoWWW.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTylkoWWW.ForeColor = System.Drawing.Color.Red;
            this.labelTylkoWWW.Location = new System.Drawing.Point(610, 39);
            this.labelTylkoWWW.Name = "labelTylkoWWW";
            this.labelTylkoWWW.Size = new System.Drawing.Size(407, 14);
            this.labelTylkoWWW.TabIndex = 15;
            this.labelTylkoWWW.Text = "Zamówienie dostępne tylko w portalu sieci Exampol";
            // 
            // ucListaZalvero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTylkoWWW);
            this.Controls.Add(this.buttonAkcjaPodglad);
            this.Controls.Add(this.buttonAkcja);
            this.Controls.Add(this.labelStZamowienia);
            this.Controls.Add(this.labelStFormularza);
            this.Controls.Add(this.labelRozrzuty);
            this.Controls.Add(this.labelZamowieniaOdDo);
            this.Controls.Add(this.labelId);
            this.Controls.Add(this.labelTyp);
            this.Controls.Add(this.labelNazwa);
            this.Name = "ucListaZalvero";
            this.Size = new System.Drawing.Size(1259, 56);
            this.Load += new System.EventHandler(this.ucListaZalvero_Load);
            this.MouseEnter += new System.EventHandler(this.ucListaZalvero_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ucListaZalvero_MouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Label labelNazwa;
        public System.Windows.Forms.Label labelTyp;
        public System.Windows.Forms.Label labelId;
        public System.Windows.Forms.Label labelZamowieniaOdDo;
        public System.Windows.Forms.Label labelRozrzuty;
        public System.Windows.Forms.Label labelStFormularza;
        public System.Windows.Forms.Label labelStZamowienia;
        public System.Windows.Forms.LinkLabel buttonAkcjaPodglad;
        public System.Windows.Forms.Label labelTylkoWWW;
        public System.Windows.Forms.LinkLabel buttonAkcja;
    }
}
