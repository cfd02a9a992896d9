/*
 * Tests the contractor models: attribute validation of Contractor and AddressBase, address type
 * letters, conversion to data rows with text values and T/N flags, and the copy constructor of the
 * lock info.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using SelroTro.PriroDor.Models.Contractor;
using SelroTro.PriroDor.Models.Entities;
using Xunit;

namespace SelroTro.PriroDor.Tests
{
    public class ContractorTests
    {
        private static AddressBase Adres()
        {
            // The flat number is a single space, and FlatNumber ends up null.
            return new AddressBase("Kowalski Sp. j.", "Polna", "2", " ", "Kraków", "30-001", "POL", "");
        }

        private static Contractor Kontrahent()
        {
            return new Contractor
            {
                Id = 20, CyvedorNumber = "C20", FiksNumber = "F1", ShortName = "KOWALSKI", NIP = "1111111111",
                CommonAddress = Adres(), Email = "biuro@kowalski.example", MainPhoneNumber = "+48 12 000 00 00",
                Document = "F"
            };
        }

        private static IEnumerable<string> Bledy(object obiekt)
        {
            var wyniki = new List<ValidationResult>();
            // Passing true makes non-Required attributes run as well; the member names are sorted
            // so the result does not depend on the order of the attributes.
            Validator.TryValidateObject(obiekt, new ValidationContext(obiekt), wyniki, true);
            return wyniki.SelectMany(w => w.MemberNames).OrderBy(n => n);
        }

        [Fact]
        public void Walidacja_KontrahentIAdres()
        {
            Assert.Empty(Bledy(Kontrahent()));

            var zly = Kontrahent();
            // The 31-character short name, the whitespace-only number, the address without @ and
            // the null address each report their own member.
            zly.ShortName = new string('K', 31);
            zly.FiksNumber = "  ";
            zly.Email = "biuro.kowalski";
            zly.CommonAddress = null;
            Assert.Equal(new[] { "CommonAddress", "Email", "FiksNumber", "ShortName" }, Bledy(zly));

            var adres = Adres();
            Assert.Null(adres.FlatNumber);
            // A null street passes, while a post code followed by a city fails.
            adres.StreetName = null;
            adres.PostCode = "30-001 KRAKÓW";
            Assert.Equal(new[] { "PostCode" }, Bledy(adres));
        }

        [Fact]
        public void AdresDB_LiteraRodzajuAdresu()
        {
            // A lowercase letter is accepted, mapped to Delivery and returned in uppercase.
            var adres = new AddressDB(Adres()) { AddressTypeStr = 'd' };

            Assert.Equal(AddressType.Delivery, adres.AddressType);
            Assert.Equal('D', adres.AddressTypeStr);
        }

        [Fact]
        public void KontrahentRozszerzony_DoWierszaDanych()
        {
            var kontrahent = new ContractorExtendedInfo(Kontrahent())
            {
                CurrencyNumber = 1, BranchId = 3, Comments = "stały klient", CommentsWZ = "rampa 2", IsActiveChar = 'T', IsMainBranchChar = 'N'
            };

            // Every value in the row is text, including the numbers and the T/N characters.
            var wiersz = kontrahent.ToDataRow();

            Assert.Equal("F", kontrahent.Document);
            Assert.Equal("20", wiersz["kontr_id"]);
            Assert.Equal("1", wiersz["nr_waluty"]);
            Assert.Equal("3", wiersz["filia_id"]);
            Assert.Equal("stały klient", wiersz["uwagi"]);
            Assert.Equal("rampa 2", wiersz["uwagi_na_wz"]);
            Assert.Equal("T", wiersz["aktywny"]);
            Assert.Equal("N", wiersz["filia_glowna"]);
        }

        [Fact]
        public void BlokadaKontrahenta_FlagiTN()
        {
            // The bool flags are written as "T" and "N".
            var blokada = new ContractorLockInfo(20, "1111111111") { IncludeWZ = true, NipLock = false };

            var wiersz = blokada.ToDataRow();

            Assert.Equal("T", wiersz["wz_do_blokady"]);
            Assert.Equal("N", wiersz["blokada_nip"]);

            // The character setters accept lowercase letters, and the getter returns uppercase.
            blokada.IncludeWZChar = 'n';
            blokada.NipLockChar = 't';
            Assert.False(blokada.IncludeWZ);
            Assert.True(blokada.NipLock);
            Assert.Equal('T', blokada.NipLockChar);

            // The copy constructor carries PriorityId over into the new object's row.
            var kopia = new ContractorLockInfo(new ContractorLockInfo(20, "1111111111") { PriorityId = 3 });
            Assert.Equal("3", kopia.ToDataRow()["priorytet_id"]);
        }
    }
}
