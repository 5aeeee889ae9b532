using System.Windows.Forms;
using FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace;
using ObycejnyGraf;
using FENTEDOR.OperacniVyzkum.TeorieGrafu;

namespace Graf
{
    /// <summary>
    /// Hlavní formulář aplikace
    /// </summary>
    public partial class FrmHlavni : Form
    {
        /// <summary>
        /// Konstruktor Formuláře pro třídu FrmHlavni
        /// tj. pro hlavní formulář
        /// </summary>
        public FrmHlavni()
        {
            InitializeComponent();
            // Both lists are sorted, so they order and show items by their Nazev; edit handlers
            // remove and re-add an item so it re-sorts.
            lbSeznamVrcholu.DisplayMember = "Nazev";
            lbSeznamHran.DisplayMember = "Nazev";
            
        }
    }
}
