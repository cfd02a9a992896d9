/*
 * Holds SchematId, Skrot, Nazwa and ParentId for one entry.
 */
namespace SelroTro.PriroDor
{
    using System;

    public class CLSlownikSchemat
    {
        public int SchematId { get; set; }
        
        public String Skrot { get; set; }

        public String Nazwa { get; set; }

        public int ParentId { get; set; }

        /// <summary>
        /// The constructor takes parentId second, before skrot and nazwa, unlike the property
        /// order, so callers must pass it in that position.
        /// </summary>
        public CLSlownikSchemat(int schematId, int parentId, String skrot, String nazwa)
        {
            SchematId = schematId;
            Skrot = skrot;
            Nazwa = nazwa;
            ParentId = parentId;
        }

        public CLSlownikSchemat()
        { }
    }
}
