/*
 * Checks that the receivables aggregation merges added rows into one DataTable row per group,
 * grouping either by contractor or by fiks. Rows are added one at a time through the helper, then
 * the aggregated table is read once at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.PriroDor;
using Xunit;

namespace SelroTro.PriroDor.Tests
{
    public class WierzytelnosciAgregacjaTests
    {
        /// <summary>
        /// Fills the long add call with fixed values, varying only the contractor id, short name,
        /// fiks, PLN value and kind; the factor name is built from the fiks, so F1 gives "FAKTOR
        /// F1".
        /// </summary>
        private static void Dodaj(WierzytelnosciAgregacja agregacja, int kontrId, string skrot, string fiks, decimal wartoscPln, string rodzaj)
        {
            agregacja.DodajWierzytelnosc(kontrId, DateTime.Today, DateTime.Today, "FA/1", wartoscPln, wartoscPln, 0m,
                0m, "", "", "PLN", "", "FD/" + kontrId, skrot, fiks, "FAKTOR " + fiks, "", "", "", DateTime.Today, "",
                0m, "N", "NIP-" + kontrId, "", rodzaj, 1, 1, 1, 1m, 0m, 0m);
        }

        [Fact]
        public void PoKontrahencie_ZwrotOdejmujeSieOdWartosci()
        {
            var agregacja = new WierzytelnosciAgregacja(WierzytelnosciAgregacja.RodzajAgregacji.eKontrahent, null);
            Dodaj(agregacja, 10, "KOWALSKI", "F1", 100m, "F");
            // The expected row value is 100 for kind F minus 30 for kind Z, which gives 70;
            // kontr_id is compared as 10m because a boxed int would not equal a decimal.
            Dodaj(agregacja, 10, "KOWALSKI", "F1", 30m, "Z");

            DataTable dt = agregacja.ZwrocWierzytelnosciDaneZagregowane();

            Assert.Equal(1, dt.Rows.Count);
            DataRow wiersz = dt.Rows[0];
            Assert.Equal(70m, wiersz["wartosc_pln"]);
            Assert.Equal(10m, wiersz["kontr_id"]);
            Assert.Equal("FAKTOR F1", wiersz["faktor"]);
        }

        [Fact]
        public void PoFiksie_KontrahenciJednegoFiksaJakoKontrahentGlowny()
        {
            var glowni = new Dictionary<string, WierzytelnosciAgregacja.KontrahentGlowny>
            {
                { "F1", new WierzytelnosciAgregacja.KontrahentGlowny { KontrId = 1, Skrot = "CENTRALA", Fiks = "F1", Nip = "111" } }
            };
            var agregacja = new WierzytelnosciAgregacja(WierzytelnosciAgregacja.RodzajAgregacji.eFiks, glowni);
            Dodaj(agregacja, 10, "ODDZIAL A", "F1", 100m, "F");
            Dodaj(agregacja, 11, "ODDZIAL B", "F1", 50m, "F");

            DataTable dt = agregacja.ZwrocWierzytelnosciDaneZagregowane();

            Assert.Equal(1, dt.Rows.Count);
            DataRow wiersz = dt.Rows[0];
            // Two contractors under F1 merge into 100 + 50 = 150, and the id, short name and NIP
            // are taken from the main contractor entry rather than from the added rows.
            Assert.Equal(150m, wiersz["wartosc_pln"]);
            Assert.Equal(1m, wiersz["kontr_id"]);
            Assert.Equal("CENTRALA", wiersz["skrot_kontr"]);
            Assert.Equal("111", wiersz["NIP"]);
        }
    }
}
