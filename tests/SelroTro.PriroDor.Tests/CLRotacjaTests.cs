/*
 * Tests the stock rotation record: computing the order quantity from three sales periods, zeroing
 * orders for chosen rotation classes, and the round trip through the pipe-separated transport
 * line.
 */
using SelroTro.PriroDor;
using Xunit;

namespace SelroTro.PriroDor.Tests
{
    public class CLRotacjaTests
    {
        private static CLRotacja Rotacja(decimal stan, decimal wOpakowaniu, decimal wPalecie)
        {
            // Period sales 30, 20 and 10 and 5 units already ordered are the same in every test;
            // only stock, package size and pallet size change. The name contains the pipe that
            // separates fields in the transport line.
            return new CLRotacja
            {
                ArtId = 7, Prefiks = "ABC", Indeks = "123-45", Nazwa = "Filtr|oleju", Rotacja = "A",
                Okres1 = 30, Okres2 = 20, Okres3 = 10, StanMagazynu = stan, StanZamowiony = 5,
                IloscWOpakowaniu = wOpakowaniu, IloscWPalecie = wPalecie
            };
        }

        [Fact]
        public void PrzeliczRotacje_NaStanie_ZamawiaSredniaDoPelnychOpakowan()
        {
            var rotacja = Rotacja(10, 12, 0);

            rotacja.PrzeliczRotacje(1, 1, 1);

            Assert.Equal(23.33m, rotacja.Srednia);
            // SprzedazMax is the highest of the three periods, 30.
            Assert.Equal(30m, rotacja.SprzedazMax);
            // 23.33 * 2 = 46.66 -> 4 opakowania po 12
            Assert.Equal(48m, rotacja.Zamowic);
        }

        [Fact]
        public void PrzeliczRotacje_BezStanu_ZamawiaSprzedazMaxDoPelnychPalet()
        {
            var rotacja = Rotacja(0, 12, 40);

            rotacja.PrzeliczRotacje(1, 1, 1);

            // 30 * 2 - 5 zamówione = 55 -> 2 palety po 40
            Assert.Equal(80m, rotacja.Zamowic);
        }

        [Fact]
        public void PrzeliczRotacje_ZapasWystarcza_NicNieZamawia()
        {
            // Stock of 100 already covers the demand, so the order quantity is 0.
            var rotacja = Rotacja(100, 12, 0);

            rotacja.PrzeliczRotacje(1, 1, 1);

            Assert.Equal(0m, rotacja.Zamowic);
        }

        [Fact]
        public void WykluczWybraneRotacje_ZerujeTylkoRotacjeZListy()
        {
            var wykluczona = Rotacja(0, 1, 0);
            wykluczona.Rotacja = "C";
            wykluczona.Zamowic = 10;
            var inna = Rotacja(0, 1, 0);
            inna.Rotacja = "B";
            inna.Zamowic = 10;

            // The list contains spaces and a trailing comma; only a record whose class is on the
            // list ("C") has Zamowic set to 0.
            wykluczona.WykluczWybraneRotacjezZamowienia("A, C,");
            inna.WykluczWybraneRotacjezZamowienia("A, C,");

            Assert.Equal(0m, wykluczona.Zamowic);
            Assert.Equal(10m, inna.Zamowic);
        }

        [Fact]
        public void TransportWS_TamIZPowrotem_DajeTeSameDane()
        {
            var rotacja = Rotacja(10, 12, 0);
            rotacja.PrzeliczRotacje(1, 1, 1);
            rotacja.CenaZakupu = 12.5m;

            var linia = rotacja.ExportTransportWS();
            var wczytana = CLRotacja.ImportTransportWS(linia);

            // The pipe in the name is written as a space, so the line keeps its field count.
            Assert.Equal("Filtr oleju", wczytana.Nazwa);
            Assert.Equal(rotacja.Srednia, wczytana.Srednia);
            Assert.Equal(rotacja.Zamowic, wczytana.Zamowic);
            Assert.Equal(12.5m, wczytana.CenaZakupu);
            // Exporting the imported record again produces the same line.
            Assert.Equal(rotacja.ExportTransportWS(), wczytana.ExportTransportWS());
        }

        [Fact]
        public void ImportTransportWS_TekstZamiastLiczby_DajeNull()
        {
            // "|30|" is the first period's field; text there makes the import return null instead
            // of throwing.
            var linia = Rotacja(10, 12, 0).ExportTransportWS().Replace("|30|", "|trzydzieści|");

            Assert.Null(CLRotacja.ImportTransportWS(linia));
        }
    }
}
