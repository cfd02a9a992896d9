/*
 * Builds a CLEDokument from one row shaped like a database row and checks how the document kind
 * letter decides the displayed kind, the sale date and the correction title.
 */
using System;
using System.Data;
using SelroTro.PriroDor;
using Xunit;

namespace SelroTro.PriroDor.Tests
{
    public class CLEDokumentTests
    {
        private static DataRow Wiersz(string rodzaj)
        {
            var dt = new DataTable();
            foreach (var kolumna in new[] { "DOKSP_ID", "NUMER", "DATA_WYSTAWIENIA", "TERMIN_PLATNOSCI", "RODZAJ", "NETTO", "VAT", "BRUTTO",
                "WALUTA", "SPOSOB_PLATNOSCI", "RACHUNEK", "KONTR_ID", "TYTUL_KOREKTY_ID", "TEKST_DOKUMENTU", "ID_POWIAZANEGO",
                "DATA_TRANSAKCJI", "SKONTO" })
            {
                // The columns are typed as object, so cells can hold numbers, text or DBNull.
                dt.Columns.Add(kolumna, typeof(object));
            }
            var wiersz = dt.NewRow();
            wiersz["DOKSP_ID"] = 15;
            wiersz["NUMER"] = rodzaj + "/1/2026";
            wiersz["DATA_WYSTAWIENIA"] = "2026-12-01";
            wiersz["TERMIN_PLATNOSCI"] = "2026-12-15";
            wiersz["RODZAJ"] = rodzaj;
            wiersz["NETTO"] = "100";
            wiersz["VAT"] = "23";
            wiersz["BRUTTO"] = "123";
            wiersz["WALUTA"] = "PLN";
            wiersz["SPOSOB_PLATNOSCI"] = "przelew";
            wiersz["RACHUNEK"] = "00 1111";
            // A DBNull contractor id is read as 0, as the invoice test checks.
            wiersz["KONTR_ID"] = DBNull.Value;
            // Title id 2 becomes "Zmiana ceny" for a correction; for an invoice TytulKorekty stays
            // null.
            wiersz["TYTUL_KOREKTY_ID"] = 2;
            wiersz["TEKST_DOKUMENTU"] = "";
            wiersz["ID_POWIAZANEGO"] = 14;
            // This becomes DataSprzedazy only for kind "F"; for "K" the sale date is null.
            wiersz["DATA_TRANSAKCJI"] = "2026-11-30";
            // Read back as Upust.
            wiersz["SKONTO"] = 2.5m;
            return wiersz;
        }

        [Fact]
        public void Faktura_MaDateSprzedazyIUpust()
        {
            var dokument = new CLEDokument(Wiersz("F"));

            Assert.Equal(15, dokument.IdDokument);
            Assert.Equal("Faktura VAT", dokument.Rodzaj);
            Assert.Equal("F", dokument.RodzajKrotki);
            Assert.Equal("2026-11-30", dokument.DataSprzedazy);
            Assert.Equal(2.5m, dokument.Upust);
            Assert.Equal(0, dokument.KontrId);
            Assert.Null(dokument.TytulKorekty);
        }

        [Fact]
        public void Korekta_MaTytulIDokumentPowiazany()
        {
            var dokument = new CLEDokument(Wiersz("K"));

            Assert.Equal("Faktura Korygująca VAT", dokument.Rodzaj);
            Assert.Equal("Zmiana ceny", dokument.TytulKorekty);
            Assert.Equal(14, dokument.IdPowiazanego);
            Assert.Null(dokument.DataSprzedazy);
        }
    }
}
