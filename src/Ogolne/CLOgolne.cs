using System;
using System.Collections.Specialized;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Dane ogólne programu
    /// </summary>
    public static class CLOgolne
    {
        /// <summary>
        /// Identyfikatory wydruku zbiorczego (Nazwa - PcId), wczytuje je program wywołujący z PcId.ZwrocIdentyfikatory
        /// </summary>
        public static StringDictionary IdentyfikatorWydrZb { get; } = new StringDictionary();

        /// <summary>
        /// Nazwa komputera
        /// </summary>
        public static string NazwaKomputera
        {
            // Read from Environment on every access; this class stores no copy of the machine
            // name.
            get { return Environment.MachineName; }
        }
    }
}
