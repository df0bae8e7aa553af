/*
 * Pairs a long key with a message full name, and both values stay settable after construction.
 */
namespace GALRETRA.UI.Net
{
    public class KeyGroup
    {
        public KeyGroup(long key, string msgFullName)
        {
            Key = key;
            MsgFullName = msgFullName;
        }

        public long Key { get; set; }
        public string MsgFullName { get; set; }
    }
}
