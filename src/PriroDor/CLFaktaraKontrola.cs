/*
 * Holds one invoice for checking, filled either from a pipe-separated text line plus its source,
 * or from separate values, in which case a document link is also built. Both paths set Edytowana
 * to false and store the source in Zrodlo. The text path leaves DokId, KwotaNetto and
 * LinkDoDokumentu at their defaults.
 */
namespace SelroTro.PriroDor
{
    using System;

    using SelroTro.Ogolne;

    public class CLFaktaraKontrola
    {
        public int DokId { get; set; }

        public String DokumentIdLinfo { get; set; }

        /// <summary>
        /// Numer faktury
        /// </summary>
        public String NrFaktury { get; set; }

        public DateTime DataWystawienia { get; set; }

        public DateTime TerminPlatnosci { get; set; }

        public String LinkDoDokumentu { get; set; }

        /// <summary>
        /// Jaki ma być opis faktury, Opis merytorycznu
        /// </summary>
        public String OpisMerytoryczny { get; set; }
        
        /// <summary>
        /// Jaki ma być opis faktury, Opis nie merytoryczny
        /// </summary>
        public String OpisNieMetoryczny { get; set; }

        public String Skrot { get; set; }

        /// <summary>
        /// Fikiotka, która dana paruje z Consona
        /// </summary>
        public String Fiks { get; set; }
        
        public decimal KwotaNetto { get; set; }
        
        public decimal KwotaBrutto { get; set; }

        public bool Edytowana { get; set; }

        /// <summary>
        /// Goniec/GoniecObce
        /// </summary>
        public String Zrodlo { get; set; }

        public CLFaktaraKontrola()
        { }

        /// <summary>
        /// Expects at least nine '|'-separated fields in wiersz, in this order: DokumentIdLinfo,
        /// NrFaktury, issue date, due date, OpisMerytoryczny, OpisNieMetoryczny, Skrot, Fiks and
        /// gross amount. A shorter line throws IndexOutOfRangeException, and a null wiersz throws
        /// NullReferenceException.
        /// </summary>
        public CLFaktaraKontrola(String wiersz, String zrodlo)
        {
            String[] tab = wiersz.Split('|');

            DokumentIdLinfo = tab[0];
            NrFaktury = tab[1];
            
            String[] dataWystawienia = tab[2].Split('-');
            // The three dash-separated date parts are joined again in reverse order before
            // parsing, so a-b-c becomes c-b-a. A date with fewer than three parts throws.
            String wystawienia = dataWystawienia[2] + "-" + dataWystawienia[1] + "-" + dataWystawienia[0];

            String[] dataTermin = tab[3].Split('-');
            String termin = dataTermin[2] + "-" + dataTermin[1] + "-" + dataTermin[0];

            // DateTime.Parse reads the rebuilt text with the current culture and throws
            // FormatException on text it cannot read.
            DataWystawienia = DateTime.Parse(wystawienia);
            TerminPlatnosci = DateTime.Parse(termin);
            
            OpisMerytoryczny = tab[4];
            OpisNieMetoryczny = tab[5];

            Skrot = tab[6];
            Fiks = tab[7];

            // The text is converted by the ToDecimal extension from SelroTro.Ogolne.
            KwotaBrutto = tab[8].ToDecimal();

            Edytowana = false;
            Zrodlo = zrodlo;
        }

        /// <summary>
        /// Konstruktor 1 (pobieranie z danych z bazy)
        /// </summary>
        public CLFaktaraKontrola(int dokId, String dokumentIdLinfo, String numer, DateTime dataWystawienia, DateTime terminPlatnosci, String skrot, String fiks, String opisMerytoryzny, String opisNiemerytoryczny, decimal kwotaBrutto, decimal kwotaNetto, string zrodlo)
        {
            this.DokId = dokId;

            this.DokumentIdLinfo = dokumentIdLinfo;

            this.NrFaktury = numer;
            this.DataWystawienia = dataWystawienia;
            this.TerminPlatnosci = terminPlatnosci;
            
            // The link is a fixed base address with dokumentIdLinfo appended unchanged.
            this.LinkDoDokumentu = @"Notes://notes.example/C125721400273AAF/999504A70BE4A809C1257B190048B35F/" + dokumentIdLinfo;
            
            this.OpisMerytoryczny = opisMerytoryzny;
            this.OpisNieMetoryczny = opisNiemerytoryczny;

            this.Skrot = skrot;
            this.Fiks = fiks;
            
            this.KwotaNetto = kwotaNetto;
            this.KwotaBrutto = kwotaBrutto;
            
            this.Edytowana = false;
            this.Zrodlo = zrodlo;
        }
    }
}
