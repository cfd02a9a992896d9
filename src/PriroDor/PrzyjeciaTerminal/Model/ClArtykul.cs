/*
 * Mixes public fields (ArtId, PrefiksIndeks and MagId) with auto-properties. Any binder or
 * serializer that reads only properties will skip those three fields.
 */
namespace SelroTro.PriroDor.Terminal
{
    public class ClArtykul
    {
        public int ArtId;
        public string PrefiksIndeks;
        public int MagId;

        public string Indeks { get; set; }

        public string Prefiks { get; set; }

        public string Nazwa { get; set; }

        public decimal CenaDetabliczna { get; set; }

        public string LokalizacjaDomyslnaNazwa { get; set; }
    }
}
