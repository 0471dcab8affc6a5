// Stand-in for the maker's string decoder that ManufacturerLinks calls: it decodes nothing and
// returns its argument unchanged, so the hidden strings stay hidden. A host program sets the
// ManufacturerLinks properties to the addresses it uses.
namespace ZALVATRA.ProductManager
{
    internal static class Decoder
    {
        internal static string Decode(string _Text)
        {
            return _Text;
        }
    }
}
