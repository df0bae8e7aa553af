/*
 * Holds one numbered fragment of a serialized message. Sequence groups the fragments of one
 * message, Index orders them and Total counts them. DataLength is fixed from the data array when
 * the fragment is built.
 */
namespace GALRETRA.UI.Net.Broadcast
{
    using System;
    using System.Net;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class Package
    {
        public Package(Guid sequence, int total, int index, byte[] data, int remainder)
        {
            this.Sequence = sequence;
            this.Total = total;
            this.Index = index;
            this.Data = data;
            // Reading data.Length means a null data array throws here.
            this.DataLength = data.Length;
            this.Remainder = remainder;
        }

        public byte[] Data { get; set; }

        public int DataLength { get; set; }

        public int Index { get; set; }

        public Guid Sequence { get; set; }

        public IPEndPoint Remoteip { get; set; }

        public int Remainder { get; set; }

        public int Total { get; set; }
    }
}
