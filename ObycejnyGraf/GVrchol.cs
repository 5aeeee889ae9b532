using System;

namespace ObycejnyGraf
{
    /// <summary>
    /// Typ standardniho vrcholu
    /// </summary>
    [Serializable()]
    public class GVrchol : FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace.Vrchol<double, double, double>
    {
        #region Staticke atributy

        /// <summary>
        /// Slouzi ke generovani nazvu nove vytvorenych vrcholu.
        /// </summary>
        private static int i = 0;

        #endregion

        #region Privatni atributy

        /// <summary>
        /// Nazev vrcholu (nepovinny, defaultni je v0,v1,v2...)
        /// </summary>
        private string nazev;

        /// <summary>
        /// Klic vrcholu. Formatka : x = pro PI<x<=PI/2, y = pro PI/2<x<=PI, z = pro -PI/2<x<=0 a nakonec w = pro 0<x<=PI/2. Formatka klice v equacich (x,y,z,w)=(1,2,3,4) a klic je vytvoren tak, ze se napise zCizlo, yCislo, xCilso, wCislo.
        /// </summary>
        private double klic;

        /// <summary>
        /// Slouzi jako reference na vlastnika tohoto vrcholu.(nutne je zavolat metodu nastaveniVlastnika !)
        /// </summary>
        internal GGraf vlastnikVrcholu;

        #endregion

        #region Atributy teto tridy
        
        /// <summary>
        /// Udava "jméno" vrcholu, tudiz nazev musi byt jedinecny !
        /// </summary>
        public string Nazev
        {
            get { return nazev; }
            set
            {
                // The view is repainted only on a real change. The view is reached through the
                // owner, so a standalone vertex repaints nothing.
                if (nazev != value)
                {
                    nazev = value;
                    


                    //Tohle je osetreni zda se prepravka nepouziva jako samostatny objekt.
                    if(vlastnikVrcholu!=null)
                        if (vlastnikVrcholu.Vlastnik != null)
                            vlastnikVrcholu.Vlastnik.Invalidate();
                }
            }
        }

        SouradniceVrcholu souradnice;

        /// <summary>
        /// Udava pozici vrcholu v prostoru.
        /// </summary>
        public SouradniceVrcholu Souradnice
        {
            get { return souradnice; }
            set
            {
                // Only an actual change of position is handled. The value is compared by X and Y,
                // not by reference.
                if (souradnice.X != value.X || souradnice.Y != value.Y)
                {
                    // The owner finds vertices by key, and the key is derived from the position.
                    // The vertex must therefore be removed under its old key before souradnice
                    // changes, and inserted again under the new key afterwards. Reversing this
                    // order would leave the owner holding an entry under a stale key.
                    if (vlastnikVrcholu != null)
                    {
                        //Odstrani sebe vlastniho
                        vlastnikVrcholu.OdstranVrchol(Klic);

                        // The position is assigned after the removal and before the key is
                        // recomputed, because GetKlic reads Souradnice.
                        souradnice = value;

                        //Aktualizace klice
                        klic = this.GetKlic(Souradnice.X, Souradnice.Y);


                        //Zase se prida s aktualizovaninym klicem
                        vlastnikVrcholu.VlozVrchol(this);
                    }
                    else
                    {
                        // A vertex without an owner only needs its key recomputed. There is
                        // nothing to remove from or reinsert into.
                        souradnice = value;

                        //Aktualizace klice
                        klic = this.GetKlic(Souradnice.X, Souradnice.Y);
                    }


                    //Tohle je osetreni zda se prepravka nepouziva jako samostatny objekt.
                    if (vlastnikVrcholu != null)
                        if (vlastnikVrcholu.Vlastnik != null)
                            vlastnikVrcholu.Vlastnik.Invalidate();

                }
            }
        }


        /// <summary>
        /// Udava klic daneho vrcholu.
        /// </summary>
        public double Klic
        {
            // This is read-only. The key changes only through the Souradnice setter or the
            // constructor, which keeps it consistent with the stored position.
            get { return klic; }
        }

        System.Drawing.Font fontTextu;

