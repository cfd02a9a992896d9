namespace SelroTro.PriroDor
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Wrapper sent over WCF. The array is stored by reference, so later changes to the caller's
    /// array show up here, and null stays null.
    /// </summary>
    [DataContract]
    public class CLDokNierozliczonaDostWcf
    {
        /// <summary>
        /// Stara żeby starsza wersja programu działał poprawnie. Kompatybilność wsteczna.
        /// </summary>
        [DataMember]
        public CLDokNierozliczonaDost[] ArrDokNierozliczone { get; set; }



        /// <summary>
        /// Stores the array exactly as given, with no copying and no null or empty check.
        /// </summary>
        public CLDokNierozliczonaDostWcf(CLDokNierozliczonaDost[] arrDokNierozliczone)
        {
            this.ArrDokNierozliczone = arrDokNierozliczone;
        }
    }
}
