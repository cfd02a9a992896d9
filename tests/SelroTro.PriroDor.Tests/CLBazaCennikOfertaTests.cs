/*
 * Tests how price-list and offer lines are handled: checking the header, parsing a line into
 * CLCennik or CLOferta, building a table from separated lines, writing objects back to lines, and
 * loading a user format file. Most cases run for both kinds, and the cennik flag picks the kind.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using SelroTro.PriroDor.MCOnlineCennik;
using Xunit;

namespace SelroTro.PriroDor.Tests
{
    public class CLBazaCennikOfertaTests
    {
        private readonly CLKomunikatyMCOnline kom = new CLKomunikatyMCOnline();

        /// <summary>
        /// Splits a line with the same separator the format string uses, so header and rows are
        /// compared field by field.
        /// </summary>
        private static List<string> Pola(string linia)
        {
            return new List<string>(linia.Split(CharCsv.Separator));
        }

        /// <summary>
        /// Each good line has as many fields as its format. The bad line puts "sto" in the price
        /// field, and for the price list it also leaves the last field empty.
        /// </summary>
        [Theory]
        [InlineData(true, "Prefiks;Indeks;Cena netto;Stawka vat;Waluta;Kaucja netto;NZW;Nr motonet zastepnika", "ABC;123-45;100;23;PLN;5;N;XYZ 1", "ABC;123-45;sto;23;PLN;5;N;")]
        [InlineData(false, "Prefiks;Indeks;Ilosc;Cena netto;Waluta", "ABC;123-45;4;100;PLN", "ABC;123-45;4;sto;PLN")]
        public void PlikLiniaPoLinii_NaglowekIWiersze(bool cennik, string format, string dobraLinia, string zlaCena)
        {
            var slow = CLBazaCennikOferta.ZwrocSchematUstawienia(cennik);
            Assert.Equal(format, CLBazaCennikOferta.ZwrocFormat(cennik));

            var naglowek = CLFactory.DajCennikOferta(cennik, kom);
            Assert.True(naglowek.UstawValuesCLOfertaNaglowek(slow, Pola(format), 1));

            var zlyNaglowek = CLFactory.DajCennikOferta(cennik, kom);
            // Swapping the first two column names must fail with message 7, so the order of the
            // names matters and not only which names are present.
            Assert.False(zlyNaglowek.UstawValuesCLOfertaNaglowek(slow, Pola(format.Replace("Prefiks;Indeks", "Indeks;Prefiks")), 1));
            Assert.Equal(kom.zwrocKomunikat(7), zlyNaglowek.Blad);

            var zlaLiczbaPol = CLFactory.DajCennikOferta(cennik, kom);
            Assert.False(zlaLiczbaPol.UstawValuesCLOfertaNaglowek(slow, Pola(format + ";Nadmiar"), 1));
            // With too many fields, the message is message 0 followed by the line number, here 1.
            Assert.Equal(kom.zwrocKomunikat(0) + 1, zlaLiczbaPol.Blad);
            Assert.StartsWith("Chybný počet polí", zlaLiczbaPol.Blad); // domyślny język: czeski

            var wiersz = CLFactory.DajCennikOferta(cennik, kom);
            // The same object both receives and holds the parsed values; if parsing fails, its
            // Blad text becomes the assertion message.
            Assert.True(wiersz.UstawValuesCLOferta(slow, Pola(dobraLinia), 2, wiersz), wiersz.Blad);
            Assert.Equal(cennik ? typeof(CLCennik) : typeof(CLOferta), wiersz.GetType());
            // The schema maps each display name to a member that GetValue reads back, and the
            // price is stored as the decimal 100.
            Assert.Equal("123-45", slow["Indeks"].GetValue(wiersz));
            Assert.Equal(100m, slow["Cena netto"].GetValue(wiersz));

            var zlyWiersz = CLFactory.DajCennikOferta(cennik, kom);
            Assert.False(zlyWiersz.UstawValuesCLOferta(slow, Pola(zlaCena), 3, zlyWiersz));
            // A value that is not a number is reported with its field's display name in quotes.
            Assert.Contains("Pole: \"Cena netto\"", zlyWiersz.Blad);

            var wierszZlaLiczbaPol = CLFactory.DajCennikOferta(cennik, kom);
            Assert.False(wierszZlaLiczbaPol.UstawValuesCLOferta(slow, Pola(dobraLinia + ";Nadmiar"), 4, wierszZlaLiczbaPol));
            Assert.Equal(kom.zwrocKomunikat(0) + 4, wierszZlaLiczbaPol.Blad);
        }

        [Fact]
        public void Oferta_ZlyPrefiks_BladWalidacjiWBlad()
        {
            var slow = CLBazaCennikOferta.ZwrocSchematUstawienia(false);
            var oferta = CLFactory.DajCennikOferta(false, kom);

            Assert.False(oferta.UstawValuesCLOferta(slow, Pola("ABCD;123-45;4;100;PLN"), 5, oferta));
            // "ABCD" breaks the three-character prefix limit, so the setter's validation failure
            // becomes message 6 followed by line number 5.
            Assert.StartsWith(kom.zwrocKomunikat(6) + 5, oferta.Blad);
            Assert.Contains("Prefiks", oferta.Blad);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Wiersze_DoTabeliIZPowrotemDoLinii(bool cennik)
        {
            var naglowek = string.Join("|", CLBazaCennikOferta.ZwrocSchematUstawienia(cennik).Keys);
            var wartosci = cennik ? "ABC|123-45|100.50|23|PLN|5|N|XYZ 1" : "ABC|123-45|4|100.50|PLN";

            var tabela = CLBazaCennikOferta.ZwocTabeleCennik(new[] { wartosci }, cennik, naglowek);
            Assert.Equal("123-45", tabela.Rows[0]["Indeks"]);
            // Table columns use property names such as "CenaNetto", and the values stay as text,
            // so "100.50" is not reformatted.
            Assert.Equal("100.50", tabela.Rows[0]["CenaNetto"]);

            var dobry = cennik
                ? (CLBazaCennikOferta)new CLCennik("ABC", "123-45", 100.50m, 23m, "PLN", 5m, "N", "XYZ 1", kom)
                : new CLOferta(kom) { Prefiks = "ABC", Indeks = "123-45", Ilosc = 4, CenaNetto = 100.50m, Waluta = "PLN" };
            var zSeparatorem = cennik
                ? (CLBazaCennikOferta)new CLCennik("ABC", "12|3", 100.50m, 23m, "PLN", 5m, "N", "XYZ 1", kom)
                : new CLOferta(kom) { Prefiks = "ABC", Indeks = "12|3", Ilosc = 4, CenaNetto = 100.50m, Waluta = "PLN" };

            string[] bledne;
            string[] linie;
            var kultura = CultureInfo.CurrentCulture;
            // A comma-decimal culture shows that written lines still use a dot; the finally block
            // restores the original culture for later tests.
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL"); // przecinek dziesiętny; linie zawsze z kropką
            try
            {
                linie = CLBazaCennikOferta.ToArrayCennikOferta(new List<CLBazaCennikOferta> { dobry, zSeparatorem }, cennik, out bledne);
            }
            finally
            {
                CultureInfo.CurrentCulture = kultura;
            }

            Assert.Equal(new[] { wartosci }, linie);
            // The value containing the separator puts its line into bledne, and that line is left
            // out of the returned lines.
            Assert.Equal(new[] { wartosci.Replace("123-45", "12|3") }, bledne);
        }

        [Fact]
        public void FormatUzytkownika_ZPlikuDajeWlaczonePolaWJegoKolejnosci()
        {
            string plik = Path.Combine(AppContext.BaseDirectory, "PriroDor", "MCOnlineCennik", "FormatOferta.xml");

            var slow = CLBazaCennikOferta.ZwrocSchematUstawienia(false, plik);

            // Only the fields enabled in the file appear, in the file's order.
            Assert.Equal(new[] { "Indeks", "Prefiks", "Cena netto", "Waluta" }, slow.Keys.ToArray());
            // When the file is missing, the full default schema is used instead.
            Assert.Equal(CLBazaCennikOferta.ZwrocSchematUstawienia(false).Keys, CLBazaCennikOferta.ZwrocSchematUstawienia(false, plik + ".brak").Keys);
        }
    }
}
