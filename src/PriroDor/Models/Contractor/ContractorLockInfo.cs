/*
 * Holds a contractor's lock settings: lock and unlock kind, unlock date, expiry and debt limits,
 * and NIP lock. It can write them as one DataRow with the stored column names. The bool flags are
 * exposed as chars through extension methods for storage, and the copy constructor copies the bool
 * side of each flag.
 */
using System;
using System.Data;
using SelroTro.Ogolne.Extensions;

namespace SelroTro.PriroDor.Models.Contractor
{
    public class ContractorLockInfo
    {
        public int ContractorId { get; set; }
        public string NIP { get; set; }
        public bool IncludeWZ { get; set; }
        /// <summary>
        /// Converts between the bool and its stored char with the ToChar and ToBool extensions, so
        /// the bool is the only state kept.
        /// </summary>
        public char IncludeWZChar
        {
            get { return IncludeWZ.ToChar(); }
            set { IncludeWZ = value.ToString().ToBool(); }
        }
        public char? LockKind { get; set; }
        public char? UnLockKind { get; set; }
        public DateTime? UnLockDateTime { get; set; }
        public int MaxInvoiceExpireDays { get; set; }
        public int MaxWZExpireDays { get; set; }
        public decimal MaxDebtAmount { get; set; }
        public bool NipLock { get; set; }
        public char NipLockChar
        {
            get { return NipLock.ToChar(); }
            set { NipLock = value.ToString().ToBool(); }
        }

        public Int32? PriorityId { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ContractorLockInfo() { }

        public ContractorLockInfo(int? kontr_id, string nipx)
        {
            // A null id leaves ContractorId at 0.
            if (kontr_id != null)
                ContractorId = kontr_id.Value;
            NIP = nipx;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public ContractorLockInfo(ContractorLockInfo other)
        {
            // A null source leaves every property at its default.
            if (other == null) return;

            ContractorId = other.ContractorId;
            NIP = other.NIP;
            IncludeWZ = other.IncludeWZ;
            LockKind = other.LockKind;
            UnLockKind = other.UnLockKind;
            UnLockDateTime = other.UnLockDateTime;
            MaxInvoiceExpireDays = other.MaxInvoiceExpireDays;
            MaxWZExpireDays = other.MaxWZExpireDays;
            MaxDebtAmount = other.MaxDebtAmount;
            NipLock = other.NipLock;
            PriorityId = other.PriorityId;
        }

        public DataRow ToDataRow()
        {
            return ToDataRow(this);
        }

        public static DataRow ToDataRow(ContractorLockInfo contractorLockInfo)
        {
            // Builds a new table on each call with string-typed columns named after the stored
            // fields. The bool flags are written through their char forms.
            var dataTable = new DataTable
                            {
                                Columns =
                                    {
                                        "kontr_id"
                                        , "nipx"
                                        , "wz_do_blokady"
                                        , "rodzaj_blokady"
                                        , "rodzaj_odblokowania"
                                        , "data_odblokowania"
                                        , "max_przeterminowanie_faktury"
                                        , "max_przeterminowanie_wz"
                                        , "max_kwota_niesplacona"
                                        , "blokada_nip"
                                        , "priorytet_id"
                                    }
                            };
            var row = dataTable.NewRow();
            row["kontr_id"] = contractorLockInfo.ContractorId;
            row["nipx"] = contractorLockInfo.NIP;
            row["wz_do_blokady"] = contractorLockInfo.IncludeWZChar;
            row["rodzaj_blokady"] = contractorLockInfo.LockKind;
            row["rodzaj_odblokowania"] = contractorLockInfo.UnLockKind;
            row["data_odblokowania"] = contractorLockInfo.UnLockDateTime;
            row["max_przeterminowanie_faktury"] = contractorLockInfo.MaxInvoiceExpireDays;
            row["max_przeterminowanie_wz"] = contractorLockInfo.MaxWZExpireDays;
            row["max_kwota_niesplacona"] = contractorLockInfo.MaxDebtAmount;
            row["blokada_nip"] = contractorLockInfo.NipLockChar;
            row["priorytet_id"] = contractorLockInfo.PriorityId;
            // The row is returned without being added to dataTable, so it stays detached.
            return row;
        }
    }
}
