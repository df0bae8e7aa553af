/*
 * Holds a symbol string paired with an integer count, both freely settable.
 */
namespace com.dalbevan.galretra.mdapi
{
    class SymbolRef
    {
        public int RefCount { get; set; }
        public string Symbol { get; set; }
    }
}
