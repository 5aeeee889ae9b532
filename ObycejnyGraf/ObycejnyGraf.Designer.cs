using System.ComponentModel;
using System.Windows.Forms;
using KresliciPlatno;
using FENTEDOR.Matematika.Geometrie2D;
using FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace;
using System.Drawing;
using ObycejnyGraf.Properties;

namespace ObycejnyGraf
{
    partial class ObycejnyGraf
    {
        /// <summary> 
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Vyčištění všech používaných prostředků.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se měl spravovaný prostředek odstranit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only containers from components are disposed here; fonts and child controls are not
            // released directly.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vytvořený pomocí Návrháře komponent
        /// <summary> 
        /// Metoda vyžadovaná pro podporu návrháře - neupravovat 
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.kpPlatno = new KresliciPlatno.KresliciPlatno();
            this.pbNastaveni = new System.Windows.Forms.PictureBox();
            this.pbInformace = new System.Windows.Forms.PictureBox();
            this.pbTypEditace = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbNastaveni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInformace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTypEditace)).BeginInit();
            this.SuspendLayout();
            // 
            // kpPlatno
            // 
            this.kpPlatno.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kpPlatno.Location = new System.Drawing.Point(1, 1);
            this.kpPlatno.Name = "kpPlatno";
            this.kpPlatno.Size = new System.Drawing.Size(497, 297);
            this.kpPlatno.TabIndex = 2;
            this.kpPlatno.Paint += new System.Windows.Forms.PaintEventHandler(this.kpPlatno_Paint);
            this.kpPlatno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kpPlatno_KeyDown);
            this.kpPlatno.MouseClick += new System.Windows.Forms.MouseEventHandler(this.kpPlatno_MouseClick);
            this.kpPlatno.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kpPlatno_MouseDown);
            this.kpPlatno.MouseMove += new System.Windows.Forms.MouseEventHandler(this.kpPlatno_MouseMove);
            this.kpPlatno.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kpPlatno_MouseUp);
            this.kpPlatno.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.kpPlatno_MouseWheel);
            this.kpPlatno.Resize += new System.EventHandler(this.kpPlatno_Resize);
            // 
            // pbNastaveni
            // 
            this.pbNastaveni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbNastaveni.BackColor = System.Drawing.SystemColors.Window;
            this.pbNastaveni.BackgroundImage = global::ObycejnyGraf.Properties.Resources.nastaveni;
            this.pbNastaveni.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbNastaveni.Location = new System.Drawing.Point(39, 273);
            this.pbNastaveni.Name = "pbNastaveni";
            this.pbNastaveni.Size = new System.Drawing.Size(20, 20);
            this.pbNastaveni.TabIndex = 6;
            this.pbNastaveni.TabStop = false;
            this.pbNastaveni.Click += new System.EventHandler(this.pbNastaveni_Click);
            // 
            // pbInformace
            // 
            this.pbInformace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbInformace.BackColor = System.Drawing.SystemColors.Window;
            this.pbInformace.BackgroundImage = global::ObycejnyGraf.Properties.Resources.informace;
            this.pbInformace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbInformace.Location = new System.Drawing.Point(13, 273);
            this.pbInformace.Name = "pbInformace";
            this.pbInformace.Size = new System.Drawing.Size(20, 20);
            this.pbInformace.TabIndex = 5;
            this.pbInformace.TabStop = false;
            this.pbInformace.Click += new System.EventHandler(this.pbInformace_Click);
            // 
            // pbTypEditace
            // 
            this.pbTypEditace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbTypEditace.BackgroundImage = global::ObycejnyGraf.Properties.Resources.editace_vrcholu;
            this.pbTypEditace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbTypEditace.Location = new System.Drawing.Point(65, 273);
            this.pbTypEditace.Name = "pbTypEditace";
            this.pbTypEditace.Size = new System.Drawing.Size(40, 20);
            this.pbTypEditace.TabIndex = 7;
            this.pbTypEditace.TabStop = false;
            this.pbTypEditace.Click += new System.EventHandler(this.pbTypEditace_Click);
            // 
            // ObycejnyGraf
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.pbTypEditace);
            this.Controls.Add(this.pbNastaveni);
            this.Controls.Add(this.pbInformace);
            this.Controls.Add(this.kpPlatno);
            this.Name = "ObycejnyGraf";
            this.Size = new System.Drawing.Size(500, 300);
            ((System.ComponentModel.ISupportInitialize)(this.pbNastaveni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInformace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTypEditace)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
