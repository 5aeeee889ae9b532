using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using KresliciPlatno;
using FENTEDOR.Matematika.Geometrie2D;
using FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace;
using FENTEDOR.DatoveStruktury.Tabulky;
using ObycejnyGraf.Properties;
namespace ObycejnyGraf
{
    public partial class ObycejnyGraf : UserControl, IVlastnikGrafu
    {
        /// <summary>
        /// Maps between real (graph) coordinates and canvas pixels; every draw and hit test goes
        /// through it, so its pixel span must follow the canvas size.
        /// </summary>
        private SouradnySystem2D ss;
        private GGraf graf;
        private Bod<int> souradniceKurzoru;
        /// <summary>
        /// Last pixel position seen while dragging; each MouseMove pans by the difference from it
        /// and then overwrites it.
        /// </summary>
        private Bod<int> rollovaciSouradnice = new Bod<int>();
        /// <summary>
        /// True while the left button is held on the canvas; MouseMove then pans instead of
        /// redrawing the highlighted element.
        /// </summary>
        private bool rezRoll;
        /// <summary>
        /// True between the first and second Ctrl+right click of edge creation; iv1 holds the first
        /// vertex meanwhile and left-click edits are blocked.
        /// </summary>
        private bool rezPridHra;
        private GVrchol iv1, iv2;
        private IPrvekGrafu aktualniPrvek;
        /// <summary>
        /// Element highlighted on the previous mouse move, so only a change of element triggers a
        /// redraw and its flag can be cleared.
        /// </summary>
        private IPrvekGrafu preAktualniPrvek;
        private TypRezmimuPrace rezimPrace = TypRezmimuPrace.PraceSVrcholy;
        private bool grafickaEditaceStruktury = true;
        private bool vykreslovaniAktivnihoPrvku = true;
        private string cestaKeKonfiguracnimuSouboru = "nastaveni.bin";
        private Keys controlPridavaciRezim = Keys.Control;
        private Keys controlOdstranovaciRezim = Keys.Alt;
        private Keys controlEditacniRezim = Keys.Shift;

        /// <summary>
        /// Vytvoří komponentu s implicitní konfigurací
        /// </summary>
        public ObycejnyGraf()
        {
            // Must run first: kpPlatno is created here and its size is read just below.
            InitializeComponent();
            graf = new GGraf(this);
            ss = new SouradnySystem2D();
            souradniceKurzoru = new Bod<int>();
            // The pixel span starts at the canvas size; the real range of 80 by 40 units is then
            // spread over it.
            ss.RozpetiPX = kpPlatno.Width;
            ss.RozpetiPY = kpPlatno.Height;
            ss.RealMinX = -40;
            ss.RealMaxX = 40;
            ss.RealMinY = -20;
            ss.RealMaxY = 20;
            // Set before the properties below, but those setters do not save, so the defaults are
            // not written to the file here.
            AutomatickeUkladaniNacitaniKonfigurace = true;
            OhodnoceniHrany = 1.0;
            kpPlatno.BackColor = Color.White;
            BarvaOsy = Color.Gray;
            VnejsiBarvaVrcholu = Color.Blue;
            VnitrniBarvaVrcholu = Color.White;
            BarvaHrany = Color.Black;
            BarvaTextuVrcholu = Color.Black;
            BarvaTextuHrany = Color.Black;
            BarvaAktivnihoPrvku = Color.Red;
            VelikostVrcholu = 10;
            FontVrcholu = new Font("arial", 9.0f);
            ZobrazitTextVrcholu = true;
            TloustkaHrany = 3;
            FontHrany = new Font("arial", 9.0f);
            ZobrazitTextHrany = true;
        }

        /// <summary>
        /// Událost je spuštěna při změně struktury grafu (odstranění/vložení/úprava vrcholu/hrany)
        /// </summary>
        [Description("Událost je spuštěna při změně struktury grafu (odstranění/vložení/úprava vrcholu/hrany).")]
        [Category("Události")]
        [Browsable(true)]
        public event ZmenaStrukturyGrafuEventHandler ZmenaStrukturyGrafu;

        /// <summary>
        /// Událost je spuštěna před pokusem o odstranění vrcholu/hrany
        /// </summary>
        [Description("Událost je spuštěna před pokusem o odstranění vrcholu/hrany.")]
        [Category("Události")]
        [Browsable(true)]
        public event ZmenaStrukturyGrafuCancelEventHandler OdstraneniPrvku;

