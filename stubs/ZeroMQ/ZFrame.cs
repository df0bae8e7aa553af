// Stands in for ZeroMQ.ZFrame of clrzmq4: one frame of a message, text frames in UTF-8.
using System.Text;

namespace ZeroMQ
{
    public class ZFrame
    {
        private readonly byte[] data;

        public ZFrame(byte[] data)
        {
            this.data = data;
        }

        public ZFrame(string text) : this(Encoding.UTF8.GetBytes(text))
        {
        }

        public byte[] Read()
        {
            return data;
        }

        public string ReadString()
        {
            return Encoding.UTF8.GetString(data);
        }
    }
}
