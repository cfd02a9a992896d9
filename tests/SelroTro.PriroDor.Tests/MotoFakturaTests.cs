/*
 * Checks that the invoice document models serialize with XmlSerializer into the expected XML
 * layout. Each test builds a model from three parts: a seller loaded from an XML file in the test
 * output directory, a fixed buyer and a fixed date. It serializes the model to a string through
 * the shared helper, then parses it with LINQ to XML and checks the root element by element. The
 * tests share only static helpers and the date, so they can run in any order.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using SelroTro.PriroDor;
using Xunit;

namespace SelroTro.PriroDor.Tests
{
    public class MotoFakturaTests
    {
        /// <summary>
        /// Fixed date used as the issue, sale and payment date, so the output never depends on the
        /// clock; the first test sets the due date 14 days later.
        /// </summary>
        private static readonly DateTime Data = new DateTime(2026, 12, 1);

        private static Sprzedawca SprzedawcaZPliku()
        {
            // The seller is read from a file next to the test assembly; the first test expects its
            // name to appear under the seller element, together with the bank account that is
            // passed to the model separately.
            return Sprzedawca.ZwrocSprzedawceDo(Path.Combine(AppContext.BaseDirectory, "PriroDor", "MotoFaktura", "Sprzedawca.xml"));
        }

        private static Nabywca Nabywca()
        {
            return new Nabywca(20, "Kowalski Sp. j.", "ul. Polna 2", "00-002", "Kraków", "1111111111", "F1");
        }

        private static string Xml<T>(T faktura)
        {
            // A plain StringWriter would make XmlSerializer declare utf-16, so the XML declaration
            // check in the first test depends on this writer reporting UTF-8.
            using (var writer = new StringWriterUtf8())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, faktura);
                return writer.ToString();
            }
        }

        [Fact]
        public void Fa_DoXml_ZeSprzedawcaZPlikuIPozycjami()
        {
            var sprzedawca = SprzedawcaZPliku();
            var pozycje = new[]
            {
                new Pozycja { Prefiks = "ABC", Indeks = "123", Nazwa = "Filtr", Ilosc = "2", CenaNetto = "10.00", StawkaVat = "23", WartoscNetto = "20.00" },
                new Pozycja { Prefiks = "ABC", Indeks = "456", Nazwa = "Pasek", Ilosc = "1", CenaNetto = "30.00", StawkaVat = "23", WartoscNetto = "30.00" }
            };
            // Totals match the positions: net 20.00 + 30.00 = 50, VAT at 23% of 50 = 11.5, gross
            // 61.5, with one summary for the 23% rate.
            var faktura = new MotoFakturaFa('F', sprzedawca, "11 2222 3333", Nabywca(), Data, Data, Data.AddDays(14), "FA/1/2026", "PLN", "przelew",
                new PodsumowanieCalkowite(50m, 11.5m, 61.5m), new[] { new PodsumowanieVat("23", 50m, 11.5m, 61.5m) }, pozycje, "");

            string xml = Xml(faktura);
            var dokument = XDocument.Parse(xml);

            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", xml);
            Assert.Equal("MotoFaktura", dokument.Root.Name.LocalName);
            Assert.Equal("1.3", (string)dokument.Root.Attribute("wersja"));
            Assert.Equal("Faktura VAT", (string)dokument.Root.Element("rodzaj"));
            Assert.Equal("SelroTro Sp. z o.o.", (string)dokument.Root.Element("sprzedawca").Element("nazwa"));
            Assert.Equal("11 2222 3333", (string)dokument.Root.Element("sprzedawca").Element("rachunek_bankowy"));
            Assert.Equal(new[] { "123", "456" }, dokument.Root.Element("pozycje").Elements("pozycja").Select(p => (string)p.Element("indeks")));
            Assert.Equal("23", (string)dokument.Root.Element("podsumowania_vat").Element("podsumowanie_vat").Attribute("stawka"));
        }

        [Fact]
        public void FkzINk_DoXml()
        {
            var fkz = new MotoFakturaFKZ('K', SprzedawcaZPliku(), "11", Nabywca(), Data, Data, Data, "FKZ/1/2026", "PLN", "przelew",
                new PodsumowanieCalkowite(0m, 0m, 0m), new PodsumowanieVat[0], "Rozliczenie zaliczek",
                new[] { new DokumentNumer { Numer = "FZ/1/2026" }, new DokumentNumer { Numer = "FZ/2/2026" } });
            var nk = new MotoFakturaNK('N', SprzedawcaZPliku(), "11", Nabywca(), Data, Data, Data, "NK/1/2026", "PLN", "przelew",
                new PodsumowanieCalkowite(0m, 0m, 0m), new PodsumowanieVat[0], "");

            var xmlFkz = XDocument.Parse(Xml(fkz)).Root;
            var xmlNk = XDocument.Parse(Xml(nk)).Root;

            Assert.Equal("Rozliczenie zaliczek", (string)xmlFkz.Element("tytul"));
            // Settled document numbers are expected as children of the positions element, in the
            // order they were given.
            Assert.Equal(new[] { "FZ/1/2026", "FZ/2/2026" }, xmlFkz.Element("pozycje").Elements().Select(d => (string)d.Element("numer")));
            Assert.Equal("Nota Księgowa", (string)xmlNk.Element("rodzaj"));
        }

        [Fact]
        public void Lz_SumaNettoZPozycjiLiczonych()
        {
            var pozycje = new[]
            {
                new PozycjaLZ { PozId = 1, Prefiks = "ABC", Indeks = "123", Nazwa = "Filtr", Ilosc = "2", WartoscNettoDec = 20.5m },
                new PozycjaLZ { PozId = 1, Prefiks = "ABC", Indeks = "456", Nazwa = "Pasek", Ilosc = "1", WartoscNettoDec = 30m }
            };

            var lz = new MotoFakturaLZ('L', SprzedawcaZPliku(), Nabywca(), Data, "LZ/1/2026", pozycje);
            var xml = XDocument.Parse(Xml(lz)).Root;

            // Expected sum is 20.5 + 30 = 50.5, formatted with the current culture's "0.00", so
            // the test assumes the model formats the sum the same way.
            Assert.Equal(50.5m.ToString("0.00"), (string)xml.Element("suma_netto"));
            Assert.Equal("Lista załadunkowa", (string)xml.Element("rodzaj"));
            // Unlike the sum, the position's net value is expected without padding to two
            // decimals.
            Assert.Equal("20.5", (string)xml.Element("pozycje").Element("pozycja").Element("wartosc_netto"));
        }
    }
}
