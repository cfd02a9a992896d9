/*
 * Holds ProjId with Nazwa; the empty constructor leaves ProjId at zero and Nazwa null.
 */
namespace SelroTro.PriroDor
{
    using System;

    public class CLSlownikProjekt
    {
        public int ProjId { get; set; }

        public String Nazwa { get; set; }

        public CLSlownikProjekt(int projId, String nazwa)
        {
            ProjId = projId;
            Nazwa = nazwa;
        }

        public CLSlownikProjekt()
        { }
    }
}
