/*
 * Pairs one PozId with one NrRejId; the only constructor sets both, and both stay settable
 * afterwards.
 */
namespace SelroTro.PriroDor
{
    public class CLPozycjaNrRej
    {
        public int PozId { get; set; }

        public int NrRejId { get; set; }

        public CLPozycjaNrRej(int pozId, int nrRejId)
        {
            PozId = pozId;
            NrRejId = nrRejId;
        }
    }
}
