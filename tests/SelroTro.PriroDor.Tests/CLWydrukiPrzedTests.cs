/*
 * Tests how documents become print jobs: each CLWydrukiPrzed gets a state, a printer identifier
 * and a PDF or print flag, and CLListaWydruki expands a list into a sorted queue of copies.
 * Printer identifiers come from the static CLOgolne.IdentyfikatorWydrZb, which the constructor
 * refills from PcId.xml before each test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using SelroTro.Ogolne;
using SelroTro.WydrukiZbiorcze;
using Xunit;

namespace SelroTro.PriroDor.Tests
{
    /// <summary>
    /// Tests that use the shared static dictionary are in one collection, so xUnit does not run
    /// them in parallel.
    /// </summary>
    [Collection("CLOgolne")]
    public class CLWydrukiPrzedTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the dictionary is refilled even after a
        /// test has cleared it.
        /// </summary>
        public CLWydrukiPrzedTests()
        {
            // to, co robi program wywołujący: identyfikatory wydruku z pliku do CLOgolne
            CLOgolne.IdentyfikatorWydrZb.Clear();
            string plik = Path.Combine(AppContext.BaseDirectory, "WydrukiZbiorcze", "PcId.xml");
            foreach (DataRow wiersz in PcId.ZwrocIdentyfikatory(plik).Rows)
            {
                CLOgolne.IdentyfikatorWydrZb[wiersz["Nazwa"].ToString()] = wiersz["PcId"].ToString();
            }
        }

        private static DataRow Dokument(string numer, string skrot, char pdfFaktura, char wydrukEkofa)
        {
            var dt = new DataTable();
            foreach (var kolumna in new[] { "dokid", "numer", "data_wystawienia", "skrot", "sposob_platnosci", "Priorytet", "pdf_faktura",
                "pdf_faktura_data", "stan_wydrukowania", "rodzaj_kraj", "symbol", "kontr_id", "wydruk_ekofa", "rodzaj_zb", "znacznik" })
            {
                // Columns added without a type hold strings, so every value added below is stored
                // as text.
                dt.Columns.Add(kolumna);
            }
            var dzis = DateTime.Today;
            // The issue date is today and pdf_faktura_data is yesterday.
            dt.Rows.Add(1, numer, dzis.ToString(), skrot, "PRZ014", "N", pdfFaktura, dzis.AddDays(-1).ToString(), 'N', 'K', "PLN", 20, wydrukEkofa, 'W', 0);
            return dt.Rows[0];
        }

        private static CLWydrukiPrzed Wydruk(string numer, string skrot, char rodzaj, char pdfFaktura = 'N', char wydrukEkofa = 'N')
        {
            return new CLWydrukiPrzed(Dokument(numer, skrot, pdfFaktura, wydrukEkofa), new KontrahentSpecjalny[0], rodzaj, false, "", 'K', false);
        }

        private static string Opis(CLWydrukiPrzed w)
        {
            return w.NumerDokumentu + " " + w.StanPo + " " + w.PcId + " " + w.DrukPDF;
        }

        [Fact]
        public void ListaWydruki_FaIFkz_DajaKolejkeZKopiamiPosortowanaPoKontrahencie()
        {
            // The short names are given in reverse order, ZETA before ALFA, so the queue's sorting
            // by contractor can be seen.
            var lista = new List<CLWydrukiPrzed> { Wydruk("FKZ/1", "ZETA", '@'), Wydruk("FA/1", "ALFA", 'F') };

            var kolejka = new CLListaWydruki(lista, 1, 2, false, true, false, false, false);

            // FA/1 comes first, and each document expands into several jobs split between the PDF
            // server and the warehouse printer.
            Assert.Equal(new[]
            {
                "FA/1 P SERWER-PDF P",
                "FA/1 O SERWER-PDF P",
                "FA/1 O DRUKARKA-MAGAZYN D",
                "FKZ/1 O SERWER-PDF P",
                "FKZ/1 O DRUKARKA-MAGAZYN D",
                "FKZ/1 K DRUKARKA-MAGAZYN D",
                "FKZ/1 K SERWER-PDF P"
            }, kolejka.ListaWydruk.Select(Opis));
            Assert.True(kolejka.ListaWydruk[0].Proforma);
            Assert.True(kolejka.ListaWydruk[1].OryginalPDF);
            Assert.Equal('K', kolejka.ListaWydruk[0].Znacznik);
        }

        [Fact]
        public void FaKontrahentaNaEfakturach_IdzieDoPdfChybaZeZnacznikPlatnosciT()
        {
            // With pdf_faktura 'T' and wydruk_ekofa 'N', the invoice goes to the PDF server with
            // state E; with wydruk_ekofa 'T' it goes to the printer instead.
            Assert.Equal("FA/2 E SERWER-PDF P", Opis(Wydruk("FA/2", "ALFA", 'F', 'T', 'N')));
            Assert.Equal("FA/3 O DRUKARKA-MAGAZYN D", Opis(Wydruk("FA/3", "ALFA", 'F', 'T', 'T')));
        }

        [Fact]
        public void BezWczytanychIdentyfikatorow_BladKodu()
        {
            CLOgolne.IdentyfikatorWydrZb.Clear();

            // When no identifiers are loaded, the constructor throws a plain Exception.
            var blad = Assert.Throws<Exception>(() => Wydruk("FA/1", "ALFA", 'F'));

            Assert.Equal("Nie pobrane identyfikatory wydruku (CLWydruki)", blad.Message);
        }
    }
}
