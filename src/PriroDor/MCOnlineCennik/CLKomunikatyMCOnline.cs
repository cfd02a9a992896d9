/*
 * Provides numbered message fragments in several languages. They are built once per instance and
 * chosen by the static Jezyk field, which is shared by all instances. Callers join the fragments
 * with line numbers and field names.
 */
namespace SelroTro.PriroDor.MCOnlineCennik
{
    /// <summary>
    /// Komunikaty MC Online
    /// </summary>
    public class CLKomunikatyMCOnline
    {
        /// <summary>
        /// Język
        /// </summary>
        public static string Jezyk = "cs";

        /// <summary>
        /// Each table has 20 slots but only 0 to 9 are filled, so indices 10 to 19 return null in
        /// every language, and 20 or more throws.
        /// </summary>
        private readonly string[] polski = new string[20];
        private readonly string[] english = new string[20];
        private readonly string[] czeski = new string[20];
        private readonly string[] niemiecki = new string[20];

        public CLKomunikatyMCOnline()
        {
            WypelnijKomunikaty();
        }

        /// <summary>
        /// Reads Jezyk on each call, so changing it affects every later message from every
        /// instance.
        /// </summary>
        public string zwrocKomunikat(int numer)
        {
            if (Jezyk == "pl")
            {
                return polski[numer];
            }
            else if (Jezyk == "cs")
            {
                return czeski[numer];
            }
            else if (Jezyk == "en")
            {
                return english[numer];
            }
            else if (Jezyk == "de")
            {
                return niemiecki[numer];
            }
            // Any code other than "pl", "cs", "en" or "de" falls back to the Polish text.
            return polski[numer];
        }

        private void WypelnijKomunikaty()
        {
            polski[0] = "Niewłaściwa liczba pól (średników). Numer linii: ";
            polski[1] = " zawiera niedozwolony znak: ";
            polski[2] = " lub cudzysłów nie jest zamknięty. Nr. linii: ";
            polski[3] = " Pole: ";
            polski[4] = " zawiera niedozwolony znak: ";
            polski[5] = ". Nr. linii: ";
            polski[6] = "Problem z linią: ";
            polski[7] = "Zły format nagłówka!";
            polski[8] = "Błąd w linii: ";
            polski[9] = "Niedozwolony znak w linii. Linia nr.:";

            czeski[0] = "Chybný počet polí (středníky). Číslo řádku: ";
            czeski[1] = " obsahuje nepovolený znak: ";
            czeski[2] = " nebo uvozovky nejsou uzavřeny. Č. řádku: ";
            czeski[3] = " Pole: ";
            czeski[4] = " obsahuje nepovolený znak: ";
            czeski[5] = ". Č. řádku: ";
            czeski[6] = "Problém s řádkem: ";
            czeski[7] = "Špatný formát hlavičky!";
            czeski[8] = "Chyba v řádku: ";
            czeski[9] = "Nepovolený znak v řádku. Řádek č.:";

            // Fills empty Czech slots from Polish and copies Polish into the English and German
            // tables, so those two return the Polish text.
            for (int i = 0; i < polski.Length; i++)
            {
                czeski[i] = czeski[i] ?? polski[i];
                english[i] = polski[i];
                niemiecki[i] = polski[i];
            }
        }
    }
}
