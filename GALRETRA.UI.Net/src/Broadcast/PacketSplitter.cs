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
            int temp1 = datagram.Length / chunkLength;
            int temp2 = datagram.Length % chunkLength;
            int total = temp1;
            if (temp2 > 0)
            {
                total++;
            }
            //对每个包进行重新构造
            for (int index = 1; index <= temp1; index++)
            {
                byte[] buffer = new byte[chunkLength];
                Buffer.BlockCopy(datagram, (index - 1) * chunkLength, buffer, 0, chunkLength);
                list.Add(new Package(sequence, total, index, buffer, temp2));
            }
            if (temp2 > 0)
            {
                int temp3 = datagram.Length - chunkLength * temp1;
                byte[] buffer = new byte[temp3];
                Buffer.BlockCopy(datagram, chunkLength * temp1, buffer, 0, temp3);
                list.Add(new Package(sequence, total, total, buffer, temp2));
            }
            return list;
        }
    }
}
