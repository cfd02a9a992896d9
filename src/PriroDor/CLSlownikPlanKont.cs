/*
 * Holds one PlanId entry with ParentId, NrKonta, Nazwa, Uwagi and Znacznik, all copied from the
 * constructor's arguments in the same order.
 */
namespace SelroTro.PriroDor
{
    using System;

    using SelroTro.Ogolne;

    public class CLSlownikPlanKont
    {
        public int PlanId { get; set; }
        
        public int ParentId { get; set; }

        public int NrKonta { get; set; }

        public String Nazwa { get; set; }

        public String Uwagi { get; set; }

        public int Znacznik { get; set; }

        public CLSlownikPlanKont(int planId, int parentId, int nrKonta, String nazwa, String uwagi, int znacznik)
        {
            PlanId = planId;
            // ParentId is stored as given; nothing here checks that it matches any other PlanId.
            ParentId = parentId;
            NrKonta = nrKonta;
            Nazwa = nazwa;
            Uwagi  = uwagi;
            Znacznik = znacznik;
        }

        public CLSlownikPlanKont()
        { }
    }
}
