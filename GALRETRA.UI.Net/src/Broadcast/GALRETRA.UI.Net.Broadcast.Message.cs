/*
 * Wraps a model for broadcast. It stamps the model's transfer time, serializes it into Body and
 * takes MsgType from the model's MsgTypeAttribute. The sender's name, system type and creation
 * time travel alongside the body bytes.
 */
namespace GALRETRA.UI.Net.Broadcast
{
    using GALRETRA.UI.Utility;
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class Message
    {
        public DateTime DateTime { get; set; } = DateTime.Now;

        public Message()
        {
        }

        public Message(IModel model, string userName, SysType sysType)
        {
            // This is set before SetBody, so the serialized body carries this send time.
            model.TransTime = DateTime.Now;
            this.SetBody<IModel>(model);
            // Without the attribute, MsgType keeps its default value.
            MsgTypeAttribute attribute = model.GetAttribute<MsgTypeAttribute>(true);
            if (attribute != null)
            {
                this.MsgType = attribute.MsgType;
            }
            this.UserName = userName;
            this.SysType = sysType;
        }

        public byte[] Body { get; set; }

        public int MsgID { get; set; }

        public MsgType MsgType { get; set; }

        public SysType SysType { get; set; }

        public string UserName { get; set; }

        public void SetBody<T>(T body)
        {
            this.Body = SerializationUnit.Serialize(body);
        }
    }
}
