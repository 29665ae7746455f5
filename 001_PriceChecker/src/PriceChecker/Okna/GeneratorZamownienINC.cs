/*
 * Dialog that collects two dates and a description in public controls. It reports the user's
 * choice only through DialogResult: Utwórz sets OK, Anuluj sets Cancel, and both close the form.
 * On load it applies the skin when Parametry.UseSkin is set and resets both dates to today.
 */
using Transmisja;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker.Okna
{
  public class GeneratorZamownienINC : Form
  {
    private IContainer components;
    public ClassDokument dokument;
    private GroupBox groupBoxR1;
    public TextBox textBox1;
    private Label label5;
    private Label label2;
    public DateTimePicker dateTimePicker2;
    public DateTimePicker dateTimePicker1;
    private Label label1;
    private Label labelInfo1;
    private Button buttonAnuluj;
    private Button buttonUtworz;

    public GeneratorZamownienINC() => this.InitializeComponent();

    private void GeneratorZamownienMINEVIA_Load(object sender, EventArgs e)
    {
      if (Parametry.UseSkin)
        new Common().UstawSkin((Form) this, Parametry.UseSkin);
      this.labelInfo1.Text = "";
      this.dateTimePicker2.Value = this.dateTimePicker1.Value = DateTime.Now.Date;
      this.labelInfo1.Text = "";
      // The group caption copies whatever textBox1 holds at load, so text placed there before
      // showing becomes the caption. The date reset just above overwrites any dates set
      // beforehand.
      this.groupBoxR1.Text = this.textBox1.Text;
    }

    private void buttonAnuluj_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void buttonUtworz_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.groupBoxR1 = new GroupBox();
      this.labelInfo1 = new Label();
      this.textBox1 = new TextBox();
      this.label5 = new Label();
      this.label2 = new Label();
      this.dateTimePicker2 = new DateTimePicker();
      this.dateTimePicker1 = new DateTimePicker();
      this.label1 = new Label();
      this.buttonAnuluj = new Button();
      this.buttonUtworz = new Button();
      this.groupBoxR1.SuspendLayout();
      this.SuspendLayout();
      this.groupBoxR1.Controls.Add((Control) this.labelInfo1);
      this.groupBoxR1.Controls.Add((Control) this.textBox1);
      this.groupBoxR1.Controls.Add((Control) this.label5);
      this.groupBoxR1.Controls.Add((Control) this.label2);
      this.groupBoxR1.Controls.Add((Control) this.dateTimePicker2);
      this.groupBoxR1.Controls.Add((Control) this.dateTimePicker1);
      this.groupBoxR1.Controls.Add((Control) this.label1);
      this.groupBoxR1.ForeColor = SystemColors.ControlText;
      this.groupBoxR1.Location = new Point(13, 18);
      this.groupBoxR1.Name = "groupBoxR1";
      this.groupBoxR1.Size = new Size(206, 303);
      this.groupBoxR1.TabIndex = 0;
      this.groupBoxR1.TabStop = false;
      this.groupBoxR1.Text = "R1";
      this.labelInfo1.AutoSize = true;
      this.labelInfo1.Location = new Point(9, 18);
      this.labelInfo1.Name = "labelInfo1";
      this.labelInfo1.Size = new Size(41, 13);
      this.labelInfo1.TabIndex = 17;
      this.labelInfo1.Text = "label13";
      this.textBox1.Location = new Point(9, 213);
      this.textBox1.Multiline = true;
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new Size(186, 43);
      this.textBox1.TabIndex = 12;
      this.label5.Location = new Point(9, 194);
      this.label5.Name = "label5";
      this.label5.Size = new Size(36, 16);
      this.label5.TabIndex = 13;
      this.label5.Text = "Opis";
      this.label2.Location = new Point(3, 136);
      this.label2.Name = "label2";
      this.label2.Size = new Size(201, 16);
      this.label2.TabIndex = 14;
      this.label2.Text = "Spodziewana data realizacji zamówienia";
      this.dateTimePicker2.CustomFormat = "yyyy-MM-dd";
      this.dateTimePicker2.Font = new Font("Tahoma", 11f);
      this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
      this.dateTimePicker2.Location = new Point(9, 155);
      this.dateTimePicker2.Name = "dateTimePicker2";
      this.dateTimePicker2.Size = new Size(186, 25);
      this.dateTimePicker2.TabIndex = 11;
      this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
      this.dateTimePicker1.Font = new Font("Tahoma", 11f);
      this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
      this.dateTimePicker1.Location = new Point(9, 95);
      this.dateTimePicker1.Name = "dateTimePicker1";
      this.dateTimePicker1.Size = new Size(186, 25);
      this.dateTimePicker1.TabIndex = 10;
      this.label1.Location = new Point(6, 76);
      this.label1.Name = "label1";
      this.label1.Size = new Size(179, 16);
      this.label1.TabIndex = 15;
      this.label1.Text = "Data utworzenia zamówienia";
      this.buttonAnuluj.BackColor = SystemColors.Control;
      this.buttonAnuluj.FlatAppearance.BorderSize = 0;
      this.buttonAnuluj.FlatStyle = FlatStyle.System;
      this.buttonAnuluj.ForeColor = SystemColors.ControlText;
      this.buttonAnuluj.Location = new Point(12, 339);
      this.buttonAnuluj.Name = "buttonAnuluj";
      this.buttonAnuluj.Size = new Size(99, 50);
      this.buttonAnuluj.TabIndex = 4;
      this.buttonAnuluj.Text = "Anuluj";
      this.buttonAnuluj.UseVisualStyleBackColor = false;
      this.buttonAnuluj.Click += new EventHandler(this.buttonAnuluj_Click);
      this.buttonUtworz.BackColor = SystemColors.Control;
      this.buttonUtworz.FlatAppearance.BorderSize = 0;
      this.buttonUtworz.FlatStyle = FlatStyle.System;
      this.buttonUtworz.ForeColor = SystemColors.ControlText;
      this.buttonUtworz.Location = new Point(120, 339);
      this.buttonUtworz.Name = "buttonUtworz";
      this.buttonUtworz.Size = new Size(99, 50);
      this.buttonUtworz.TabIndex = 5;
      this.buttonUtworz.Text = "Utwórz";
      this.buttonUtworz.UseVisualStyleBackColor = false;
      this.buttonUtworz.Click += new EventHandler(this.buttonUtworz_Click);
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.Control;
      this.ClientSize = new Size(237, 410);
      this.Controls.Add((Control) this.buttonUtworz);
      this.Controls.Add((Control) this.buttonAnuluj);
      this.Controls.Add((Control) this.groupBoxR1);
      this.ForeColor = SystemColors.ControlText;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (GeneratorZamownienINC);
      this.StartPosition = FormStartPosition.CenterParent;
      this.Load += new EventHandler(this.GeneratorZamownienMINEVIA_Load);
      this.groupBoxR1.ResumeLayout(false);
      this.groupBoxR1.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
