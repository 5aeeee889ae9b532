using System;
using System.Windows.Forms;
using ObycejnyGraf;
using FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace;
using FENTEDOR.DatoveStruktury.LinearniMnoziny;
using System.Drawing;
using FENTEDOR.OperacniVyzkum.TeorieGrafu;
namespace Graf
{
    partial class FrmHlavni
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlVrcholyHrany = new System.Windows.Forms.Panel();
            this.gbSeznamHran = new System.Windows.Forms.GroupBox();
            this.lbSeznamHran = new System.Windows.Forms.ListBox();
            this.gbSeznamVrcholu = new System.Windows.Forms.GroupBox();
            this.lbSeznamVrcholu = new System.Windows.Forms.ListBox();
            this.btnOdstranitVrchol = new System.Windows.Forms.Button();
            this.btnUpravitVrchol = new System.Windows.Forms.Button();
            this.btnPridatHranu = new System.Windows.Forms.Button();
            this.btnUpravitHranu = new System.Windows.Forms.Button();
            this.btnOdstranitHranu = new System.Windows.Forms.Button();
            this.btnPridatVrchol = new System.Windows.Forms.Button();
            this.pnlInformace = new System.Windows.Forms.Panel();
            this.btnKonec = new System.Windows.Forms.Button();
            this.gbInformace = new System.Windows.Forms.GroupBox();
            this.lblPocHran = new System.Windows.Forms.Label();
            this.lblPocVrch = new System.Windows.Forms.Label();
            this.lbl_PocHran = new System.Windows.Forms.Label();
            this.lbl_PocVrch = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.lbl_X = new System.Windows.Forms.Label();
            this.lbl_Y = new System.Windows.Forms.Label();
            this.pnlOvladaniListBoxu = new System.Windows.Forms.Panel();
            this.msMenu = new System.Windows.Forms.MenuStrip();
            this.tsmiGraf = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUlozit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBinarneUlozit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNacist = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBinarneNacist = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVypocet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNejkratsiCesta = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNejspolehlivejsiCesta = new System.Windows.Forms.ToolStripMenuItem();
            this.sfdlgUlozitGraf = new System.Windows.Forms.SaveFileDialog();
            this.ofdlgNacistGraf = new System.Windows.Forms.OpenFileDialog();
            this.Komponenta = new ObycejnyGraf.ObycejnyGraf();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rsRam = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.pnlVrcholyHrany.SuspendLayout();
            this.gbSeznamHran.SuspendLayout();
            this.gbSeznamVrcholu.SuspendLayout();
            this.pnlInformace.SuspendLayout();
            this.gbInformace.SuspendLayout();
            this.pnlOvladaniListBoxu.SuspendLayout();
            this.msMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlVrcholyHrany
            // 
            this.pnlVrcholyHrany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlVrcholyHrany.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlVrcholyHrany.Controls.Add(this.gbSeznamHran);
            this.pnlVrcholyHrany.Controls.Add(this.gbSeznamVrcholu);
            this.pnlVrcholyHrany.Location = new System.Drawing.Point(0, 27);
            this.pnlVrcholyHrany.Name = "pnlVrcholyHrany";
            this.pnlVrcholyHrany.Size = new System.Drawing.Size(377, 282);
            this.pnlVrcholyHrany.TabIndex = 3;
            // 
            // gbSeznamHran
            // 
            this.gbSeznamHran.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSeznamHran.Controls.Add(this.lbSeznamHran);
            this.gbSeznamHran.Location = new System.Drawing.Point(193, 3);
            this.gbSeznamHran.Name = "gbSeznamHran";
            this.gbSeznamHran.Size = new System.Drawing.Size(173, 272);
            this.gbSeznamHran.TabIndex = 1;
            this.gbSeznamHran.TabStop = false;
            this.gbSeznamHran.Text = "Seznam Hran";
            // 
            // lbSeznamHran
            // 
            this.lbSeznamHran.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSeznamHran.FormattingEnabled = true;
            this.lbSeznamHran.Location = new System.Drawing.Point(6, 19);
            this.lbSeznamHran.Name = "lbSeznamHran";
            this.lbSeznamHran.Size = new System.Drawing.Size(161, 238);
            this.lbSeznamHran.Sorted = true;
            this.lbSeznamHran.TabIndex = 0;
            this.lbSeznamHran.DoubleClick += new System.EventHandler(this.lbSeznamHran_DoubleClick);
            // 
            // gbSeznamVrcholu
            // 
            this.gbSeznamVrcholu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSeznamVrcholu.Controls.Add(this.lbSeznamVrcholu);
            this.gbSeznamVrcholu.Location = new System.Drawing.Point(10, 3);
            this.gbSeznamVrcholu.Name = "gbSeznamVrcholu";
            this.gbSeznamVrcholu.Size = new System.Drawing.Size(163, 272);
            this.gbSeznamVrcholu.TabIndex = 0;
            this.gbSeznamVrcholu.TabStop = false;
            this.gbSeznamVrcholu.Text = "Seznam Vrcholů";
            // 
            // lbSeznamVrcholu
            // 
            this.lbSeznamVrcholu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSeznamVrcholu.FormattingEnabled = true;
            this.lbSeznamVrcholu.Location = new System.Drawing.Point(6, 19);
            this.lbSeznamVrcholu.Name = "lbSeznamVrcholu";
            this.lbSeznamVrcholu.Size = new System.Drawing.Size(151, 238);
            this.lbSeznamVrcholu.Sorted = true;
            this.lbSeznamVrcholu.TabIndex = 0;
            this.lbSeznamVrcholu.DoubleClick += new System.EventHandler(this.lbSeznamVrcholu_DoubleClick);
            // 
            // btnOdstranitVrchol
            // 
            this.btnOdstranitVrchol.Location = new System.Drawing.Point(6, 37);
            this.btnOdstranitVrchol.Name = "btnOdstranitVrchol";
            this.btnOdstranitVrchol.Size = new System.Drawing.Size(75, 23);
            this.btnOdstranitVrchol.TabIndex = 2;
            this.btnOdstranitVrchol.Text = "&Odstranit";
            this.btnOdstranitVrchol.UseVisualStyleBackColor = true;
            this.btnOdstranitVrchol.Click += new System.EventHandler(this.btnOdstranitVrchol_Click);
            // 
            // btnUpravitVrchol
            // 
            this.btnUpravitVrchol.Location = new System.Drawing.Point(99, 8);
            this.btnUpravitVrchol.Name = "btnUpravitVrchol";
            this.btnUpravitVrchol.Size = new System.Drawing.Size(75, 23);
            this.btnUpravitVrchol.TabIndex = 1;
            this.btnUpravitVrchol.Text = "&Upravit";
            this.btnUpravitVrchol.UseVisualStyleBackColor = true;
            this.btnUpravitVrchol.Click += new System.EventHandler(this.btnUpravitVrchol_Click);
            // 
            // btnPridatHranu
            // 
            this.btnPridatHranu.Location = new System.Drawing.Point(189, 8);
            this.btnPridatHranu.Name = "btnPridatHranu";
            this.btnPridatHranu.Size = new System.Drawing.Size(75, 23);
            this.btnPridatHranu.TabIndex = 3;
            this.btnPridatHranu.Text = "P&řidat";
            this.btnPridatHranu.UseVisualStyleBackColor = true;
            this.btnPridatHranu.Click += new System.EventHandler(this.btnPridatHranu_Click);
            // 
            // btnUpravitHranu
            // 
            this.btnUpravitHranu.Location = new System.Drawing.Point(286, 8);
            this.btnUpravitHranu.Name = "btnUpravitHranu";
            this.btnUpravitHranu.Size = new System.Drawing.Size(75, 23);
            this.btnUpravitHranu.TabIndex = 4;
            this.btnUpravitHranu.Text = "Up&ravit";
            this.btnUpravitHranu.UseVisualStyleBackColor = true;
            this.btnUpravitHranu.Click += new System.EventHandler(this.btnUpravitHranu_Click);
            // 
            // btnOdstranitHranu
            // 
            this.btnOdstranitHranu.Location = new System.Drawing.Point(189, 37);
            this.btnOdstranitHranu.Name = "btnOdstranitHranu";
            this.btnOdstranitHranu.Size = new System.Drawing.Size(75, 23);
            this.btnOdstranitHranu.TabIndex = 5;
            this.btnOdstranitHranu.Text = "O&dstranit";
            this.btnOdstranitHranu.UseVisualStyleBackColor = true;
            this.btnOdstranitHranu.Click += new System.EventHandler(this.btnOdstranitHranu_Click);
            // 
            // btnPridatVrchol
            // 
            this.btnPridatVrchol.Location = new System.Drawing.Point(6, 8);
            this.btnPridatVrchol.Name = "btnPridatVrchol";
            this.btnPridatVrchol.Size = new System.Drawing.Size(75, 23);
            this.btnPridatVrchol.TabIndex = 0;
            this.btnPridatVrchol.Text = "&Přidat";
            this.btnPridatVrchol.UseVisualStyleBackColor = true;
            this.btnPridatVrchol.Click += new System.EventHandler(this.btnPridatVrchol_Click);
            // 
            // pnlInformace
            // 
            this.pnlInformace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInformace.Controls.Add(this.btnKonec);
            this.pnlInformace.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.pnlInformace.Location = new System.Drawing.Point(383, 316);
            this.pnlInformace.Name = "pnlInformace";
            this.pnlInformace.Size = new System.Drawing.Size(509, 66);
            this.pnlInformace.TabIndex = 1;
            // 
            // btnKonec
            // 
            this.btnKonec.Location = new System.Drawing.Point(0, 30);
            this.btnKonec.Name = "btnKonec";
            this.btnKonec.Size = new System.Drawing.Size(75, 23);
            this.btnKonec.TabIndex = 0;
            this.btnKonec.Text = "&Konec";
            this.btnKonec.UseVisualStyleBackColor = true;
            this.btnKonec.Click += new System.EventHandler(this.btnKonec_Click);
            // 
            // gbInformace
            // 
            this.gbInformace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbInformace.Controls.Add(this.lblPocHran);
            this.gbInformace.Controls.Add(this.lblPocVrch);
            this.gbInformace.Controls.Add(this.lbl_PocHran);
            this.gbInformace.Controls.Add(this.lbl_PocVrch);
            this.gbInformace.Controls.Add(this.lblY);
            this.gbInformace.Controls.Add(this.lblX);
            this.gbInformace.Controls.Add(this.lbl_X);
            this.gbInformace.Controls.Add(this.lbl_Y);
            this.gbInformace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gbInformace.Location = new System.Drawing.Point(685, 314);
            this.gbInformace.Name = "gbInformace";
            this.gbInformace.Size = new System.Drawing.Size(200, 62);
            this.gbInformace.TabIndex = 5;
            this.gbInformace.TabStop = false;
            // 
            // lblPocHran
            // 
            this.lblPocHran.AutoSize = true;
            this.lblPocHran.Location = new System.Drawing.Point(103, 42);
            this.lblPocHran.Name = "lblPocHran";
            this.lblPocHran.Size = new System.Drawing.Size(0, 13);
            this.lblPocHran.TabIndex = 8;
            // 
            // lblPocVrch
            // 
            this.lblPocVrch.AutoSize = true;
            this.lblPocVrch.Location = new System.Drawing.Point(103, 16);
            this.lblPocVrch.Name = "lblPocVrch";
            this.lblPocVrch.Size = new System.Drawing.Size(0, 13);
            this.lblPocVrch.TabIndex = 7;
            // 
            // lbl_PocHran
            // 
            this.lbl_PocHran.AutoSize = true;
            this.lbl_PocHran.Location = new System.Drawing.Point(73, 42);
            this.lbl_PocHran.Name = "lbl_PocHran";
            this.lbl_PocHran.Size = new System.Drawing.Size(21, 13);
            this.lbl_PocHran.TabIndex = 6;
            this.lbl_PocHran.Text = "|X|:";
            // 
            // lbl_PocVrch
            // 
            this.lbl_PocVrch.AutoSize = true;
            this.lbl_PocVrch.Location = new System.Drawing.Point(73, 16);
            this.lbl_PocVrch.Name = "lbl_PocVrch";
            this.lbl_PocVrch.Size = new System.Drawing.Size(24, 13);
            this.lbl_PocVrch.TabIndex = 5;
            this.lbl_PocVrch.Text = "|V|: ";
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.Location = new System.Drawing.Point(32, 42);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(0, 13);
            this.lblY.TabIndex = 4;
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Location = new System.Drawing.Point(32, 16);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(0, 13);
            this.lblX.TabIndex = 3;
            // 
            // lbl_X
            // 
            this.lbl_X.AutoSize = true;
            this.lbl_X.Location = new System.Drawing.Point(6, 16);
            this.lbl_X.Name = "lbl_X";
            this.lbl_X.Size = new System.Drawing.Size(20, 13);
            this.lbl_X.TabIndex = 2;
            this.lbl_X.Text = "X: ";
            // 
            // lbl_Y
            // 
            this.lbl_Y.AutoSize = true;
            this.lbl_Y.Location = new System.Drawing.Point(6, 42);
            this.lbl_Y.Name = "lbl_Y";
            this.lbl_Y.Size = new System.Drawing.Size(17, 13);
            this.lbl_Y.TabIndex = 1;
            this.lbl_Y.Text = "Y:";
            // 
            // pnlOvladaniListBoxu
            // 
            this.pnlOvladaniListBoxu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlOvladaniListBoxu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlOvladaniListBoxu.Controls.Add(this.btnPridatVrchol);
            this.pnlOvladaniListBoxu.Controls.Add(this.btnOdstranitVrchol);
            this.pnlOvladaniListBoxu.Controls.Add(this.btnOdstranitHranu);
            this.pnlOvladaniListBoxu.Controls.Add(this.btnUpravitVrchol);
            this.pnlOvladaniListBoxu.Controls.Add(this.btnUpravitHranu);
            this.pnlOvladaniListBoxu.Controls.Add(this.btnPridatHranu);
            this.pnlOvladaniListBoxu.Location = new System.Drawing.Point(0, 316);
            this.pnlOvladaniListBoxu.Name = "pnlOvladaniListBoxu";
            this.pnlOvladaniListBoxu.Size = new System.Drawing.Size(377, 66);
            this.pnlOvladaniListBoxu.TabIndex = 0;
            // 
            // msMenu
            // 
            this.msMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGraf,
            this.tsmiVypocet});
            this.msMenu.Location = new System.Drawing.Point(0, 0);
            this.msMenu.Name = "msMenu";
            this.msMenu.Size = new System.Drawing.Size(892, 24);
            this.msMenu.TabIndex = 4;
            this.msMenu.Text = "Menu";
            // 
            // tsmiGraf
            // 
            this.tsmiGraf.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUlozit,
            this.tsmiNacist});
            this.tsmiGraf.Name = "tsmiGraf";
            this.tsmiGraf.Size = new System.Drawing.Size(41, 20);
            this.tsmiGraf.Text = "&Graf";
            // 
            // tsmiUlozit
            // 
            this.tsmiUlozit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBinarneUlozit});
            this.tsmiUlozit.Name = "tsmiUlozit";
            this.tsmiUlozit.Size = new System.Drawing.Size(107, 22);
            this.tsmiUlozit.Text = "U&ložit";
            // 
            // tsmiBinarneUlozit
            // 
            this.tsmiBinarneUlozit.Name = "tsmiBinarneUlozit";
            this.tsmiBinarneUlozit.Size = new System.Drawing.Size(123, 22);
            this.tsmiBinarneUlozit.Text = "&Binárně...";
            this.tsmiBinarneUlozit.Click += new System.EventHandler(this.tsmiBinarneUlozit_Click);
            // 
            // tsmiNacist
            // 
            this.tsmiNacist.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBinarneNacist});
            this.tsmiNacist.Name = "tsmiNacist";
            this.tsmiNacist.Size = new System.Drawing.Size(107, 22);
            this.tsmiNacist.Text = "&Načíst";
            // 
            // tsmiBinarneNacist
            // 
            this.tsmiBinarneNacist.Name = "tsmiBinarneNacist";
            this.tsmiBinarneNacist.Size = new System.Drawing.Size(123, 22);
            this.tsmiBinarneNacist.Text = "&Binárně...";
            this.tsmiBinarneNacist.Click += new System.EventHandler(this.tsmiBinarneNacist_Click);
            // 
            // tsmiVypocet
            // 
            this.tsmiVypocet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNejkratsiCesta,
            this.tsmiNejspolehlivejsiCesta});
            this.tsmiVypocet.Name = "tsmiVypocet";
            this.tsmiVypocet.Size = new System.Drawing.Size(62, 20);
            this.tsmiVypocet.Text = "&Výpočet";
            // 
            // tsmiNejkratsiCesta
            // 
            this.tsmiNejkratsiCesta.Name = "tsmiNejkratsiCesta";
            this.tsmiNejkratsiCesta.Size = new System.Drawing.Size(195, 22);
            this.tsmiNejkratsiCesta.Text = "&Nejkratší cesta...";
            this.tsmiNejkratsiCesta.Click += new System.EventHandler(this.tsmiCesta_Click);
            // 
            // tsmiNejspolehlivejsiCesta
            // 
            this.tsmiNejspolehlivejsiCesta.Name = "tsmiNejspolehlivejsiCesta";
            this.tsmiNejspolehlivejsiCesta.Size = new System.Drawing.Size(195, 22);
            this.tsmiNejspolehlivejsiCesta.Text = "N&ejspolehlivější cesta...";
            this.tsmiNejspolehlivejsiCesta.Click += new System.EventHandler(this.tsmiCesta_Click);
            // 
            // Komponenta
            // 
            this.Komponenta.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Komponenta.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Komponenta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(236)))), ((int)(((byte)(199)))));
            this.Komponenta.BarvaHrany = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(182)))), ((int)(((byte)(134)))));
            this.Komponenta.BarvaOsy = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(219)))), ((int)(((byte)(204)))));
            this.Komponenta.CestaKeKonfiguracnimuSouboru = "MojeNastaveni.bin";
            this.Komponenta.FontHrany = new System.Drawing.Font("Arial", 9F);
            this.Komponenta.FontVrcholu = new System.Drawing.Font("Arial", 9F);
            this.Komponenta.Location = new System.Drawing.Point(381, 30);
            this.Komponenta.Name = "Komponenta";
            this.Komponenta.OhodnoceniHrany = 1D;
            this.Komponenta.Size = new System.Drawing.Size(500, 275);
            this.Komponenta.TabIndex = 2;
            this.Komponenta.VnejsiBarvaVrcholu = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(197)))), ((int)(((byte)(73)))));
            this.Komponenta.VnitrniBarvaVrcholu = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(176)))), ((int)(((byte)(95)))));
            this.Komponenta.ZmenaStrukturyGrafu += new ObycejnyGraf.ZmenaStrukturyGrafuEventHandler(this.Komponenta_ZmenaStrukturyGrafu);
            this.Komponenta.OdstraneniPrvku += new ObycejnyGraf.ZmenaStrukturyGrafuCancelEventHandler(this.Komponenta_Cancel);
            this.Komponenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Komponenta_KeyDown);
            this.Komponenta.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Komponenta_MouseMove);
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rsRam});
            this.shapeContainer1.Size = new System.Drawing.Size(892, 382);
            this.shapeContainer1.TabIndex = 6;
            this.shapeContainer1.TabStop = false;
            // 
            // rsRam
            // 
            this.rsRam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rsRam.BorderColor = System.Drawing.Color.Orange;
            this.rsRam.Location = new System.Drawing.Point(378, 27);
            this.rsRam.Name = "rsRam";
            this.rsRam.Size = new System.Drawing.Size(506, 280);
            // 
            // FrmHlavni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 382);
            this.Controls.Add(this.Komponenta);
            this.Controls.Add(this.pnlOvladaniListBoxu);
            this.Controls.Add(this.gbInformace);
            this.Controls.Add(this.pnlInformace);
            this.Controls.Add(this.pnlVrcholyHrany);
            this.Controls.Add(this.msMenu);
            this.Controls.Add(this.shapeContainer1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.msMenu;
            this.Name = "FrmHlavni";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Graf";
            this.pnlVrcholyHrany.ResumeLayout(false);
            this.gbSeznamHran.ResumeLayout(false);
            this.gbSeznamVrcholu.ResumeLayout(false);
            this.pnlInformace.ResumeLayout(false);
            this.gbInformace.ResumeLayout(false);
            this.gbInformace.PerformLayout();
            this.pnlOvladaniListBoxu.ResumeLayout(false);
            this.msMenu.ResumeLayout(false);
            this.msMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlVrcholyHrany;
        private System.Windows.Forms.GroupBox gbSeznamVrcholu;
        private System.Windows.Forms.Panel pnlInformace;
        private System.Windows.Forms.GroupBox gbInformace;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lbl_X;
        private System.Windows.Forms.Label lbl_Y;
        private System.Windows.Forms.Label lblPocHran;
        private System.Windows.Forms.Label lblPocVrch;
        private System.Windows.Forms.Label lbl_PocHran;
        private System.Windows.Forms.Label lbl_PocVrch;
        private System.Windows.Forms.Button btnKonec;
        private System.Windows.Forms.ListBox lbSeznamVrcholu;
        private System.Windows.Forms.GroupBox gbSeznamHran;
        private System.Windows.Forms.ListBox lbSeznamHran;
        private System.Windows.Forms.Button btnOdstranitVrchol;
        private System.Windows.Forms.Button btnUpravitVrchol;
        private System.Windows.Forms.Button btnPridatHranu;
        private System.Windows.Forms.Button btnUpravitHranu;
        private System.Windows.Forms.Button btnOdstranitHranu;
        private System.Windows.Forms.Button btnPridatVrchol;
        private System.Windows.Forms.Panel pnlOvladaniListBoxu;
        private System.Windows.Forms.MenuStrip msMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiGraf;
        private System.Windows.Forms.ToolStripMenuItem tsmiUlozit;
        private System.Windows.Forms.ToolStripMenuItem tsmiNacist;
        private System.Windows.Forms.SaveFileDialog sfdlgUlozitGraf;
        private System.Windows.Forms.OpenFileDialog ofdlgNacistGraf;
        private ObycejnyGraf.ObycejnyGraf Komponenta;
        private System.Windows.Forms.ToolStripMenuItem tsmiBinarneUlozit;
        private System.Windows.Forms.ToolStripMenuItem tsmiBinarneNacist;
        private System.Windows.Forms.ToolStripMenuItem tsmiVypocet;
        private System.Windows.Forms.ToolStripMenuItem tsmiNejkratsiCesta;
        private System.Windows.Forms.ToolStripMenuItem tsmiNejspolehlivejsiCesta;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rsRam;
        /// <summary>
        /// Vrchol v1;
        /// </summary>
        GVrchol v1;
        /// <summary>
        /// Vrchol v2;
        /// </summary>
        GVrchol v2;
        /// <summary>
        /// Původní barvy prvků naposledy obarvené cesty
        /// </summary>
        System.Collections.Generic.Dictionary<IPrvekGrafu, Color> barvyCesty = new System.Collections.Generic.Dictionary<IPrvekGrafu, Color>();

        #region upravy listboxu
        /// <summary>
        /// Událost poklepání na Vrchol v ListV 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbSeznamVrcholu_DoubleClick(object sender, EventArgs e)
        {
            GVrchol v = lbSeznamVrcholu.SelectedItem as GVrchol;
            if (v == null) return;
            Komponenta.UpravVrchol(v);
            lbSeznamVrcholu.Items.RemoveAt(lbSeznamVrcholu.SelectedIndex);
            lbSeznamVrcholu.Items.Add(v);
        }
        /// <summary>
        /// Událost poklepání na Hranu v ListH 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbSeznamHran_DoubleClick(object sender, EventArgs e)
        {
            GHrana h = lbSeznamHran.SelectedItem as GHrana;
            if (h == null) return;
            Komponenta.UpravHranu(h);
            lbSeznamHran.Items.RemoveAt(lbSeznamHran.SelectedIndex);
            lbSeznamHran.Items.Add(h);
        }
        #endregion
        #region vkladani, uprava a odebirani prvku grafu
        /// <summary>
        /// Událost btnPridatVrchol po kliku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPridatVrchol_Click(object sender, EventArgs e)
        {
            try
            {
                GVrchol v1 = new GVrchol(new SouradniceVrcholu(0, 0));
                v1.BarvaOhraniceni = Komponenta.VnejsiBarvaVrcholu;
                v1.BarvaVyplne = Komponenta.VnitrniBarvaVrcholu;
                v1.Velikost = Komponenta.VelikostVrcholu;
                v1.ZobrazitText = Komponenta.ZobrazitTextVrcholu;
                v1.FontTextu = Komponenta.FontVrcholu;
                Komponenta.UpravVrchol(v1);
                Komponenta.Graf.VlozVrchol(v1);
                lbSeznamVrcholu.Items.Add(v1);
                lblPocVrch.Text = Komponenta.Graf.PocetVrcholu.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Chyba aplikace", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Událost btnPridatHranu po kliku.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPridatHranu_Click(object sender, EventArgs e)
        {
            using (FrmVyberDvouVrcholu DvaVrcholy = new
                        FrmVyberDvouVrcholu(Komponenta.Graf,
                                             "Vyberte incidenční vrcholy hrany.",
                                             "1. incidenční vrchol", "2. incidenční vrchol"))
            {
                if (DvaVrcholy.ShowDialog() == DialogResult.OK)
                {
                    v1 = DvaVrcholy.PrvniIncidencniVrchol;
                    v2 = DvaVrcholy.DruhyIncidencniVrchol;
                    try
                    {
                        GHrana h = new GHrana(v1, v2, double.MaxValue);
                        h.Barva = Komponenta.BarvaHrany;
                        h.BarvaTextu = Komponenta.BarvaTextuHrany;
                        h.FontTextu = Komponenta.FontHrany;
                        h.Ohodnoceni = Komponenta.OhodnoceniHrany;
                        h.Tloustka = Komponenta.TloustkaHrany;
                        h.ZobrazitText = Komponenta.ZobrazitTextHrany;
                        Komponenta.UpravHranu(h);
                        Komponenta.Graf.VlozHranu(h,h.Klic);
                        lbSeznamHran.Items.Add(h);
                        lblPocHran.Text = Komponenta.Graf.PocetHran.ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Chyba aplikace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }


        }

        /// <summary>
        /// Uprava vrcholu ktery je ve ListboxuV oznacen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpravitVrchol_Click(object sender, EventArgs e)
        {
            lbSeznamVrcholu_DoubleClick(this, null);
        }
        /// <summary>
        /// Uprava hrany ktera je ve ListboxuH oznacena
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpravitHranu_Click(object sender, EventArgs e)
        {
            lbSeznamHran_DoubleClick(this, null);
        }
        /// <summary>
        /// Událost btnOdstranitVrchol po kliku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOdstranitVrchol_Click(object sender, EventArgs e)
        {
            GVrchol v = lbSeznamVrcholu.SelectedItem as GVrchol;
            if (v == null) return;
            if (v.Stupen != 0)
            {
                MessageBox.Show("Stupeň vrcholu není 0 (vrchol není bez incidenční hrany).", "Chyba aplikace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            v = Komponenta.Graf.OdstranVrchol(v.Klic);
            lbSeznamVrcholu.Items.RemoveAt(lbSeznamVrcholu.SelectedIndex);
            lblPocVrch.Text = Komponenta.Graf.PocetVrcholu.ToString();
        }
        /// <summary>
        /// Událost btnOdstranitHranu po kliku
        /// </summary>
        /// <param name="sender">
        /// </param>
        /// <param name="e">
        /// </param>
        private void btnOdstranitHranu_Click(object sender, EventArgs e)
        {
            GHrana h = lbSeznamHran.SelectedItem as GHrana;
            if (h == null)
                return;
            h = Komponenta.Graf.OdstranHranu(h.Klic);
            lbSeznamHran.Items.RemoveAt(lbSeznamHran.SelectedIndex);
            lblPocHran.Text = Komponenta.Graf.PocetHran.ToString();
        }
        #endregion
        #region ukladani a nacitani grafu
        /// <summary>
        /// Událost tsmiBinarneUlozit po kliku 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiBinarneUlozit_Click(object sender, EventArgs e)
        {
            sfdlgUlozitGraf.Filter = "Bin Files (*.bin)|*.bin";
            if (sfdlgUlozitGraf.ShowDialog() == DialogResult.OK)
                Komponenta.UlozGrafBinarne(sfdlgUlozitGraf.FileName);
        }
        /// <summary>
        /// Událost tsmiBinarneNacist po kliku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiBinarneNacist_Click(object sender, EventArgs e)
        {
            ofdlgNacistGraf.Filter = "Bin Files (*.bin)|*.bin";
            if (ofdlgNacistGraf.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    Komponenta.NactiGrafBinarne(ofdlgNacistGraf.FileName);
                    lbSeznamHran.Items.Clear();
                    lbSeznamVrcholu.Items.Clear();
                    foreach (GVrchol v in Komponenta.Graf)
                    {
                        lbSeznamVrcholu.Items.Add(v);
                    }
                    foreach (var h in Komponenta.Graf.SeznamHran)
                    {
                        lbSeznamHran.Items.Add(h.Data);
                    }
                    lblPocHran.Text = Komponenta.Graf.PocetHran.ToString();
                    lblPocVrch.Text = Komponenta.Graf.PocetVrcholu.ToString();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Chyba aplikace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
        #region Udalosti objektu grafu
        /// <summary>
        /// Událost kdy se pohne myší na komponentě
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Komponenta_MouseMove(object sender, MouseEventArgs e)
        {
            lblX.Text = Komponenta.SouradniceKurzoru.X.ToString();
            lblY.Text = Komponenta.SouradniceKurzoru.Y.ToString();
        }
        /// <summary>
        /// Událost kláves
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Komponenta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Capital)
                if (Komponenta.RezimPrace == TypRezmimuPrace.PraceSVrcholy)
                    Komponenta.RezimPrace = TypRezmimuPrace.PraceSHranami;
                else
                    Komponenta.RezimPrace = TypRezmimuPrace.PraceSVrcholy;
        }
        /// <summary>
        /// Událost změny prvků grafu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Komponenta_ZmenaStrukturyGrafu(object sender, ZmenaStrukturyGrafuEventArgs e)
        {
            lblPocHran.Text = Komponenta.Graf.PocetHran.ToString();
            lblPocVrch.Text = Komponenta.Graf.PocetVrcholu.ToString();
            switch (e.TypZmeny)
            {
                //upraveni barev vrcholu atd.
                case TypZmenyStrukturyGrafu.VlozeniVrcholu:
                    Komponenta.UpravVrchol((GVrchol)e.Objekt);
                    lbSeznamVrcholu.Items.Add(e.Objekt);
                    break;
                //zmena vrcholu
                case TypZmenyStrukturyGrafu.EditaceVrcholu:
                    lbSeznamVrcholu.Items.RemoveAt(lbSeznamVrcholu.Items.IndexOf(e.Objekt));
                    lbSeznamVrcholu.Items.Add(e.Objekt);
                    break;
                //likvidace vrcholu
                case TypZmenyStrukturyGrafu.OdstraneniVrcholu:
                    lbSeznamVrcholu.Items.RemoveAt(lbSeznamVrcholu.Items.IndexOf(e.Objekt));
                    break;
                //vkladani hran
                case TypZmenyStrukturyGrafu.VlozeniHrany:
                    Komponenta.UpravHranu((GHrana)e.Objekt);
                    lbSeznamHran.Items.Add(e.Objekt);
                    break;
                //zmena vlastnosti hran
                case TypZmenyStrukturyGrafu.EditaceHrany:
                    lbSeznamHran.Items.RemoveAt(lbSeznamHran.Items.IndexOf(e.Objekt));
                    lbSeznamHran.Items.Add(e.Objekt);
                    break;
                //likvidace hran
                case TypZmenyStrukturyGrafu.OdstraneniHrany:
                    lbSeznamHran.Items.RemoveAt(lbSeznamHran.Items.IndexOf(e.Objekt));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Událost zrušení 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ec"></param>
        private void Komponenta_Cancel(object sender, ZmenaStrukturyGrafuCancelEventArgs ec)
        {
            string s = (ec.Objekt.GetType().ToString() == "ObycejnyGraf.GVrchol")
                        ? "vrchol " + ((GVrchol)ec.Objekt).Nazev
                        : "hranu " + ((GHrana)ec.Objekt).Nazev;

            ec.Cancel =
              (MessageBox.Show("Opravdu chcete odstranit " + s + "?",
                     "Potvrzení odstranění",
                     MessageBoxButtons.OKCancel,
                     MessageBoxIcon.Warning)

                        == DialogResult.OK) ? false : true;
        }

        #endregion
        /// <summary>
        /// Událost btnKonec po kliku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKonec_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Událost dotazení se zda chceme ukončit aplikaci 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || e.CloseReason == CloseReason.WindowsShutDown)
                return;
            if (MessageBox.Show("Opravdu chcete ukončit aplikaci?", "Konec programu",
                         MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                               MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
        }
        #region vypocet cest
        /// <summary>
        /// Vypocet nejkratších a nejspolehlivějších cest po grafu
        /// </summary>
        /// <param name="sender">tsmiNejkratsiCesta, tsmiNejspolehlivejsiCesta</param>
        /// <param name="e"></param>
        private void tsmiCesta_Click(object sender, EventArgs e)
        {
            using (FrmVyberDvouVrcholu DvaVrcholy = new
                        FrmVyberDvouVrcholu(Komponenta.Graf,
                                             "Vyberte Počátečný a koncový vrchol cesty.",
                                             "Počátečný vrchol cesty", "Koncový vrchol cesty"))
            {
                if (DvaVrcholy.ShowDialog() == DialogResult.OK)
                {
                    v1 = DvaVrcholy.PrvniIncidencniVrchol;
                    v2 = DvaVrcholy.DruhyIncidencniVrchol;
                    // The previous path gets its own colours back before a new one is coloured.
                    foreach (var barva in barvyCesty)
                        if (barva.Key is GVrchol) (barva.Key as GVrchol).BarvaVyplne = barva.Value;
                        else (barva.Key as GHrana).Barva = barva.Value;
                    barvyCesty.Clear();
                    try
                    {
                            string cesta="";
                           AdsObousmernySeznam<IPrvekGrafu> seznam = null;
                            if (sender == tsmiNejkratsiCesta)
                            {
                                cesta = "Délka cesty: ";
                                MessageBox.Show("Dojde k pokusu o vypočítání nejkratší cesty. Graf musí být obyčejný,souvislý na hledané cestě a ohodnocení hran musí být z intervalu (0 ; nekonečno) kromě.", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                seznam = CestyNaGrafech<GVrchol, GHrana, double, double, double>.NejkratsiCesta(Komponenta.Graf, v1, v2, x => x);
                                
                            }
                            else if (sender == tsmiNejspolehlivejsiCesta)
                            {
                                cesta = "Spolehlivost cesty: ";
                                MessageBox.Show("Dojde k pokusu o vypočítání nejspolehlivější cesty. Graf musí být obyčejný,souvislý na hledané cestě a ohodnocení hran musí být z intervalu <0 ; 1> včetně.", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                seznam = CestyNaGrafech<GVrchol, GHrana, double, double, double>.NejspolehlivejsiCesta(Komponenta.Graf, v1, v2, x => x);
                                
                            }
                            string smer = "Směr cesty: ";
                            string vyvod = cesta + seznam.ZpristupniPosledni().Tag.ToString();

                            foreach (IPrvekGrafu p in seznam)
                            {
                                smer += p.ToString();
                                if (p is GVrchol)
                                {
                                    barvyCesty[p] = (p as GVrchol).BarvaVyplne;
                                    (p as GVrchol).BarvaVyplne = Color.Red;
                                }
                                else
                                {
                                    barvyCesty[p] = (p as GHrana).Barva;
                                    (p as GHrana).Barva = Color.Red;
                                }
                            }
                            MessageBox.Show(smer + ". " + vyvod);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    
                }
            }
        }
      #endregion
    }
}
