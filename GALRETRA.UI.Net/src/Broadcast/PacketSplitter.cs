/*
 * Turns a Message into transmittable Package chunks. The message is serialized to bytes and cut
 * into chunks of 10 KB or less. Every chunk shares one sequence Guid, so the receiver can regroup
 * them.
 */
using System;
using System.Collections.Generic;

namespace GALRETRA.UI.Net.Broadcast
{
    /// <summary>
    /// 数据包封装扩展。
    /// </summary>
    public static class PacketSplitter
    {
        /// <summary>
        /// 将数据包分割为可以传送的数据包组。
        /// </summary>
        public static System.Collections.Generic.ICollection<Package> Split(this Message message)
        {
            // A fresh Guid per call means two sends of the same message never share a sequence. 10
            // * 1024 = 10240 bytes per full chunk.
            return Split(Guid.NewGuid(), message.Serialize(),10 * 1024);
        }
        /// <summary>
        /// 将数据包分割为可以传送的数据包组。
        /// </summary>
        private static System.Collections.Generic.ICollection<Package> Split(Guid sequence, byte[] datagram, int chunkLength)
        {
            if (datagram == null)
            {
                throw new ArgumentNullException("datagram");
            }
            List<Package> list = new List<Package>();
            //计算多少个包
            int fullChunkCount = datagram.Length / chunkLength;
            int remainder = datagram.Length % chunkLength;
            int total = fullChunkCount;
            if (remainder > 0)
            {
                total++;
            }
            //对每个包进行重新构造
            for (int index = 1; index <= fullChunkCount; index++)
            {
                byte[] buffer = new byte[chunkLength];
                Buffer.BlockCopy(datagram, (index - 1) * chunkLength, buffer, 0, chunkLength);
                list.Add(new Package(sequence, total, index, buffer, remainder));
            }
            if (remainder > 0)
            {
                // This always equals remainder. In the example it is 25,000 − 20,480 = 4,520
                // bytes, placed at index total (3).
                int lastChunkLength = datagram.Length - chunkLength * fullChunkCount;
                byte[] buffer = new byte[lastChunkLength];
                Buffer.BlockCopy(datagram, chunkLength * fullChunkCount, buffer, 0, lastChunkLength);
                list.Add(new Package(sequence, total, total, buffer, remainder));
            }
            return list;
        }
    }
}
