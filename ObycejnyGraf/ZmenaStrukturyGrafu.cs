using System;
using System.ComponentModel;
using FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace;

namespace ObycejnyGraf
{
    /// <summary>
    /// Typ změny struktury grafu
    /// </summary>
    public enum TypZmenyStrukturyGrafu
    {
        VlozeniVrcholu,
        EditaceVrcholu,
        OdstraneniVrcholu,
        VlozeniHrany,
        EditaceHrany,
        OdstraneniHrany
    }

    /// <summary>
    /// Argumenty události ZmenaStrukturyGrafu
    /// </summary>
    public class ZmenaStrukturyGrafuEventArgs : EventArgs
    {
        /// <summary>
        /// Vrchol nebo hrana, jichž se změna týká
        /// </summary>
        public IPrvekGrafu Objekt { get; }

        /// <summary>
        /// Typ změny
        /// </summary>
        public TypZmenyStrukturyGrafu TypZmeny { get; }

        public ZmenaStrukturyGrafuEventArgs(IPrvekGrafu objekt, TypZmenyStrukturyGrafu typZmeny)
        {
            Objekt = objekt;
            TypZmeny = typZmeny;
        }
    }

    /// <summary>
    /// Argumenty události OdstraneniPrvku; Cancel = true odstranění zruší
    /// </summary>
    public class ZmenaStrukturyGrafuCancelEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Vrchol nebo hrana, které mají být odstraněny
        /// </summary>
        public IPrvekGrafu Objekt { get; }

        public ZmenaStrukturyGrafuCancelEventArgs(IPrvekGrafu objekt)
        {
            Objekt = objekt;
        }
    }

    public delegate void ZmenaStrukturyGrafuEventHandler(object sender, ZmenaStrukturyGrafuEventArgs e);

    public delegate void ZmenaStrukturyGrafuCancelEventHandler(object sender, ZmenaStrukturyGrafuCancelEventArgs e);
}
