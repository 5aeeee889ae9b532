/*
 * Edits a vertex's name and position in a modal dialog. The constructor loads GVrchol.Nazev and
 * Souradnice into a text box and two NumericUpDowns. OnFormClosing refuses a blank name, or a
 * position already used by another vertex of the owning graph. OnFormClosed writes both values
 * into the same GVrchol only on OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObycejnyGraf
{
    /// <summary>
    /// Dialog pro úpravu názvu a polohy vrcholu
    /// </summary>
    public class FrmVrchol : Form
    {
        private Label lbl_Nazev;
        private Label lbl_X;
        private Label lbl_Y;
        private TextBox tbNazev;
        private NumericUpDown nudX;
        private NumericUpDown nudY;
        private Button btnOK;
        private Button btnStorno;

        private GVrchol vrchol;

        public FrmVrchol(GVrchol vrchol)
        {
            InitializeComponent();

            this.vrchol = vrchol;
            this.tbNazev.Text = vrchol.Nazev;
            // Coordinates outside the ±1000000 range set in InitializeComponent make the
            // NumericUpDown throw.
            this.nudX.Value = (decimal)vrchol.Souradnice.X;
            this.nudY.Value = (decimal)vrchol.Souradnice.Y;
        }

        /// <summary>
        /// Upravovaný vrchol; změny se do něj zapíší po potvrzení dialogu.
        /// </summary>
        public GVrchol Vrchol
        {
            get { return this.vrchol; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Storno skips validation, and a close already cancelled elsewhere is not checked
            // again.
            if (DialogResult == DialogResult.Cancel || e.Cancel)
                return;

            if (String.IsNullOrWhiteSpace(this.tbNazev.Text))
            {
                MessageBox.Show("Název vrcholu nesmí být prázdný", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
                return;
            }
            // A vertex of the graph is re-keyed by its position, and the graph holds one vertex
            // per key (whole units), so a position taken by another vertex is refused here.
            if (this.vrchol.vlastnikVrcholu != null)
            {
                foreach (GVrchol v in this.vrchol.vlastnikVrcholu)
                {
                    // Both sides are truncated to int, so a vertex at X 10.7 clashes with an
                    // entered 10; the edited vertex itself is skipped, so keeping its own position
                    // is allowed.
                    if (v != this.vrchol && (int)v.Souradnice.X == (int)this.nudX.Value && (int)v.Souradnice.Y == (int)this.nudY.Value)
                    {
                        MessageBox.Show("Vrchol na daných souřadnicích již existuje", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            if (this.DialogResult == DialogResult.OK)
            {
                this.vrchol.Nazev = this.tbNazev.Text;
                // Runs only after OnFormClosing accepted the name and found no other vertex at
                // this whole-unit position.
                this.vrchol.Souradnice = new SouradniceVrcholu((double)this.nudX.Value, (double)this.nudY.Value);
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
            this.lbl_X = new System.Windows.Forms.Label();
            this.lbl_Y = new System.Windows.Forms.Label();
            this.tbNazev = new System.Windows.Forms.TextBox();
            this.nudX = new System.Windows.Forms.NumericUpDown();
            this.nudY = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Nazev
            // 
            this.lbl_Nazev.AutoSize = true;
            this.lbl_Nazev.Location = new System.Drawing.Point(12, 15);
            this.lbl_Nazev.Name = "lbl_Nazev";
            this.lbl_Nazev.Text = "Název vrcholu";
            // 
            // tbNazev
            // 
            this.tbNazev.Location = new System.Drawing.Point(120, 12);
            this.tbNazev.Name = "tbNazev";
            this.tbNazev.Size = new System.Drawing.Size(121, 20);
            this.tbNazev.TabIndex = 0;
            // 
            // lbl_X
            // 
            this.lbl_X.AutoSize = true;
            this.lbl_X.Location = new System.Drawing.Point(12, 41);
            this.lbl_X.Name = "lbl_X";
            this.lbl_X.Text = "Souřadnice X";
            // 
            // nudX
            // 
            this.nudX.Location = new System.Drawing.Point(120, 38);
            this.nudX.Maximum = new decimal(1000000);
            this.nudX.Minimum = new decimal(-1000000);
            this.nudX.Name = "nudX";
            this.nudX.Size = new System.Drawing.Size(121, 20);
            this.nudX.TabIndex = 1;
            // 
            // lbl_Y
            // 
            this.lbl_Y.AutoSize = true;
            this.lbl_Y.Location = new System.Drawing.Point(12, 67);
            this.lbl_Y.Name = "lbl_Y";
            this.lbl_Y.Text = "Souřadnice Y";
            // 
            // nudY
            // 
            this.nudY.Location = new System.Drawing.Point(120, 64);
            this.nudY.Maximum = new decimal(1000000);
            this.nudY.Minimum = new decimal(-1000000);
            this.nudY.Name = "nudY";
            this.nudY.Size = new System.Drawing.Size(121, 20);
            this.nudY.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(80, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&Potvrdit";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(80, 129);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(100, 23);
            this.btnStorno.TabIndex = 4;
            this.btnStorno.Text = "&Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            // 
            // FrmVrchol
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnStorno;
            this.ClientSize = new System.Drawing.Size(260, 164);
            this.ControlBox = false;
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.nudY);
            this.Controls.Add(this.lbl_Y);
            this.Controls.Add(this.nudX);
            this.Controls.Add(this.lbl_X);
            this.Controls.Add(this.tbNazev);
            this.Controls.Add(this.lbl_Nazev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmVrchol";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vrchol";
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        #endregion
    }
}
