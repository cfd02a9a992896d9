namespace SelroTro.PriroDor
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Klasa potrzebna do przekazywania pozycji z WCF. Specjalna klasa dlatego, że ten program przesyłany jest do różnych odbiorców
    /// </summary>
    [DataContract]
    public class CLPozycjaNierozliczonaDostWcf
    {
        /// <summary>
        /// Wrapper for sending positions over WCF. Null or empty arrays pass through unchanged.
        /// </summary>
        [DataMember]
        public CLPozycjaNierozliczonaDost[] ArrPozycjaNierozliczonaDost { get; set; }

        /// <summary>
        /// Stores the array by reference, without copying or checking it.
        /// </summary>
        public CLPozycjaNierozliczonaDostWcf(CLPozycjaNierozliczonaDost[] arrPozycjaNierozliczonaDost)
        {
            this.ArrPozycjaNierozliczonaDost = arrPozycjaNierozliczonaDost;
        }   
    }
}
