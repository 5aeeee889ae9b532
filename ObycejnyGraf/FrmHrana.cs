/*
 * Edits an edge's name and weight in a modal dialog. The constructor copies GHrana.Nazev and
 * Ohodnoceni into the text boxes. OnFormClosing checks them unless the dialog is being cancelled,
 * and keeps the form open on bad input. OnFormClosed writes them back into the same GHrana only
 * when the result is OK, so Storno leaves the edge untouched.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObycejnyGraf
{
    /// <summary>
    /// Dialog pro úpravu názvu a ohodnocení hrany
    /// </summary>
    public class FrmHrana : Form
    {
        private Label lbl_Nazev;
        private Label lbl_Ohodnoceni;
        private TextBox tbNazev;
        private TextBox tbOhodnoceni;
        private Button btnOK;
        private Button btnStorno;

        private GHrana hrana;

        public FrmHrana(GHrana hrana)
        {
            InitializeComponent();

            this.hrana = hrana;
            this.tbNazev.Text = hrana.Nazev;
            // The weight is shown in the current culture, the same culture TryParse and Parse use
            // when reading it back.
            this.tbOhodnoceni.Text = hrana.Ohodnoceni.ToString();
        }

        /// <summary>
        /// Upravovaná hrana; změny se do ní zapíší po potvrzení dialogu.
        /// </summary>
        public GHrana Hrana
        {
            get { return this.hrana; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Storno skips validation, and a close already cancelled elsewhere is not checked
            // again.
            if (DialogResult == DialogResult.Cancel || e.Cancel)
                return;

            double ohodnoceni;
            if (String.IsNullOrWhiteSpace(this.tbNazev.Text))
            {
                MessageBox.Show("Název hrany nesmí být prázdný", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
            else if (!Double.TryParse(this.tbOhodnoceni.Text, out ohodnoceni))
            {
                MessageBox.Show("Ohodnocení hrany musí být desetinné číslo", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            if (this.DialogResult == DialogResult.OK)
            {
                this.hrana.Nazev = this.tbNazev.Text;
                // Parse relies on OnFormClosing having accepted this text, since an OK close must
                // first pass its TryParse check.
                this.hrana.Ohodnoceni = Double.Parse(this.tbOhodnoceni.Text);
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

        private void InitializeComponent()
        {
            this.lbl_Nazev = new System.Windows.Forms.Label();
            this.lbl_Ohodnoceni = new System.Windows.Forms.Label();
            this.tbNazev = new System.Windows.Forms.TextBox();
            this.tbOhodnoceni = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Nazev
            // 
            this.lbl_Nazev.AutoSize = true;
            this.lbl_Nazev.Location = new System.Drawing.Point(12, 15);
            this.lbl_Nazev.Name = "lbl_Nazev";
            this.lbl_Nazev.Text = "Název hrany";
            // 
            // tbNazev
            // 
            this.tbNazev.Location = new System.Drawing.Point(120, 12);
            this.tbNazev.Name = "tbNazev";
            this.tbNazev.Size = new System.Drawing.Size(121, 20);
            this.tbNazev.TabIndex = 0;
            // 
            // lbl_Ohodnoceni
            // 
            this.lbl_Ohodnoceni.AutoSize = true;
            this.lbl_Ohodnoceni.Location = new System.Drawing.Point(12, 41);
            this.lbl_Ohodnoceni.Name = "lbl_Ohodnoceni";
            this.lbl_Ohodnoceni.Text = "Ohodnocení hrany";
            // 
            // tbOhodnoceni
            // 
            this.tbOhodnoceni.Location = new System.Drawing.Point(120, 38);
            this.tbOhodnoceni.Name = "tbOhodnoceni";
            this.tbOhodnoceni.Size = new System.Drawing.Size(121, 20);
            this.tbOhodnoceni.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(80, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&Potvrdit";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(80, 103);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(100, 23);
            this.btnStorno.TabIndex = 3;
            this.btnStorno.Text = "&Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            // 
            // FrmHrana
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnStorno;
            this.ClientSize = new System.Drawing.Size(260, 138);
            this.ControlBox = false;
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbOhodnoceni);
            this.Controls.Add(this.lbl_Ohodnoceni);
            this.Controls.Add(this.tbNazev);
            this.Controls.Add(this.lbl_Nazev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmHrana";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hrana";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        #endregion
    }
}
