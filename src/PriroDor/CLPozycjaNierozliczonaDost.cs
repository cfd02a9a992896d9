namespace SelroTro.PriroDor
{
    using System.Runtime.Serialization;

    using SelroTro.Ogolne;

    /// <summary>
    /// Klasa pozycji nierozliczonej dostawy
    /// </summary>
    [DataContract]
    public class CLPozycjaNierozliczonaDost : CLPozycjaPotwierdzBase
    {
        /// <summary>
        /// Wartość netto
        /// </summary>
        [DataMember]
        public decimal Netto { get; set; }

        /// <summary>
        /// Wartość podatku vat
        /// </summary>
        [DataMember]
        public decimal Vat { get; set; }

        /// <summary>
        /// Wartość brutto
        /// </summary>
        [DataMember]
        public decimal Brutto { get; set; }

        /// <summary>
        /// The three amounts are stored independently and none is derived from the others. For
        /// example, netto 100, vat 23 and brutto 120 are accepted exactly as passed.
        /// </summary>
        public CLPozycjaNierozliczonaDost(int pozId, string prefiks, string indeks, int ilosc, decimal netto, decimal vat, decimal brutto) : base(pozId, prefiks, indeks, ilosc)
        {
            this.Netto = netto;
            this.Vat = vat;
            this.Brutto = brutto;
        }
    }
}
