/*
 * Adds currency, branch, comments and activity flags to the base Contractor data, and can write
 * them as one DataRow with the stored column names. The Y/N-style flags are kept as chars, and
 * IsActiveBool and IsMainBranchBool read them case-insensitively, so 't' or 'T' means true and any
 * other char, including the default '\0', means false.
 */
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Xml.Serialization;

namespace SelroTro.PriroDor.Models.Contractor
{
    /// <summary>
    /// Represents full information about contractor. 
    /// </summary>
    public class ContractorExtendedInfo : Contractor
    {
        /// <summary>Currency's number</summary>
        public int CurrencyNumber { get; set; }

        /// <summary>Contractor's branch id</summary>
        public int BranchId { get; set; }

        /// <summary>Comments</summary>
        public string Comments { get; set; }

        /// <summary>
        /// Comments about the Contractor on the WZ document
        /// </summary>
        public string CommentsWZ { get; set; }

        /// <summary>Activity char</summary>
        public char IsActiveChar { get; set; }

        /// <summary>Activity bool</summary>
        public bool IsActiveBool => char.ToUpperInvariant(IsActiveChar).Equals('T');

        /// <summary>Is main branch (char)</summary>
        public char IsMainBranchChar { get; set; }

        /// <summary>Is main branch (bool)</summary>
        public bool IsMainBranchBool => char.ToUpperInvariant(IsMainBranchChar).Equals('T');

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ContractorExtendedInfo() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public ContractorExtendedInfo(Contractor basicContractor)
            : base(basicContractor)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ContractorExtendedInfo(ContractorExtendedInfo extendedContractor, 
                                      Contractor basicContractor)
            : base(basicContractor)
        {
            // With a null extended source, only the base fields are copied and the extended ones
            // keep their defaults.
            if (extendedContractor == null) return;

            CurrencyNumber = extendedContractor.CurrencyNumber;
            BranchId = extendedContractor.BranchId;
            Comments = extendedContractor.Comments;
            CommentsWZ = extendedContractor.CommentsWZ;
            IsActiveChar = extendedContractor.IsActiveChar;
            IsMainBranchChar = extendedContractor.IsMainBranchChar;
        }

        #endregion

        public DataRow ToDataRow()
        {
            return ToDataRow(this);
        }

        public static DataRow ToDataRow(ContractorExtendedInfo contractorInfo)
        {
            // A null argument gives null instead of a row.
            if (contractorInfo == null) return null;

            // Each call makes a new one-row table. The columns are added by name only and so have
            // the default string type.
            var dataTable = new DataTable
            {
                Columns =
                    {
                        "kontr_id",    // contractor id
                        "nr_waluty",   // currency number
                        "filia_id",    // branch id
                        "uwagi",       // comments
                        "uwagi_na_wz", // comments on WZ document
                        "aktywny",     // is active
                        "filia_glowna" // is main branch
                    }
            };

            var row = dataTable.NewRow();
            row["kontr_id"] = contractorInfo.Id;
            row["nr_waluty"] = contractorInfo.CurrencyNumber;
            row["filia_id"] = contractorInfo.BranchId;
            row["uwagi"] = contractorInfo.Comments;
            row["uwagi_na_wz"] = contractorInfo.CommentsWZ;
            row["aktywny"] = contractorInfo.IsActiveChar;
            row["filia_glowna"] = contractorInfo.IsMainBranchChar;
            // The row is added to its table before it is returned, so row.Table is set and the row
            // is part of that table.
            dataTable.Rows.Add(row);
            return row;
        }
    }
}
