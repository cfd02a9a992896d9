/*
 * Holds PozId and DokId with a name, a creation time, SchematId, PracId, ProjId, PlanId and WozId,
 * a list of NrRejId values, a net amount, UzytId and Opis. The full constructor copies each
 * argument into its property. The empty constructor leaves the numbers at zero and Nazwa, LNrRejId
 * and Opis null.
 */
namespace SelroTro.PriroDor
{
    using System;
    using System.Collections.Generic;

    public class CLPozycjaKontrola
    {
        #region Properties

        /// <summary>
        /// Nazwa faktury
        /// </summary>
        public String Nazwa { get; set; }

        public DateTime DataUtworzenia { get; set; }

        public int PozId { get; set; }
        
        public int DokId { get; set; }

        /// <summary>
        /// Id schematu
        /// </summary>
        public int SchematId { get; set; }

        /// <summary>
        /// Id pracownika
        /// </summary>
        public int PracId { get; set; }

        /// <summary>
        /// Id projetku
        /// </summary>
        public int ProjId { get; set; }

        /// <summary>
        /// Id planu kont
        /// </summary>
        public int PlanId { get; set; }

        public int WozId { get; set; }

        public List<int> LNrRejId { get; set; }

        public decimal KwotaNetto { get; set; }

        //----------------------------------
        //Dla ECH
        //Id kontrolera w BazowaECH
        public decimal UzytId { get; set; }

        //----------------------------------
        //Opis
        public String Opis { get; set; }

        #endregion

        /// <summary>
        /// Arguments are taken in property order, thirteen in all.
        /// </summary>
        public CLPozycjaKontrola(String nazwa, DateTime dataUtworzenia, int pozId, int dokId, int schematId, int pracId, int projId, int planId, int wozId, List<int> lNrRejId, decimal kwotaNetto, int uzytId, string opis)
        {
            Nazwa = nazwa;
            DataUtworzenia = dataUtworzenia;

            PozId = pozId;
            DokId = dokId;

            this.SchematId = schematId;
            PracId = pracId;
            ProjId = projId;
            PlanId = planId;
            
            WozId = wozId;
            // The caller's list is stored by reference, so later changes to it show through
            // LNrRejId; a null list stays null.
            LNrRejId = lNrRejId;

            KwotaNetto = kwotaNetto;
            // uzytId arrives as an int and is widened to the decimal UzytId without loss.
            this.UzytId = uzytId;
            this.Opis = opis;
        }

        public CLPozycjaKontrola()
        { }
    }
}
