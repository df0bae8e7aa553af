/*
 * Tags a model class with the MsgType that Message copies when it wraps the model.
 */
namespace GALRETRA.UI.Net.Broadcast
{
    using System;

    public class MsgTypeAttribute : Attribute
    {
        public MsgTypeAttribute(MsgType msgType)
        {
            this.MsgType = msgType;
        }

        public MsgType MsgType { get; }
    }
}
