using System;

namespace SelroTro.PriroDor.Pozycje
{
    /// <summary>
    /// Zwraca dokumenty sprzedaży z tabel fk.dok_fin_poz i pl.lapass_poz
    /// </summary>
    public class DtoZrodloSprzedazy
    {
        ///<summary>ien_dok_fin  po wszystkich prefiksach i numerach</summary>
        public string Numer;
        ///<summary>wystawiony_data dla przyjęcia po 2008-09-01 </summary>
        public DateTime Data_wystawienia;
        ///<summary>ilosc</summary>
        public decimal Ilosc;
        ///<summary>nr_faktDostawcy</summary>
        public string NrFaktDostawcy;
        ///<summary>cena</summary>
        public decimal Cena;
        ///<summary>kurs</summary>
        public decimal Kurs;
        ///<summary>kontr_skrót</summary>
        public string KontrSkrot;
        ///<summary>pozzródło_sprz</summary>
        public int PozzrId;
        ///<summary>prz_pozycja_id</summary>
        public int PzId;
        ///<summary>prefiks dokumentu, dla dok finansowych może być pusty </summary>
        public string Prefiks;

        /// <summary>
        /// symbol artykułu lub alias lub alias dostawcy
        /// </summary>
        public string Indeks;

        /// <summary>
        /// equals pozined2 = pozined1 + pozined2, pozined1 is artykul.nazwa and item costauser.costname
        /// </summary>
        public string ZmienionaNazwa;

        /// <summary>
        /// equals pozined1 = artykul.nazwa or item costauser.costname, if pozined2 is null
        /// </summary>
        public string Nazwa;

        /// <summary>
        /// As with every field in this class, this is a public field with no initializer. Strings
        /// stay null, Data_wystawienia stays DateTime.MinValue and the numbers stay 0 until set.
        /// Binding that reads only properties will not see any of these values.
        /// </summary>
        public string Artykul;

    }
}
