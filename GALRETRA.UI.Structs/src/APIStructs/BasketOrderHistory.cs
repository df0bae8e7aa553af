/*
 * Basket order record stored as a Chloe table and serialized with protobuf. The ProtoMember
 * numbers identify each field on the wire, so changing them breaks data written earlier.
 */
using com.galretra.api.impl;
using GALRETRA.UI.Utility;
using ProtoBuf;

namespace GALRETRA.UI.Structs.APIStructs
{
    [Chloe.Annotations.Table]
    [MemoryShare(10485760)]//10MB容量
    [ProtoContract]
    public class BasketOrderHistory
    {
        [ProtoMember(1)]
        public long BasketID { get; set; }

        [ProtoMember(2)]
        public string BasketLegTemplateID { get; set; }

        [ProtoMember(3)]
        public string BasketName { get; set; }
    }
}
