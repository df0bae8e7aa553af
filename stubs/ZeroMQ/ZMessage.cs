// Stands in for ZeroMQ.ZMessage of clrzmq4: the frames of one multipart message.
using System.Collections;
using System.Collections.Generic;

namespace ZeroMQ
{
    public class ZMessage : IEnumerable<ZFrame>
    {
        private readonly List<ZFrame> frames = new List<ZFrame>();

        public int Count => frames.Count;

        public ZFrame this[int index] => frames[index];

        public void Add(ZFrame frame)
        {
            frames.Add(frame);
        }

        /// <summary>
        /// Takes the first frame out of the message.
        /// </summary>
        public ZFrame Pop()
        {
            var frame = frames[0];
            frames.RemoveAt(0);
            return frame;
        }

        public IEnumerator<ZFrame> GetEnumerator()
        {
            return frames.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
