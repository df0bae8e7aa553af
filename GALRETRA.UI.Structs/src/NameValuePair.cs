/*
 * Immutable generic pair of a name and a value, both set only through the constructor.
 */
namespace GALRETRA.UI.Structs
{
    public struct NameValuePair<TName, TValue>
    {
        public NameValuePair(TName name, TValue value)
        {
            this.Name = name;
            this.Value = value;
        }
        public TName Name { get; }
        public TValue Value { get; }
    }
}