        /// <summary>
        /// Umožní grafickou editaci struktury grafu (Komponenta komunikuje s okolím pomocí událostí)
        /// </summary>
        [Description("Umožní grafickou editaci struktury grafu (Komponenta komunikuje s okolím pomocí událostí).")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool GrafickaEditaceStruktury { get => grafickaEditaceStruktury; set => grafickaEditaceStruktury = value; }

        /// <summary>
        /// Umožní grafické vykreslování aktivního prvku grafu dle platného režimu práce
        /// </summary>
        [Description("Umožní grafické vykreslování aktivního prvku grafu dle platného režimu práce.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool VykreslovaniAktivnihoPrvku { get => vykreslovaniAktivnihoPrvku; set => vykreslovaniAktivnihoPrvku = value; }

        /// <summary>
        /// (Viz CestaKeKonfiguracnimuSouboru)
        /// </summary>
        [Description("Umožní automatické ukládání konfiguračních údajů při jejich změně do konfiguračního souboru" +
            "dle vlastnosti CestaKeKonfiguracnimuSouboru. Dále umožňuje automatické načítání z tohoto souboru" +
            "při startu aplikace")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool AutomatickeUkladaniNacitaniKonfigurace { get; set; }

        /// <summary>
        /// Cesta ke konfiguračnímu souboru komponenty s koncovkou *.bin. 
        /// V případě, že soubor neexistuje, použije se implicitní konfigurace komponenty
        /// </summary>
        [Description("Cesta ke konfiguračnímu souboru komponenty s koncovkou *.bin." +
            "V případě, že soubor neexistuje, použije se implicitní konfigurace komponenty.")]
        [Category("Konfigurace komponenty")]
        [Browsable(true)]
        public string CestaKeKonfiguracnimuSouboru
        {
            get => cestaKeKonfiguracnimuSouboru;
            set
            {
                // A path without ".bin" is ignored silently and the previous path is kept; the
                // check only looks for the text anywhere in the string, e.g. "a.bin.txt" passes.
                if (value.Contains(".bin"))
                    cestaKeKonfiguracnimuSouboru = value;
                else return;
                // Loading happens on every accepted assignment, including the designer setting the
                // value at startup, which is how a saved configuration reaches a new control. The
                // property has no default value, so the designer writes that assignment even for
                // the path the field starts with.
                if (AutomatickeUkladaniNacitaniKonfigurace)
                {
                    try
                    {
                        RozbalPrepravku(BinarniDatovyModul.GetInstance.NactiNastaveni(CestaKeKonfiguracnimuSouboru));
                        VykresliPictureBoxy();
                        kpPlatno.Invalidate();
                    }
                    catch (Exception)
                    {
                        // A missing or unreadable file only leaves the current settings as they
                        // are; the message is shown instead of throwing so the designer or form
                        // can still load.
                        MessageBox.Show("Soubor " + value + " nebyl doposud vytvořen nebo není validní konfigurací komponenty. Použije se" +
                        "Implicitní nastavení. Po změně konfigurace se nová konfigurace automaticky uloží.",
                        "Automatické načtení konfiguračního souboru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
        }

        /// <summary>
        /// Barva osy komponenty
        /// </summary>
        [Description("Barva osy komponenty.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(typeof(Color), "Gray")]
        [Browsable(true)]
        public Color BarvaOsy { get => barvaOsy; set => barvaOsy = value; }

        /// <summary>
        /// Vnější barva vrcholu
        /// </summary>
        [Description("Vnější barva vrcholu.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(typeof(Color), "Blue")]
        [Browsable(true)]
        public Color VnejsiBarvaVrcholu { get => vnejsiBarvaVrcholu; set => vnejsiBarvaVrcholu = value; }

        /// <summary>
        /// Vnitřní barva vrcholu
        /// </summary>
        [Description("Vnitřní barva vrcholu.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(typeof(Color), "White")]
        [Browsable(true)]
        public Color VnitrniBarvaVrcholu { get => vnitrniBarvaVrcholu; set => vnitrniBarvaVrcholu = value; }

        /// <summary>
        /// Barva hrany
        /// </summary>
        [Description("Barva hrany.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(typeof(Color), "Black")]
        [Browsable(true)]
        public Color BarvaHrany { get => barvaHrany; set => barvaHrany = value; }

        /// <summary>
        /// Barva textu vrcholu
        /// </summary>
        [Description("Barva textu vrcholu.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(typeof(Color), "Black")]
        [Browsable(true)]
        public Color BarvaTextuVrcholu { get => barvaTextuVrcholu; set => barvaTextuVrcholu = value; }

        /// <summary>
        /// Barva textu hrany
        /// </summary>
        [Description("Barva textu hrany.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(typeof(Color), "Black")]
        [Browsable(true)]
        public Color BarvaTextuHrany { get => barvaTextuHrany; set => barvaTextuHrany = value; }

        /// <summary>
        /// Barva aktivního prvku
        /// </summary>
        [Description("Barva aktivního prvku.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(typeof(Color), "Red")]
        [Browsable(true)]
        public Color BarvaAktivnihoPrvku { get => barvaAktivnihoPrvku; set => barvaAktivnihoPrvku = value; }

        /// <summary>
        /// Velikost vrcholu v pixelech
        /// </summary>
        [Description("Velikost vrcholu v pixelech.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(10)]
        [Browsable(true)]
        public int VelikostVrcholu { get => velikostVrcholu; set => velikostVrcholu = value; }

        /// <summary>
        /// Font vrcholu
        /// </summary>
        [Description("Font vrcholu.")]
        [Category("Konfigurace komponenty")]
        [Browsable(true)]
        public Font FontVrcholu { get => fontVrcholu; set => fontVrcholu = value; }

        /// <summary>
        /// Zobrazení textu vrcholu (true = zobrazená/ false = skrytá)
        /// </summary>
        [Description("Zobrazení (vykreslení) textu vrcholu.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool ZobrazitTextVrcholu { get => zobrazitTextVrcholu; set => zobrazitTextVrcholu = value; }

        /// <summary>
        /// Tloušťka hrany v pixelech
        /// </summary>
        [Description("Tloušťka hrany v pixelech.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(3)]
        [Browsable(true)]
        public int TloustkaHrany { get => tloustkaHrany; set => tloustkaHrany = value; }

        /// <summary>
        /// Ohodnocení hran grafu
        /// </summary>
        [Description("Ohodnocení hrany.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(1)]
        [Browsable(true)]
        public double OhodnoceniHrany { get => ohodnoceniHrany; set => ohodnoceniHrany = value; }

        /// <summary>
        /// Font textu hrany
        /// </summary>
        [Description("Font hrany.")]
        [Category("Konfigurace komponenty")]
        [Browsable(true)]
        public Font FontHrany { get => fontHrany; set => fontHrany = value; }

        /// <summary>
        /// Zobrazení textu hrany (true = zobrazená/ false = skrytá)
        /// </summary>
        [Description("Zobrazení (vykreslení) textu hrany.")]
        [Category("Konfigurace komponenty")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool ZobrazitTextHrany { get => zobrazitTextHrany; set => zobrazitTextHrany = value; }

        /// <summary>
        /// Aktuální režim práce (editace hran nebo editace vrcholů)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TypRezmimuPrace RezimPrace
        {
            get => rezimPrace;
            set
            {
                // The setter does not assign value; it toggles through the same handler as the
                // button, so the icon and mode stay in step. With only two modes, toggling on
                // inequality reaches the requested one.
                if (rezimPrace != value)
                    pbTypEditace_Click(kpPlatno, null);
            }
        }

        /// <summary>
        /// Model grafu uživatelské komponenty
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GGraf Graf
        {
            get => graf;
            private set
            {
                // Owner is set on the new graph so its redraw requests reach this control.
                graf = value;
                graf.Vlastnik = this;
                kpPlatno.Invalidate();
                // Raises the shared starting key for new edges by the loaded edge count plus one,
                // so keys of new edges stay clear of keys already used in the loaded graph.
                GHrana.ImplicitniKlic += value.SeznamHran.Mohutnost + 1;
            }
        }

        /// <summary>
        /// Vrací instanci použitého souřadného systému
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SouradnySystem2D SouradnySystem
        {
            get => ss;
        }

        /// <summary>
        /// Vrací souřadnice bodu před kterým je umístěn kurzor (kurzorem se myslí šipka)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Bod<int> SouradniceKurzoru { get => souradniceKurzoru; }

        /// <summary>
        /// Vrací referenci na prvek, který je aktuálně pod kurzorem
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPrvekGrafu AktivniPrvek
        {
            get => aktualniPrvek;
        }

        // Grafický vstupní prvek
        private KresliciPlatno.KresliciPlatno kpPlatno;
        // Otevření informací (informace.html)
        private PictureBox pbInformace;
        // Nastavení uživatelské komponenty
        private PictureBox pbNastaveni;
        // Přepínač mezi editací vrcholu a editací hran
        private PictureBox pbTypEditace;
        // Klíčové datové položky komponenty
        private Color barvaOsy;
        private Color vnejsiBarvaVrcholu;

        private Color vnitrniBarvaVrcholu;
        private Color barvaHrany;
        private Color barvaTextuVrcholu;
        private Color barvaTextuHrany;
        private Color barvaAktivnihoPrvku;
        private int velikostVrcholu;
        private Font fontVrcholu;
        private bool zobrazitTextVrcholu;
        private int tloustkaHrany;
        private double ohodnoceniHrany;
        private Font fontHrany;
        private bool zobrazitTextHrany;

        /// <summary>
        /// Metoda, která zavolá událost ZmenaStruktury
        /// </summary>
        /// <param name="sender">Odesílatel</param>
        /// <param name="e">Argumenty</param>
        protected void OnZmenaStrukturyGrafu(object sender, ZmenaStrukturyGrafuEventArgs e)
        {
            // Copied to a local first, so a handler removed on another thread between the null
            // check and the call cannot cause a null call.
            ZmenaStrukturyGrafuEventHandler handler = ZmenaStrukturyGrafu;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Metoda, která zavolá delegáta události OdstraneniPrvku
        /// </summary>
        /// <param name="sender">Odesílatel</param>
        /// <param name="e">Argumenty</param>
        protected void OnOdstraneniPrvku(object sender, ZmenaStrukturyGrafuCancelEventArgs e)
        {
            ZmenaStrukturyGrafuCancelEventHandler handler = OdstraneniPrvku;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        #region Metody renderující jednotlivé prvky grafu
        /// <summary>
        /// Vykreslení vrcholu grafu v daném grafickém objektu
        /// </summary>
        /// <param name="v">Vrchol, který má být vykreslen</param>
        /// <param name="g">Platno pro kreslení</param>
        private void VykresliVrchol(GVrchol v, Graphics g, bool aktivni = false)
        {
            // A highlighted vertex takes the active colour for the fill only; the outline keeps
            // its own colour.
            Color barvaVyplne = (v.JeAktivni) ? BarvaAktivnihoPrvku : v.BarvaVyplne;

            // Position is the centre in real coordinates; half the size is subtracted so the
            // circle is centred on it, e.g. size 10 at pixel (100, 50) gives a box from (95, 45).
            // The fill comes first, so the outline drawn over it stays visible.
            using (SolidBrush vypln = new SolidBrush(barvaVyplne))
                g.FillEllipse(vypln,
                     ss.R2PX(v.Souradnice.X) - v.Velikost / 2, ss.R2PY(v.Souradnice.Y) - v.Velikost / 2,
                     v.Velikost, v.Velikost);
            using (Pen ohraniceni = new Pen(v.BarvaOhraniceni, 1))
                g.DrawEllipse(ohraniceni,
                     ss.R2PX(v.Souradnice.X) - v.Velikost / 2, ss.R2PY(v.Souradnice.Y) - v.Velikost / 2,
                     v.Velikost, v.Velikost);
            // aktivni marks a highlight repaint drawn over the existing picture, and the label is
            // skipped so repeated repaints do not overdraw it.
            if (!aktivni)
            {
                // The label sits below the circle: a quarter of the font size plus half the vertex
                // size under the centre.
                if (v.ZobrazitText)
                    using (SolidBrush text = new SolidBrush(v.BarvaTextu))
                        g.DrawString(v.Nazev, v.FontTextu, text, new Point(ss.R2PX(v.Souradnice.X),
                            ss.R2PY(v.Souradnice.Y) + (int)v.FontTextu.Size / 4 + v.Velikost / 2));
            }
        }

        /// <summary>
        /// Vykreslení hrany grafu v daném grafickém objektu
        /// </summary>
        /// <param name="h">Hrana, která má být vykreslena</param>
        /// <param name="g">Platno pro kreslení</param>
        private void VykresliHranu(GHrana h, Graphics g, bool aktivni = false)
        {
            // A local copy that shadows the BarvaHrany field, holding the active colour or the
            // edge's own colour.
            Color barvaHrany = (h.JeAktivni) ? BarvaAktivnihoPrvku : h.Barva;
            using (Pen cara = new Pen(barvaHrany, h.Tloustka))
                g.DrawLine(cara, ss.R2PX(h.IncidencniVrchol1.Souradnice.X), ss.R2PY(h.IncidencniVrchol1.Souradnice.Y),
                    ss.R2PX(h.IncidencniVrchol2.Souradnice.X), ss.R2PY(h.IncidencniVrchol2.Souradnice.Y));
            // On a normal paint the weight is drawn at the midpoint of the line, moved 3 px right
            // and 2 px down so it does not lie on the line itself.
            if (!aktivni)
            {
                if (h.ZobrazitText)
                {
                    Bod<double> stred = FunkceGeometricke.StredUsecky(new Bod<double>(ss.R2PX(h.IncidencniVrchol1.Souradnice.X),
                        ss.R2PY(h.IncidencniVrchol1.Souradnice.Y)), new Bod<double>(ss.R2PX(h.IncidencniVrchol2.Souradnice.X),
                        ss.R2PY(h.IncidencniVrchol2.Souradnice.Y)));
                    using (SolidBrush text = new SolidBrush(h.BarvaTextu))
                        g.DrawString(h.Ohodnoceni.ToString(), h.FontTextu, text, (int)stred.X + 3, (int)stred.Y + 2);
                }
            }
            else
            {
                // When highlighting, the end vertices are drawn again because the thick line was
                // drawn over them.
                VykresliVrchol(h.IncidencniVrchol1, g, true);
                VykresliVrchol(h.IncidencniVrchol2, g, true);
            }
        }

        /// <summary>
        /// Vykreslení osy komponenty v daném grafickém objektu
        /// </summary>
        /// <param name="g">Platno pro kreslení</param>
        private void VykresliOsu(Graphics g)
        {
            // Vertical and horizontal lines through the real origin, drawn across the whole canvas
            // even when the origin is off screen.
            using (Pen os = new Pen(BarvaOsy, 1))
            {
                g.DrawLine(os, ss.R2PX(0d), 0, ss.R2PX(0d), kpPlatno.Height);
                g.DrawLine(os, 0, ss.R2PY(0d), kpPlatno.Width, ss.R2PY(0d));
            }
        }

        /// <summary>
        /// Vykreslení grafu v daném grafickém objektu
        /// </summary>
        /// <param name="g">Platno pro kreslení</param>
        private void VykresliGraf(Graphics g)
        {
            // Edges are drawn before vertices so that vertices cover the edge ends.
            foreach (IPrvekTabulky<GHrana, double> p in graf.SeznamHran)
            {
                VykresliHranu(p.Data, g);
            }
            foreach (GVrchol v in graf)
            {
                VykresliVrchol(v, g);
            }
        }
        
        /// <summary>
        /// Vykreslení pictureboxů komponenty
        /// </summary>
        private void VykresliPictureBoxy()
        {
            pbNastaveni.BackColor = BackColor;
            pbInformace.BackColor = BackColor;
            pbTypEditace.BackColor = BackColor;
        }
        #endregion Metody renderující jednotlivé prvky grafu

        #region Metody komponenty
        /// <summary>
        /// Metoda, která identifikuje objekt, jež je aktuálně pod kurzorem myši
        /// </summary>
        /// <param name="souradniceKurzoru"> Aktuání souřadnice kurzoru myši v reálných souřadnicích (body jsou zaokrouhleny !!) </param>
        private void NajdiAktualniPrvek(Bod<double> souradniceKurzoru)
        {
            // Kontrola zda je něco pod kurzorem
            double kurzorAobjekt = Double.MaxValue;
            // Cleared first so that an empty graph, or one with no edges in edge mode, yields
            // null.
            aktualniPrvek = null;
            if (rezimPrace == TypRezmimuPrace.PraceSVrcholy)
            {
                foreach (GVrchol v in Graf)
                {
                    double d = FunkceGeometricke.DelkaUsecky(souradniceKurzoru, v.Souradnice);
                    if (d < kurzorAobjekt)
                    {
                        kurzorAobjekt = d;
                        aktualniPrvek = v;
                    }
                }
            }
            else
            {
                foreach (IPrvekTabulky<GHrana, double> p in Graf.SeznamHran)
                {
                    GHrana h = p.Data;
                    // An edge is measured by the distance to its midpoint, not to the line, so
                    // near a long edge's end another edge may be picked.
                    double d = FunkceGeometricke.DelkaUsecky(souradniceKurzoru, FunkceGeometricke.StredUsecky(h.IncidencniVrchol1.Souradnice,
                        h.IncidencniVrchol2.Souradnice));
                    if (d < kurzorAobjekt)
                    {
                        kurzorAobjekt = d;
                        aktualniPrvek = h;
                    }
                }
            }
        }

        /// <summary>
        /// Metoda pro úpravu hran v dialogovém okně FrmHrana
        /// </summary>
        /// <param name="h">Hrana, jež má být upravena</param>
        /// <returns>true, když uživatel úpravu potvrdil</returns>
        public bool UpravHranu(GHrana h)
        {
            // Edits are expected to be applied to the passed object by the dialog; assigning the
            // parameter changes only the local reference.
            using (FrmHrana f = new FrmHrana(h))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    h = f.Hrana;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Metoda pro úpravu vrcholu v dialogovém okně FrmVrchol
        /// </summary>
        /// <param name="v">Vrchol, jež má být upraven</param>
        /// <returns>true, když uživatel úpravu potvrdil</returns>
        public bool UpravVrchol(GVrchol v)
        {
            using (FrmVrchol f = new FrmVrchol(v))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    v = f.Vrchol;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uloží a aplikuje konfiguraci komponenty (Nastavení)
        /// </summary>
        /// <param name="nastaveni"></param>
        private void ZmenNastaveni(NastaveniPrepravka nastaveni)
        {
            // The settings take effect before saving, so a save error still leaves them applied
            // but unsaved.
            RozbalPrepravku(nastaveni);
            if (AutomatickeUkladaniNacitaniKonfigurace)
            {
                // Repeats the setter check, because a path stored before that check could not pass
                // it.
                if (!cestaKeKonfiguracnimuSouboru.Contains(".bin"))
                    throw new ArgumentException("Cesta ke konfiguračnímu souboru není validní (soubor s koncovkou *.bin).");
                BinarniDatovyModul.GetInstance.UlozNastaveni(CestaKeKonfiguracnimuSouboru, nastaveni);
            }
            VykresliPictureBoxy();
            kpPlatno.Invalidate();
        }

        /// <summary>
        /// Metoda, která nacpe prvky komponenty do přepravky NastaveniPrepravka
        /// </summary>
        /// <returns>NastaveniPepravka s prvky komponenty</returns>
        private NastaveniPrepravka NaplnPrepravku()
        {
            // Argument order must match the NastaveniPrepravka constructor; every argument is a
            // colour, int, bool or font, so a swap would not be caught when building.
            return new NastaveniPrepravka(this.BackColor, BarvaOsy, VnejsiBarvaVrcholu,
                VnitrniBarvaVrcholu, BarvaHrany, BarvaTextuVrcholu,
                BarvaTextuHrany, BarvaAktivnihoPrvku, VelikostVrcholu, FontVrcholu,
                ZobrazitTextVrcholu, TloustkaHrany, OhodnoceniHrany, FontHrany,
                ZobrazitTextHrany);
        }

        /// <summary>
        /// Metoda, která rozbalí data z přepravky NastaveniPrepravka na prvky
        /// komponenty
        /// </summary>
        /// <param name="nastaveni">Přepravka s daty</param>
        private void RozbalPrepravku(NastaveniPrepravka nastaveni)
        {
            // The background is stored on the control itself and read again by the canvas paint
            // and the picture boxes.
            this.BackColor = nastaveni.BarvaPozadi;
            BarvaOsy = nastaveni.BarvaOsy;
            VnejsiBarvaVrcholu = nastaveni.VnejsiBarvaVrcholu;
            VnitrniBarvaVrcholu = nastaveni.VnitrniBarvaVrcholu;
            BarvaHrany = nastaveni.BarvaHrany;
            BarvaAktivnihoPrvku = nastaveni.BarvaAktivnihoPrvku;
            BarvaTextuVrcholu = nastaveni.BarvaTextuVrcholu;
            BarvaTextuHrany = nastaveni.BarvaTextuHrany;
            FontVrcholu = nastaveni.FontVrcholu;
            FontHrany = nastaveni.FontHrany;
            ZobrazitTextVrcholu = nastaveni.ZobrazitTextVrcholu;
            ZobrazitTextHrany = nastaveni.ZobrazitTextHrany;
            VelikostVrcholu = nastaveni.VelikostVrcholu;
            TloustkaHrany = nastaveni.TloustkaHrany;
            OhodnoceniHrany = nastaveni.OhodnoceniHrany;
        }

        /// <summary>
        /// Načte binární soubor a nastaví jeho obsah jako aktuální graf, pokud
        /// je validní a nevyhodí výjimku "ArgumentException" 
        /// </summary>
        /// <param name="cestaNazev">Cesta k souboru včetně prípony</param>
        public void NactiGrafBinarne(string cestaNazev)
        {
            GGraf ngraf = BinarniDatovyModul.GetInstance.NactiGraf(cestaNazev);
            if (ngraf != null)
                Graf = ngraf;
            else
                throw new ArgumentException("Soubor " + cestaNazev + " není platným souborem grafu.");
        }

        /// <summary>
        /// Uloží aktuální graf do binárního souboru
        /// </summary>
        /// <param name="cestaNazev">Cesta k souboru včetně přípony</param>
        public void UlozGrafBinarne(string cestaNazev)
        {
            BinarniDatovyModul.GetInstance.UlozGraf(cestaNazev, this.Graf);
        }

        /// <summary>
        /// Uloží aktuální graf do souboru podle parametru a daného modulu
        /// </summary>
        /// <param name="modul">Modul použitý k uložení</param>
        /// <param name="cestaNazev">Cesta k souboru včetně přípony</param>
        public void UlozGraf(IDatovyModul modul, string cestaNazev)
        {
            modul.UlozGraf(cestaNazev, Graf);
        }

        /// <summary>
        /// Načte soubor do člena graf (Graf) instance uživatelské komponenty ObycejnyGraf. V  případě,
        /// že soubor není validní, vyhazuje výjimku "ArgumentException"
        /// </summary>
        /// <param name="modul">Použitý datový modul</param>
        /// <param name="cestaNazev">Cesta k souboru včetně přípony</param>
        public void NactiGraf(IDatovyModul modul, string cestaNazev)
        {
            GGraf ngraf = modul.NactiGraf(cestaNazev);
            if (ngraf != null)
                Graf = ngraf;
            else
                throw new ArgumentException("Soubor " + cestaNazev + " není platným souborem grafu.");
        }
        #endregion Metody komponenty

        #region Obsluha událostí
        /// <summary>
        /// Překreslení komponenty na událost Paint - OnPaint
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The control draws nothing itself; it forwards the request to the canvas, which draws
            // everything.
            kpPlatno.Invalidate();
        }

        /// <summary>
        /// Událost volaná při vykreslení kp platna
        /// </summary>
        private void kpPlatno_Paint(object sender, PaintEventArgs e)
        {
            // Calls the control's own base OnPaint, not the canvas one, so Paint handlers of this
            // control also run while the canvas paints.
            base.OnPaint(e);
            // Draws on a new Graphics from the canvas, not on e.Graphics, and clears the whole
            // surface first.
            using (Graphics g = kpPlatno.CreateGraphics())
            {
                g.Clear(BackColor);
                VykresliOsu(g);
                VykresliGraf(g);
            }
        }

        /// <summary>
        /// Událost vyvolaná na pohyb myší nad platnem kp platna
        /// </summary>
        private void kpPlatno_MouseMove(object sender, MouseEventArgs e)
        {
            // Raises the control's MouseMove for outside handlers, with canvas coordinates.
            OnMouseMove(e);
            Bod<int> prevezmenySouradnicePX = new Bod<int>(e.X, e.Y);
            Bod<double> prevezmenySouradnicePR = ss.P2R(prevezmenySouradnicePX);
            // The cursor position is given to the nearest whole real unit, and the hit test uses
            // the same rounded point.
            souradniceKurzoru.X = (int)Math.Round(prevezmenySouradnicePR.X);
            souradniceKurzoru.Y = (int)Math.Round(prevezmenySouradnicePR.Y);
            NajdiAktualniPrvek(new Bod<double>(Math.Round(prevezmenySouradnicePR.X, 0), Math.Round(prevezmenySouradnicePR.Y, 0)));
            // While panning, highlighting is skipped; the whole canvas is repainted below anyway.
            if (!rezRoll && VykreslovaniAktivnihoPrvku && aktualniPrvek != null)
            {
                // Redraws only on a change of the nearest element. The new one is drawn first,
                // then the old one is reset, so where they overlap the old one ends up drawn on
                // top.
                if (preAktualniPrvek == null || preAktualniPrvek != aktualniPrvek)
                {
                    using (Graphics g = kpPlatno.CreateGraphics())
                    {
                        // The element type follows the mode, which NajdiAktualniPrvek also used,
                        // so the cast matches unless the mode changed between moves.
                        if (rezimPrace == TypRezmimuPrace.PraceSVrcholy)
                        {
                            (aktualniPrvek as GVrchol).JeAktivni = true;
                            VykresliVrchol(aktualniPrvek as GVrchol, g, true);
                        }
                        else
                        {
                            (aktualniPrvek as GHrana).JeAktivni = true;
                            VykresliHranu(aktualniPrvek as GHrana, g, true);
                        }
                        if (preAktualniPrvek is GVrchol)
                        {
                            (preAktualniPrvek as GVrchol).JeAktivni = false;
                            VykresliVrchol(preAktualniPrvek as GVrchol, g, true);
                        }
                        else if (preAktualniPrvek is GHrana)
                        {
                            (preAktualniPrvek as GHrana).JeAktivni = false;
                            VykresliHranu(preAktualniPrvek as GHrana, g, true);
                        }
                    }
                    preAktualniPrvek = aktualniPrvek;
                }
            }
            if (rezRoll)
            {
                // Pixel difference since the last move; Y is negated because screen Y grows down
                // while real Y grows up.
                ss.NavigacePosunPX(rollovaciSouradnice.X - e.X, -(rollovaciSouradnice.Y - e.Y));
                rollovaciSouradnice.X = e.X;
                rollovaciSouradnice.Y = e.Y;
                kpPlatno.Invalidate();
            }
        }

        /// <summary>
        /// Událost vyvolaná na klik myší nad platnem kp platna
        /// </summary>
        private void kpPlatno_MouseClick(object sender, MouseEventArgs e)
        {
            // Nastavení editace struktury grafu: lMOUSE+CTRL
            //          pozn: V režimu editace hran nelze vkládat nového vrchol                                                           
            if (e.Button == MouseButtons.Left && ModifierKeys == controlPridavaciRezim &&
                ModifierKeys != controlOdstranovaciRezim && rezimPrace == TypRezmimuPrace.PraceSVrcholy
                && ModifierKeys != controlEditacniRezim && GrafickaEditaceStruktury && !rezPridHra)
            {
                Bod<int> p = new Bod<int>(e.X, e.Y);
                // P2R is called twice with the same point; the coordinates are rounded, so
                // vertices lie on whole-unit positions.
                GVrchol v = new GVrchol(new SouradniceVrcholu(Math.Round(ss.P2R(p).X), Math.Round(ss.P2R(p).Y)));
                // New vertices take a copy of the current appearance settings; later setting
                // changes do not alter them unless the settings dialog resets them.
                v.BarvaOhraniceni = this.VnejsiBarvaVrcholu;
                v.BarvaTextu = this.BarvaTextuVrcholu;
                v.BarvaVyplne = this.VnitrniBarvaVrcholu;
                v.Velikost = this.VelikostVrcholu;
                v.ZobrazitText = this.ZobrazitTextVrcholu;
                v.FontTextu = this.FontVrcholu;
                try
                {
                    graf.VlozVrchol(v);
                    ZmenaStrukturyGrafuEventArgs argumentyZmeny = new ZmenaStrukturyGrafuEventArgs(v, TypZmenyStrukturyGrafu.VlozeniVrcholu);
                    OnZmenaStrukturyGrafu(this, argumentyZmeny);
                }
                catch (Exception exc)
                {
                    // Any insert failure, e.g. from the graph rejecting the vertex, is shown to
                    // the user; the event is raised only after a successful insert.
                    MessageBox.Show(exc.Message, "Chyba aplikace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Nastavení editace struktury grafu: rMOUSE+CTRL
            //          pozn. V režimu editace hran nelze vkládat nový vrchol
            if (e.Button == MouseButtons.Right && ModifierKeys == controlPridavaciRezim &&
                ModifierKeys != controlEditacniRezim && rezimPrace == TypRezmimuPrace.PraceSVrcholy && ModifierKeys != controlOdstranovaciRezim
                && GrafickaEditaceStruktury)
            {
                if (!rezPridHra)
                {
                    // With an empty graph iv1 is null; the second click then falls into the else
                    // branch below and resets.
                    iv1 = aktualniPrvek as GVrchol;
                    rezPridHra = true;
                    kpPlatno.Cursor = Cursors.Cross;
                }
                else
                {
                    iv2 = aktualniPrvek as GVrchol;
                    // A missing vertex or the same vertex clicked twice cancels the operation with
                    // no message, so self-loops are never added.
                    if (iv1 != null && iv2 != null && !ReferenceEquals(iv1, iv2))
                    {
                        bool pouzitaHrana = false;
                        // Checks the first vertex's neighbours in either direction so that no
                        // second edge links the same pair.
                        foreach (GHrana h in iv1.SeznamSousedu)
                        {
                            if (h.IncidencniVrchol1 == iv2 || h.IncidencniVrchol2 == iv2)
                            {
                                pouzitaHrana = true;
                            }
                        }
                        if (!pouzitaHrana)
                        {
                            // Double.MaxValue is passed to the constructor, and the weight is then
                            // set to the configured value below.
                            GHrana h = new GHrana(iv1, iv2, Double.MaxValue);
                            h.Tloustka = TloustkaHrany;
                            h.Ohodnoceni = OhodnoceniHrany;
                            h.ZobrazitText = ZobrazitTextHrany;
                            h.Barva = BarvaHrany;
                            h.BarvaTextu = BarvaTextuHrany;
                            h.FontTextu = FontHrany;
                            try
                            {
                                graf.VlozHranu(h, h.Klic);
                                rezPridHra = false;
                                iv1 = null;
                                iv2 = null;
                                // The event carries the edge looked up again by key in the graph,
                                // rather than the local object.
                                ZmenaStrukturyGrafuEventArgs argumentyZmeny = new ZmenaStrukturyGrafuEventArgs(graf.NajdiHranu(h.Klic), TypZmenyStrukturyGrafu.VlozeniHrany);
                                OnZmenaStrukturyGrafu(this, argumentyZmeny);
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(exc.Message, "Chyba aplikace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                rezPridHra = false;
                                iv1 = null;
                                iv2 = null;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Nelze přidávat násobné hrany", "Chyba aplikace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            rezPridHra = false;
                            iv1 = null;
                            iv2 = null;
                        }
                        // The cursor is reset after a finished attempt, whether or not the edge
                        // was added.
                        kpPlatno.Cursor = Cursors.Default;
                    }
                    else
                    {
                        iv1 = null;
                        iv2 = null;
                        rezPridHra = false;
                        kpPlatno.Cursor = Cursors.Default;
                    }
                }
            }
            // Nastavení editace struktury grafu: lMOUSE+SHIFT
            if (e.Button == MouseButtons.Left && ModifierKeys == controlEditacniRezim && ModifierKeys != controlPridavaciRezim
                && aktualniPrvek != null
                && ModifierKeys != controlOdstranovaciRezim && !rezPridHra && GrafickaEditaceStruktury)
            {
                // The event is raised only when the dialog was confirmed.
                if (aktualniPrvek is GVrchol)
                {
                    if (UpravVrchol(aktualniPrvek as GVrchol))
                    {
                        ZmenaStrukturyGrafuEventArgs argumentyZmeny = new ZmenaStrukturyGrafuEventArgs(aktualniPrvek, TypZmenyStrukturyGrafu.EditaceVrcholu);
                        OnZmenaStrukturyGrafu(this, argumentyZmeny);
                    }
                }
                else
                {
                    if (UpravHranu(aktualniPrvek as GHrana))
                    {
                        ZmenaStrukturyGrafuEventArgs argumentyZmeny = new ZmenaStrukturyGrafuEventArgs(aktualniPrvek, TypZmenyStrukturyGrafu.EditaceHrany);
                        OnZmenaStrukturyGrafu(this, argumentyZmeny);
                    }
                }
            }
            // Nastavení editace struktury grafu: lMOUSE+ALT
            if (e.Button == MouseButtons.Left && ModifierKeys == controlOdstranovaciRezim && ModifierKeys != controlEditacniRezim
                && aktualniPrvek != null
                && ModifierKeys != controlPridavaciRezim && !rezPridHra && GrafickaEditaceStruktury)
            {
                if (aktualniPrvek is GVrchol)
                {
                    // Only vertices of degree 0 are removed; a vertex with edges is silently left,
                    // and its edges must be removed first in edge mode.
                    if ((aktualniPrvek as GVrchol).Stupen == 0)
                    {
                        ZmenaStrukturyGrafuCancelEventArgs argumentyOdstraneni = new ZmenaStrukturyGrafuCancelEventArgs(aktualniPrvek);
                        OnOdstraneniPrvku(this, argumentyOdstraneni);
                        if (argumentyOdstraneni.Cancel == false)
                        {
                            GVrchol v = graf.OdstranVrchol((aktualniPrvek as GVrchol).Klic);
                            // The removed vertex must not be redrawn as the previous highlight.
                            preAktualniPrvek = null;
                            ZmenaStrukturyGrafuEventArgs argumentyZmeny = new ZmenaStrukturyGrafuEventArgs(v, TypZmenyStrukturyGrafu.OdstraneniVrcholu);
                            OnZmenaStrukturyGrafu(this, argumentyZmeny);
                        }
                    }
                }
                else
                {
                    ZmenaStrukturyGrafuCancelEventArgs argumentyOdstraneni = new ZmenaStrukturyGrafuCancelEventArgs(aktualniPrvek);
                    OnOdstraneniPrvku(this, argumentyOdstraneni);
                    if (argumentyOdstraneni.Cancel == false)
                    {
                        GHrana h = graf.OdstranHranu((aktualniPrvek as GHrana).Klic);
                        preAktualniPrvek = null;
                        ZmenaStrukturyGrafuEventArgs argumentyZmeny = new ZmenaStrukturyGrafuEventArgs(h, TypZmenyStrukturyGrafu.OdstraneniHrany);
                        OnZmenaStrukturyGrafu(this, argumentyZmeny);
                    }
                }
            }
        }

        /// <summary>
        /// Událost spuštěna na podržení tlačítka myší na platně kp platna
        /// </summary>
        private void kpPlatno_MouseDown(object sender, MouseEventArgs e)
        {
            // Any left press starts panning, including the press of a Ctrl, Shift or Alt click; a
            // click with no movement does not pan.
            if (e.Button == MouseButtons.Left)
            {
                rezRoll = true;
                rollovaciSouradnice.X = e.X;
                rollovaciSouradnice.Y = e.Y;
                kpPlatno.Cursor = Cursors.SizeAll;
            }
        }

        /// <summary>
        /// Událost spuštěna na pustění tlačítka myší na platně kp platna
        /// </summary>
        private void kpPlatno_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && rezRoll)
            {
                rezRoll = false;
                // Restores the cross cursor if an edge is still being added, since the pan cursor
                // replaced it.
                if (rezPridHra)
                    kpPlatno.Cursor = Cursors.Cross;
                else
                    kpPlatno.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Událost vyvolaná na pohyb kolečkem myši nad platnem kp platna
        /// </summary>
        private void kpPlatno_MouseWheel(object sender, MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A standard wheel step of 120 gives a zoom step of -12; scrolling up thus passes a
            // negative value.
            ss.NavigaceZoom(-(e.Delta / 10));
            kpPlatno.Invalidate();
        }

        /// <summary>
        /// Událost vyvolaná na stisk klávesnice nad platnem kp platna
        /// </summary>
        private void kpPlatno_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
            bool prekresli = false;
            // Page Down and Page Up zoom by fixed steps; arrow keys pan by 15 in the opposite sign
            // to the direction, as NavigacePosun expects.
            if (e.KeyCode == Keys.Next)
            {
                ss.NavigaceZoom(4);
                e.Handled = true;
                prekresli = true;
            }
            if (e.KeyCode == Keys.Prior)
            {
                ss.NavigaceZoom(-4);
                e.Handled = true;
                prekresli = true;
            }
            if (e.KeyCode == Keys.Up)
            {
                ss.NavigacePosun(0, -15);
                e.Handled = true;
                prekresli = true;
            }
            if (e.KeyCode == Keys.Left)
            {
                ss.NavigacePosun(15, 0);
                e.Handled = true;
                prekresli = true;
            }
            if (e.KeyCode == Keys.Down)
            {
                ss.NavigacePosun(0, 15);
                e.Handled = true;
                prekresli = true;
            }
            if (e.KeyCode == Keys.Right)
            {
                ss.NavigacePosun(-15, 0);
                e.Handled = true;
                prekresli = true;
            }
            if (prekresli)
                kpPlatno.Invalidate();
        }

        /// <summary>
        /// Uložení nových rozměrů souřadného systému a překreslení na událost Resize kp platna
        /// </summary>
        private void kpPlatno_Resize(object sender, EventArgs e)
        {
            // Keeps the pixel span equal to the canvas so the real to pixel mapping fills it after
            // a resize.
            ss.RozpetiPX = kpPlatno.Width;
            ss.RozpetiPY = kpPlatno.Height;
            kpPlatno.Invalidate();
        }

        /// <summary>
        /// Obslužná metoda události kliknutí na pbNastaveni (FrmNastaveni)
        /// </summary>
        private void pbNastaveni_Click(object sender, EventArgs e)
        {
            using (FrmNastaveni nastaveniKomponenty = new FrmNastaveni(NaplnPrepravku()))
            {
                if (nastaveniKomponenty.ShowDialog() == DialogResult.OK)
                {
                    ZmenNastaveni(nastaveniKomponenty.Nastaveni);
                    // Reset also applies the new appearance to existing vertices and edges;
                    // otherwise only new elements use it. Edge weights are not reset.
                    if (nastaveniKomponenty.Reset)
                    {
                        foreach (GVrchol v in Graf)
                        {
                            v.BarvaOhraniceni = VnejsiBarvaVrcholu;
                            v.BarvaVyplne = VnitrniBarvaVrcholu;
                            v.BarvaTextu = BarvaTextuVrcholu;
                            v.FontTextu = FontVrcholu;
                            v.Velikost = VelikostVrcholu;
                            v.ZobrazitText = ZobrazitTextVrcholu;
                        }

                        foreach (IPrvekTabulky<GHrana, double> p in Graf.SeznamHran)
                        {
                            GHrana h = p.Data;
                            h.Barva = BarvaHrany;
                            h.BarvaTextu = BarvaTextuHrany;
                            h.FontTextu = FontHrany;
                            h.Tloustka = TloustkaHrany;
                            h.ZobrazitText = ZobrazitTextHrany;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Obslužná metoda události kliknutí na pbInformace
        /// </summary>
        private void pbInformace_Click(object sender, EventArgs e)
        {
            using (Process p = new Process())
            {
                p.StartInfo.FileName = "iexplore.exe";
                // The path is built from the current working directory, not the application
                // folder, so it depends on where the process was started.
                p.StartInfo.Arguments = Directory.GetCurrentDirectory() + @"/informace/informace.html";
                p.Start();
            }
        }

        /// <summary>
        /// Obslužná metoda události kliknutí na pbTypEditace
        /// </summary>
        private void pbTypEditace_Click(object sender, EventArgs e)
        {
            // Switching mode does not clear the highlight; the next mouse move finds an element of
            // the new type.
            if (rezimPrace == TypRezmimuPrace.PraceSVrcholy)
            {
                pbTypEditace.BackgroundImage = Resources.editace_hran;
                rezimPrace = TypRezmimuPrace.PraceSHranami;
            }
            else
            {
                pbTypEditace.BackgroundImage = Resources.editace_vrcholu;
                rezimPrace = TypRezmimuPrace.PraceSVrcholy;
            }
        }
        #endregion Obsluha událostí

        /// <summary>
        /// Překreslení komponenty na žádost grafu
        /// </summary>
        void IVlastnikGrafu.Invalidate()
        {
            // Invalidates this control; OnPaint then forwards it to the canvas.
            Invalidate();
        }
    }
}
