/*
 * Edits a NastaveniPrepravka in a modal dialog. The constructor spreads the passed settings over
 * eight colour buttons (colour in BackColor), two font buttons (font in Tag), three NumericUpDowns
 * and two check boxes. The click handlers change those buttons through the standard colour and
 * font dialogs. On OK, OnFormClosed builds a new NastaveniPrepravka from the controls and reads
 * the reset check box; otherwise Nastaveni keeps returning the object given to the constructor and
 * Reset stays false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObycejnyGraf
{
    /// <summary>
    /// Dialog pro nastavení komponenty (NastaveniPrepravka)
    /// </summary>
    public class FrmNastaveni : Form
    {
        /// <summary>
        /// Label order is the index order of btnBarvy and must match the colour order read in the
        /// constructor and passed in OnFormClosed.
        /// </summary>
        private static readonly string[] popiskyBarev = { "Barva pozadí", "Barva osy", "Vnější barva vrcholu",
            "Vnitřní barva vrcholu", "Barva hrany", "Barva textu vrcholu", "Barva textu hrany", "Barva aktivního prvku" };

        /// <summary>
        /// Tlačítka barev v pořadí parametrů konstruktoru NastaveniPrepravka; barvu nese BackColor.
        /// </summary>
        private Button[] btnBarvy;
        /// <summary>
        /// Tlačítka fontů; font nese Tag.
        /// </summary>
        private Button btnFontVrcholu;
        private Button btnFontHrany;
        private NumericUpDown nudVelikostVrcholu;
        private NumericUpDown nudTloustkaHrany;
        private NumericUpDown nudOhodnoceniHrany;
        private CheckBox chbZobrazitTextVrcholu;
        private CheckBox chbZobrazitTextHrany;
        private CheckBox chbReset;
        private Button btnOK;
        private Button btnStorno;

        private NastaveniPrepravka nastaveni;
        /// <summary>
        /// Set only on an OK close; stays false otherwise.
        /// </summary>
        private bool reset;

        public FrmNastaveni(NastaveniPrepravka nastaveni)
        {
            InitializeComponent();

            this.nastaveni = nastaveni;
            // Index j pairs each colour with btnBarvy[j], so reordering this array without also
            // reordering popiskyBarev and OnFormClosed puts colours on the wrong buttons.
            Color[] barvy = { nastaveni.BarvaPozadi, nastaveni.BarvaOsy, nastaveni.VnejsiBarvaVrcholu, nastaveni.VnitrniBarvaVrcholu,
                nastaveni.BarvaHrany, nastaveni.BarvaTextuVrcholu, nastaveni.BarvaTextuHrany, nastaveni.BarvaAktivnihoPrvku };
            for (int j = 0; j < barvy.Length; j++)
                this.btnBarvy[j].BackColor = barvy[j];
            NastavFont(this.btnFontVrcholu, nastaveni.FontVrcholu);
            NastavFont(this.btnFontHrany, nastaveni.FontHrany);
            // NumericUpDown throws ArgumentOutOfRangeException for values outside
            // Minimum..Maximum, so size and thickness must be 1..100 (default Maximum) and weight
            // 0..1000000.
            this.nudVelikostVrcholu.Value = nastaveni.VelikostVrcholu;
            this.nudTloustkaHrany.Value = nastaveni.TloustkaHrany;
            this.nudOhodnoceniHrany.Value = (decimal)nastaveni.OhodnoceniHrany;
            this.chbZobrazitTextVrcholu.Checked = nastaveni.ZobrazitTextVrcholu;
            this.chbZobrazitTextHrany.Checked = nastaveni.ZobrazitTextHrany;
        }

        /// <summary>
        /// Po potvrzení nové nastavení, jinak nastavení předané konstruktoru
        /// </summary>
        public NastaveniPrepravka Nastaveni
        {
            get { return this.nastaveni; }
        }

        /// <summary>
        /// Použít nové nastavení i na existující vrcholy a hrany
        /// </summary>
        public bool Reset
        {
            get { return this.reset; }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            if (this.DialogResult == DialogResult.OK)
            {
                // A fresh object is created instead of changing the one passed in, so a caller
                // holding the old settings sees no change; the fonts come back from the buttons'
                // Tag.
                this.nastaveni = new NastaveniPrepravka(btnBarvy[0].BackColor, btnBarvy[1].BackColor, btnBarvy[2].BackColor,
                    btnBarvy[3].BackColor, btnBarvy[4].BackColor, btnBarvy[5].BackColor, btnBarvy[6].BackColor, btnBarvy[7].BackColor,
                    (int)nudVelikostVrcholu.Value, (Font)btnFontVrcholu.Tag, chbZobrazitTextVrcholu.Checked,
                    (int)nudTloustkaHrany.Value, (double)nudOhodnoceniHrany.Value, (Font)btnFontHrany.Tag, chbZobrazitTextHrany.Checked);
                this.reset = chbReset.Checked;
            }
        }

        private void NastavFont(Button tlacitko, Font font)
        {
            tlacitko.Tag = font;
            // The caption shows name and point size; for example, Arial at 9 pt gives "Arial, 9".
            tlacitko.Text = font.Name + ", " + font.SizeInPoints;
        }

        private void btnBarva_Click(object sender, EventArgs e)
        {
            Button tlacitko = (Button)sender;
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = tlacitko.BackColor;
                if (dialog.ShowDialog() == DialogResult.OK)
                    tlacitko.BackColor = dialog.Color;
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            Button tlacitko = (Button)sender;
            using (FontDialog dialog = new FontDialog())
            {
                // Tag is set here, because the constructor filled both font buttons through
                // NastavFont before any click.
                dialog.Font = (Font)tlacitko.Tag;
                if (dialog.ShowDialog() == DialogResult.OK)
                    NastavFont(tlacitko, dialog.Font);
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Přidá popisek a ovládací prvek na řádek daného sloupce.
        /// </summary>
        private void PridejRadek(string popisek, Control prvek, int sloupec, int radek, string nazev)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            // Columns are 290 px apart and rows 26 px apart: column 1, row 3 puts the label at
            // (302, 93) and the control at (440, 90).
            lbl.Location = new Point(12 + sloupec * 290, 15 + radek * 26);
            lbl.Text = popisek;
            prvek.Location = new Point(150 + sloupec * 290, 12 + radek * 26);
            prvek.Name = nazev;
            prvek.Size = new Size(130, 20);
            // Column 0 rows 0..7 take tab stops 0..7 and column 1 rows 0..6 take 8..14, ahead of
            // chbReset at 16.
            prvek.TabIndex = sloupec * 8 + radek;
            this.Controls.Add(lbl);
            this.Controls.Add(prvek);
        }

        private void InitializeComponent()
        {
            this.btnBarvy = new Button[popiskyBarev.Length];
            this.btnFontVrcholu = new System.Windows.Forms.Button();
            this.btnFontHrany = new System.Windows.Forms.Button();
            this.nudVelikostVrcholu = new System.Windows.Forms.NumericUpDown();
            this.nudTloustkaHrany = new System.Windows.Forms.NumericUpDown();
            this.nudOhodnoceniHrany = new System.Windows.Forms.NumericUpDown();
            this.chbZobrazitTextVrcholu = new System.Windows.Forms.CheckBox();
            this.chbZobrazitTextHrany = new System.Windows.Forms.CheckBox();
            this.chbReset = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // barvy (levý sloupec)
            // 
            for (int j = 0; j < popiskyBarev.Length; j++)
            {
                this.btnBarvy[j] = new System.Windows.Forms.Button();
                this.btnBarvy[j].UseVisualStyleBackColor = false;
                this.btnBarvy[j].Click += new System.EventHandler(this.btnBarva_Click);
                PridejRadek(popiskyBarev[j], this.btnBarvy[j], 0, j, "btnBarva" + j);
            }
            // 
            // fonty, velikosti a zobrazení textu (pravý sloupec)
            // 
            this.btnFontVrcholu.Click += new System.EventHandler(this.btnFont_Click);
            PridejRadek("Font vrcholu", this.btnFontVrcholu, 1, 0, "btnFontVrcholu");
            this.nudVelikostVrcholu.Minimum = 1;
            PridejRadek("Velikost vrcholu", this.nudVelikostVrcholu, 1, 1, "nudVelikostVrcholu");
            this.chbZobrazitTextVrcholu.Text = "Zobrazit";
            PridejRadek("Text vrcholu", this.chbZobrazitTextVrcholu, 1, 2, "chbZobrazitTextVrcholu");
            this.btnFontHrany.Click += new System.EventHandler(this.btnFont_Click);
            PridejRadek("Font hrany", this.btnFontHrany, 1, 3, "btnFontHrany");
            this.nudTloustkaHrany.Minimum = 1;
            PridejRadek("Tloušťka hrany", this.nudTloustkaHrany, 1, 4, "nudTloustkaHrany");
            this.nudOhodnoceniHrany.DecimalPlaces = 3;
            this.nudOhodnoceniHrany.Maximum = 1000000;
            PridejRadek("Ohodnocení hrany", this.nudOhodnoceniHrany, 1, 5, "nudOhodnoceniHrany");
            this.chbZobrazitTextHrany.Text = "Zobrazit";
            PridejRadek("Text hrany", this.chbZobrazitTextHrany, 1, 6, "chbZobrazitTextHrany");
            // 
            // chbReset
            // 
            this.chbReset.AutoSize = true;
            this.chbReset.Location = new System.Drawing.Point(15, 225);
            this.chbReset.Name = "chbReset";
            this.chbReset.TabIndex = 16;
            this.chbReset.Text = "Použít i na existující vrcholy a hrany";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(180, 255);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "&Potvrdit";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(300, 255);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(100, 23);
            this.btnStorno.TabIndex = 18;
            this.btnStorno.Text = "&Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            // 
            // FrmNastaveni
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnStorno;
            this.ClientSize = new System.Drawing.Size(580, 290);
            this.ControlBox = false;
            this.Controls.Add(this.chbReset);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnStorno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmNastaveni";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nastavení komponenty";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        #endregion
    }
}
