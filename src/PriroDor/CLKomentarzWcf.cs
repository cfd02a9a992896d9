/*
 * Wraps an array of CLKomentarz in one data contract so that a set of comments travels as a single
 * serialized object.
 */
namespace SelroTro.PriroDor
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CLKomentarzWcf
    {
        [DataMember]
        public CLKomentarz[] ArrKomentarz { get; set; }

        public CLKomentarzWcf(CLKomentarz[] arrKomentarz)
        {
            this.ArrKomentarz = arrKomentarz;
        }
    }
}