        /// <summary>
        /// Nastavuje font textu.
        /// </summary>
        public System.Drawing.Font FontTextu
        {
            get { return fontTextu; }
            set
            {
                // Fonts are compared by reference, so assigning a different Font instance always
                // triggers a repaint.
                if (fontTextu != value)
                {
                    fontTextu = value;


                    //Tohle je osetreni zda se prepravka nepouziva jako samostatny objekt.
                    if (vlastnikVrcholu != null)
                        if (vlastnikVrcholu.Vlastnik != null)
                            vlastnikVrcholu.Vlastnik.Invalidate();
                }
            }
        }
        
        System.Drawing.Color barvaTextu;

        /// <summary>
        /// Nastavuje barvu textu.
        /// </summary>
        public System.Drawing.Color BarvaTextu
        {
            get { return barvaTextu; }
            set
            {
                if (barvaTextu != value)
                {
                    barvaTextu = value;


                    //Tohle je osetreni zda se prepravka nepouziva jako samostatny objekt.
                    if (vlastnikVrcholu != null)
                        if (vlastnikVrcholu.Vlastnik != null)
                            vlastnikVrcholu.Vlastnik.Invalidate();
                }
            }
        }
        bool zobrazitText;

        /// <summary>
        /// Nastavuje zda se ma zobrazovat text daneho vrcholu.
        /// </summary>
        public bool ZobrazitText
        {
            get { return zobrazitText; }
            set 
            {
                if (zobrazitText != value)
                {
                    zobrazitText = value;


                    //Tohle je osetreni zda se prepravka nepouziva jako samostatny objekt.
                    if (vlastnikVrcholu != null)
                        if (vlastnikVrcholu.Vlastnik != null)
                            vlastnikVrcholu.Vlastnik.Invalidate();
                }
            }
        }

        int velikost;

        /// <summary>
        /// Nastavuje velikost vnejsiho kruhu daneho vrcholu.
        /// </summary>
        public int Velikost
        {
            get { return velikost; }
            set
            {
                // No range check is done here. Zero or negative sizes are stored as given.
                if (velikost != value)
                {
                    velikost = value;


                    //Tohle je osetreni zda se prepravka nepouziva jako samostatny objekt.
                    if (vlastnikVrcholu != null)
                        if (vlastnikVrcholu.Vlastnik != null)
                            vlastnikVrcholu.Vlastnik.Invalidate();
                }
            }
        }

        System.Drawing.Color barvaOhraniceni;

        /// <summary>
        /// Nastavuje barvu ohraniceni vnejsiho kurhu vrcholu.
        /// </summary>
        public System.Drawing.Color BarvaOhraniceni
        {
            get { return barvaOhraniceni; }
            set
            {
                if (barvaOhraniceni != value)
                {
                    barvaOhraniceni = value;


                    //Tohle je osetreni zda se prepravka nepouziva jako samostatny objekt.
                    if (vlastnikVrcholu != null)
                        if (vlastnikVrcholu.Vlastnik != null)
                            vlastnikVrcholu.Vlastnik.Invalidate();
                }
            }
        }

        System.Drawing.Color barvaVyplne;


        /// <summary>
        /// Nastavuje barvu vyplne vnitrniho kruhu.
        /// </summary>
        public System.Drawing.Color BarvaVyplne
        {
            get { return barvaVyplne; }
            set
            {
                if (barvaVyplne != value)
                {
                    barvaVyplne = value;


                    //Tohle je osetreni zda se prepravka nepouziva jako samostatny objekt.
                    if (vlastnikVrcholu != null)
                        if (vlastnikVrcholu.Vlastnik != null)
                            vlastnikVrcholu.Vlastnik.Invalidate();
                }
            }
        }


        /// <summary>
        /// Udava aktivitu/neaktivitu daneho vrcholu.
        /// </summary>
        internal bool JeAktivni;

        #endregion

