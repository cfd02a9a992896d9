namespace SelroTro.PriroDor
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Klasa komentarza dokumentu.
    /// </summary>
    [DataContract]
    public class CLKomentarz
    {
        /// <summary>
        /// Komnetarz
        /// </summary>
        [DataMember]
        public string Komentarz { get; set; }

        /// <summary>
        /// 'Użytkownik' | 'Kontrahet'
        /// </summary>
        [DataMember]
        public Char UzytKontr { get; set; }

        /// <summary>
        /// Data wpisu
        /// </summary>
        [DataMember]
        public DateTime Data { get; set; }

        /// <summary>
        /// Skrót użytkownika lub własna nazwa kontrahenta
        /// </summary>
        [DataMember]
        public string Skrot { get; set;}

        public CLKomentarz(string komentarz, Char uzytKontr, DateTime data, string skrot, bool loginy)
        {
            this.Komentarz = komentarz;
            this.UzytKontr = uzytKontr;
            this.Data = data;
            // When loginy is false, the skrot argument is ignored. 'U' shows "SelroTro", 'K' shows
            // "Kontrahent", and any other character, including lowercase, gives an empty string.
            this.Skrot = loginy ? skrot : uzytKontr == 'U' ? "SelroTro" : uzytKontr == 'K' ? "Kontrahent" : string.Empty;
        }
    }
}
