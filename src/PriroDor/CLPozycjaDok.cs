namespace SelroTro.PriroDor
{
    using System.Runtime.Serialization;

    using SelroTro.Ogolne;

    /// <summary>
    /// Pozycja dokumentu
    /// </summary>
    [DataContract]
    public class CLPozycjaDok
    {
        /// <summary>
        /// Id pozycji na dostawie (standardowa)
        /// </summary>
        [DataMember]
        public int PozId { get; set; }

        /// <summary>
        /// Id dokumentu (standardowego, na którym powstała pozycja na dostawie)
        /// </summary>
        [DataMember]
        public int DokSpId { get; set; }

        /// <summary>
        /// Id magazynu - na którym powstał dokument powiązany z pozycją na dostawie. (Nie pobrane od magazynu "0")
        /// </summary>
        [DataMember]
        public int DokMagId { get; set; }

        /// <summary>
        /// Id pozycji na dostawie (ze schematu GPA)
        /// </summary>
        [DataMember]
        public int PozIdGpa { get; set; }

        /// <summary>
        /// Id dokumnetu magazynowego, na którym powstał dokument powiązany z pozycja na dostawie (schemat GPA). (Nie pobrane od magazynu "0")
        /// </summary>
        [DataMember]
        public int DokMagIdGpa { get; set; }

        /// <summary>
        /// Ilość
        /// </summary>
        [DataMember]
        public int Ilosc { get; set; }

        /// <summary>
        /// Five adjacent int parameters in the order pozId, dokSpId, dokMagId, PozIdGpa,
        /// dokMagIdGpa, followed by the int quantity. Swapping two still compiles, so pass
        /// arguments by name where possible. The value of the pozIgGpa parameter goes to PozIdGpa.
        /// </summary>
        public CLPozycjaDok(int pozId, int dokSpId, int dokMagId, int pozIgGpa, int dokMagIdGpa, int ilosc)
        {
            this.PozId = pozId;
            this.DokSpId = dokSpId;
            this.DokMagId = dokMagId;
            this.PozIdGpa = pozIgGpa;
            this.DokMagIdGpa = dokMagIdGpa;
            this.Ilosc = ilosc;
        }
    }
}
