/*
 * Parses one pipe-separated control line into the invoice number, issue date, due date and gross
 * amount.
 */
using System;
using System.Globalization;
using SelroTro.PriroDor;
using Xunit;

namespace SelroTro.PriroDor.Tests
{
    public class CLFaktaraKontrolaTests
    {
        [Fact]
        public void LiniaSystemu_DajeDatyIKwote()
        {
            // kod czyta daty kalendarzem bieżącej kultury, linia systemu ma daty gregoriańskie
            var kultura = CultureInfo.CurrentCulture;
            // Only a non-Gregorian current calendar is replaced with the invariant culture; the
            // finally block restores the original culture either way.
            if (!(kultura.Calendar is GregorianCalendar))
            {
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            }
            try
            {
                // Dates are written day-month-year and the amount uses a decimal comma; the second
                // argument is not checked by this test.
                var faktura = new CLFaktaraKontrola("ID1|FV/12/2026|05-12-2026|19-12-2026|opis|inny opis|KOWALSKI|F1|1234,50", "Goniec");

                Assert.Equal("FV/12/2026", faktura.NrFaktury);
                Assert.Equal(new DateTime(2026, 12, 5), faktura.DataWystawienia);
                Assert.Equal(new DateTime(2026, 12, 19), faktura.TerminPlatnosci);
                Assert.Equal(1234.50m, faktura.KwotaBrutto);
            }
            finally
            {
                CultureInfo.CurrentCulture = kultura;
            }
        }
    }
}
