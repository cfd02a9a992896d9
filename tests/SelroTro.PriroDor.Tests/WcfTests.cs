/*
 * Checks that the WCF data classes survive a DataContractSerializer round trip with every
 * constructor value intact. It also checks how a comment chooses its displayed author label.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using SelroTro.PriroDor;
using Xunit;

namespace SelroTro.PriroDor.Tests
{
    public class WcfTests
    {
        /// <summary>
        /// Writes the object to memory and reads it back with the same serializer; the stream must
        /// be rewound to position 0 because after writing it sits at its end and reading would find
        /// no data.
        /// </summary>
        private static T TamIZPowrotem<T>(T obiekt)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var strumien = new MemoryStream())
            {
                serializer.WriteObject(strumien, obiekt);
                strumien.Position = 0;
                return (T)serializer.ReadObject(strumien);
            }
        }

        [Fact]
        public void DokPotwiedzWcf_WracaCaly()
        {
            var data = new DateTime(2026, 12, 1, 10, 30, 0);
            var wcf = new CLDokPotwiedzWcf(new[] { new CLDokPotwiedz(5, "WZ/5/2026", data, true, 'T', data.AddDays(1)) });

            // The wrapper must come back with exactly one document; the char status and both
            // DateTime values are compared exactly, so losing the time of day would fail the test.
            var dok = Assert.Single(TamIZPowrotem(wcf).ArrDokDoPotwierdzenia);

            Assert.Equal(5, dok.DokId);
            Assert.Equal("WZ/5/2026", dok.Numer);
            Assert.Equal(data, dok.DataWystawienia);
            Assert.True(dok.UznanaReklamacja);
            Assert.Equal('T', dok.StatusPotwierdzony);
            Assert.Equal(data.AddDays(1), dok.DataWystawieniaWz);
        }

        [Fact]
        public void PozycjaPotwierdzRapWcf_WracaCala()
        {
            var data = new DateTime(2026, 12, 2);
            var wcf = new CLPozycjaPotwierdzRapWcf(new[] { new CLPozycjaPotwierdzRap(3, "ABC", "123", 4, 'P', data, "127.0.0.1", data.AddDays(2), "DEP/1") });

            var pozycja = Assert.Single(TamIZPowrotem(wcf).ArrPozycjaPotwierdzRap);

            Assert.Equal(3, pozycja.PozId);
            Assert.Equal("ABC", pozycja.Prefiks);
            Assert.Equal("123", pozycja.Indeks);
            Assert.Equal(4, pozycja.Ilosc);
            Assert.Equal('P', pozycja.StatusPotwierdzony);
            Assert.Equal(data, pozycja.DataPotwierdzenia);
            Assert.Equal(data.AddDays(2), pozycja.DataDepozyt);
            Assert.Equal("DEP/1", pozycja.Numer);
        }

        [Fact]
        public void Komentarz_LoginTylkoGdyLoginyWlaczone()
        {
            // The login is shown only when the flag is true; otherwise the test expects a fixed
            // label chosen by the type char, for both the 'U' and 'K' cases.
            Assert.Equal("jkowalski", new CLKomentarz("uwaga", 'U', DateTime.Today, "jkowalski", true).Skrot);
            Assert.Equal("SelroTro", new CLKomentarz("uwaga", 'U', DateTime.Today, "jkowalski", false).Skrot);
            Assert.Equal("Kontrahent", new CLKomentarz("uwaga", 'K', DateTime.Today, "firma", false).Skrot);
        }
    }
}
