using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace PriceChecker
{
    partial class ucREAPPRO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucREAPPRO));
            this.labelKodMEA = new System.Windows.Forms.Label();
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
            this.labelWolnaRotacja = new System.Windows.Forms.Label();
            this.label_infod = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelPotrzeba = new System.Windows.Forms.Label();
            this.buttonPlus = new System.Windows.Forms.Button();
            this.buttonMinus = new System.Windows.Forms.Button();
            this.labelProp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFuture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFuture)).BeginInit();
            this.SuspendLayout();
            // 
            // labelKodMEA
            // 
            this.labelKodMEA.BackColor = System.Drawing.Color.Transparent;
            this.labelKodMEA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelKodMEA.Location = new System.Drawing.Point(29, 7);
            this.labelKodMEA.Name = "labelKodMEA";
            this.labelKodMEA.Size = new System.Drawing.Size(64, 13);
            this.labelKodMEA.TabIndex = 0;
            this.labelKodMEA.Text = "labelKodMEA";
            this.labelKodMEA.Click += new System.EventHandler(this.labelNawza_Click);
            // 
            // labelLP
            // 
            this.labelLP.BackColor = System.Drawing.Color.Transparent;
            this.labelLP.Location = new System.Drawing.Point(0, 4);
            this.labelLP.Name = "labelLP";
            this.labelLP.Size = new System.Drawing.Size(32, 13);
            this.labelLP.TabIndex = 2;
            this.labelLP.Text = "12345";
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
            this.labelCena.Size = new System.Drawing.Size(187, 41);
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
            this.toolTip1.SetToolTip(this.pictureBoxFuture2, "Czerwony - był w zamówieniach promocyjnych w ostatnich 14 dniach ale nie zrealizo" +
        "wano\r\nZielony - występuje w zamówieniach w ciągu 30 dni z ilością zero");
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
            // labelWolnaRotacja
            // 
            this.labelWolnaRotacja.BackColor = System.Drawing.Color.Transparent;
            this.labelWolnaRotacja.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWolnaRotacja.ForeColor = System.Drawing.Color.Red;
            this.labelWolnaRotacja.Location = new System.Drawing.Point(87, 26);
            this.labelWolnaRotacja.Name = "labelWolnaRotacja";
            this.labelWolnaRotacja.Size = new System.Drawing.Size(26, 13);
            this.labelWolnaRotacja.TabIndex = 45;
            this.labelWolnaRotacja.Text = "WR";
            this.toolTip1.SetToolTip(this.labelWolnaRotacja, "Wolna rotacja");
            // 
            // label_infod
            // 
            this.label_infod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_infod.BackColor = System.Drawing.Color.White;
            this.label_infod.Location = new System.Drawing.Point(927, 8);
            this.label_infod.MinimumSize = new System.Drawing.Size(40, 0);
            this.label_infod.Name = "label_infod";
            this.label_infod.Size = new System.Drawing.Size(84, 30);
            this.label_infod.TabIndex = 34;
            this.label_infod.Text = "label5";
            this.label_infod.Click += new System.EventHandler(this.label_infod_Click);
            // 
            // labelType
            // 
            this.labelType.BackColor = System.Drawing.Color.Transparent;
            this.labelType.Location = new System.Drawing.Point(610, 1);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(64, 42);
            this.labelType.TabIndex = 37;
            this.labelType.Text = "type";
            this.labelType.Click += new System.EventHandler(this.labelNawza_Click);
            // 
            // labelPotrzeba
            // 
            this.labelPotrzeba.BackColor = System.Drawing.Color.Transparent;
            this.labelPotrzeba.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPotrzeba.Location = new System.Drawing.Point(749, 5);
            this.labelPotrzeba.Name = "labelPotrzeba";
            this.labelPotrzeba.Size = new System.Drawing.Size(172, 16);
            this.labelPotrzeba.TabIndex = 38;
            this.labelPotrzeba.Text = "1234567890123456789";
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
            // labelProp
            // 
            this.labelProp.AutoSize = true;
            this.labelProp.Location = new System.Drawing.Point(697, 29);
            this.labelProp.Name = "labelProp";
            this.labelProp.Size = new System.Drawing.Size(25, 13);
            this.labelProp.TabIndex = 44;
            this.labelProp.Text = "000";
            // 
            // ucREAPPRO
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.Controls.Add(this.checkBoxUkryty);
            this.Controls.Add(this.labelWolnaRotacja);
            this.Controls.Add(this.labelProp);
            this.Controls.Add(this.pictureBoxFuture2);
            this.Controls.Add(this.pictureBoxFuture);
            this.Controls.Add(this.buttonPlus);
            this.Controls.Add(this.buttonMinus);
            this.Controls.Add(this.labelPotrzeba);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.label_infod);
            this.Controls.Add(this.labelZidentyfikowany);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.labelCena);
            this.Controls.Add(this.labelNawza);
            this.Controls.Add(this.labelEAN);
            this.Controls.Add(this.labelLP);
            this.Controls.Add(this.labelKodMEA);
            this.Controls.Add(this.labelProblem);
            this.Name = "ucREAPPRO";
            this.Size = new System.Drawing.Size(1017, 46);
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

        private System.Windows.Forms.Label labelKodMEA;
        private System.Windows.Forms.Label labelEAN;
        private System.Windows.Forms.Label labelNawza;
        private System.Windows.Forms.Label labelCena;
        private System.Windows.Forms.Label labelProblem;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label labelZidentyfikowany;
        private ToolTip toolTip1;
        private Label label_infod;
        private Label labelType;
        private Label labelPotrzeba;
        private Button buttonMinus;
        private Button buttonPlus;
        private PictureBox pictureBoxFuture;
        public Label labelLP;
        private PictureBox pictureBoxFuture2;
        private Label labelProp;
        private Label labelWolnaRotacja;
        public CheckBox checkBoxUkryty;
    }
}