        /// <summary>
        /// Metoda generujici klic.
        /// </summary>
        /// <param name="sX">X souradnice</param>
        /// <param name="sY">Y souradnice</param>
        /// <returns>Hodnotu klice v danem kvadrantu.</returns>
        protected virtual double GetKlic(double sX, double sY)
        {
            //Promenne
            int jednotky = 1;
            int pocetMistY = 0;
            // Casting to int drops the fractional part toward zero, so every point inside the same
            // unit cell gets the same key, and -0.7 is treated as 0, i.e. non-negative. Example:
            // X=12.7, Y=-5.3 gives numX=12, numY=-5 and the key 212351.
            int numX = (int)sX;
            int numY = (int)sY;
            double numKlic = System.Math.Abs(numY);
            int pomZaokrY = System.Math.Abs(numY);

            //Smycka urcujici pocet misto v hodnote Y - tzn. jednotky,desitky,stovky,...
            while (pomZaokrY > 0)
            {
                // After the loop, jednotky is 10 raised to the number of digits of |numY|. It
                // stays 1 for Y=0, so the sign digit then becomes the units digit.
                jednotky *= 10;
                pomZaokrY /= 10;
                pocetMistY++;
            }
                
            //Sestaveni klice
            numKlic = jednotky*(numY<0?3:4) + numKlic;

            // This shifts one more place so that |X| is written to the left of the Y sign digit.
            // In the example, jednotky=100 and numKlic = 100*12 + 35 = 1235.
            jednotky *= 10;
            numKlic = jednotky * System.Math.Abs(numX) + numKlic;
            

            int pomZaokrX = System.Math.Abs(numX);

            //Smycka urcujici pocet misto v hodnote X - tzn. jednotky,desitky,stovky,...
            while (pomZaokrX > 0)
            {
                // This grows jednotky past the digits of |X|. For X=12 it goes from 100 to 10000.
                jednotky *= 10;
                pomZaokrX /= 10;
            }

            // The leading digit encodes the sign of X: 1 when negative, 2 otherwise. The last digit
            // is the number of digits of |Y|, which tells where |X| ends, so no two positions
            // share a key. The layout is therefore [X sign][|X|][Y sign][|Y|][digits of |Y|], and
            // the example yields 2 12 3 5 1 = 212351. At the origin the key is 240. The factors
            // are int, so coordinates with many digits make jednotky exceed the int range.
            numKlic = jednotky * (numX < 0 ? 1 : 2) + numKlic;
            numKlic = numKlic * 10 + pocetMistY;

            return numKlic;
        }


        /// <summary>
        /// Vraci retezec udavajici "jmeno" daneho vrcholu.
        /// </summary>
        /// <returns>Jmeno daneho vrcholu.</returns>
        public override string ToString()
        {
            // This can be null if Nazev was set to null, because the setter accepts any value.
            return this.Nazev;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        public GVrchol(SouradniceVrcholu souradnice)
        {

            // The counter is static and shared by all vertices, and it is never reset. Names
            // therefore keep rising across graphs, e.g. v0, v1, v2, and a name set by hand is not
            // checked against the generated ones.
            this.nazev = "v" + i++;
            vlastnikVrcholu = null;
            // The field is set directly, bypassing the Souradnice setter. There is no owner yet to
            // remove from or reinsert into, and no view to repaint.
            this.souradnice = souradnice;
            // The key is computed here because the setter is bypassed. This calls the virtual
            // GetKlic, so an override runs before a derived constructor body has run.
            klic = GetKlic(Souradnice.X, Souradnice.Y);
        }

    }



    /// <summary>
    /// Reprezentuje x a y-ovou souradnici vrcholu
    /// </summary>
    [Serializable()]
    public class SouradniceVrcholu : FENTEDOR.Matematika.Geometrie2D.Bod<double>
    {
        /// <summary>
        /// Vraci X souradnici.
        /// </summary>
        public new double X
        {
            // The setters of the base point are hidden here, so through this type the coordinates
            // can only be set in the constructor. GVrchol then has to replace the whole object to
            // move a vertex, which routes every move through its Souradnice setter.
            get { return base.X; }
        }


        /// <summary>
        /// Vraci Y souradnici.
        /// </summary>
        public new double Y
        {
            get { return base.Y; }
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        public SouradniceVrcholu(double x, double y)
        {
            // The base members are assigned directly, because the public X and Y of this type are
            // read-only.
            base.X = x;
            base.Y = y;
        }
    }

}
