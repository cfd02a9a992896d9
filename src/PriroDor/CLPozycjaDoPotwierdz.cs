namespace SelroTro.PriroDor
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Pozycja do potwierdzenia przez Selrotro
    /// </summary>
    [DataContract]
    public class CLPozycjaDoPotwierdz
    {
        /// <summary>
        /// Numer indeksu
        /// </summary>
        [DataMember]
        public string Numer { get; set; }

        /// <summary>
        /// Numer opakowania
        /// </summary>
        [DataMember]
        public string NumerOpakowania { get; set; }

        /// <summary>
        /// Ilość w dostawie
        /// </summary>
        [DataMember]
        public int IloscWDostawie { get; set; }

        /// <summary>
        /// Id dowiązanego dokumnetu (jeśli potwierdzany - GPdostZRP - bo po potwierdzeniu to będzie GPPrzZRP)
        /// </summary>
        [DataMember]
        public int DokZalId { get; set; }

        /// <summary>
        /// Ilość braków
        /// </summary>
        [DataMember]
        public int IloscBraki { get; set; }

        /// <summary>
        /// Tablica z elementami przekazywane - dla każdej pozycji jest lista indeksów (w tablicy), dla których jest krąg powiązań (Magazyny standardowe)
        /// </summary>
        [DataMember]
        public CLPozycjaDok[] PozycjaDokArr { get; set; }

        /// <summary>
        /// Znacznik pozycji która ma być wymianioną
        /// </summary>
        [DataMember]
        public string CzyWymiana { get; set; }

        /// <summary>
        /// Komentarz
        /// </summary>
        [DataMember]
        public string Komentarz { get; set; }

        /// <summary>
        /// Every value is stored unchecked. Nothing ties IloscBraki to IloscWDostawie, so shortages
        /// may exceed the delivered quantity. CzyWymiana is free text rather than a bool.
        /// PozycjaDokArr keeps the caller's array by reference, so edits to it show here, and null
        /// is allowed.
        /// </summary>
        public CLPozycjaDoPotwierdz(string numer, string numerOpakowania, int iloscWDostawie, int dokZalId, int iloscBraki, CLPozycjaDok[] pozycjaDokArr, string czyWymiana, string komentarz)
        {
            this.Numer = numer;
            this.NumerOpakowania = numerOpakowania;
            this.IloscWDostawie = iloscWDostawie;
            this.DokZalId = dokZalId;
            this.IloscBraki = iloscBraki;
            this.PozycjaDokArr = pozycjaDokArr;
            this.CzyWymiana = czyWymiana;
            this.Komentarz = komentarz;
        }
    }
}
