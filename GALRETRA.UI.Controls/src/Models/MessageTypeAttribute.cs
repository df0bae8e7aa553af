/*
 * Marks a message type enum field with the icon resource and the display name used for that kind
 * of system message.
 */
using System;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 系统消息类型：图标、名称
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class MessageTypeAttribute : Attribute
    {
        public MessageTypeAttribute(string icon, string description)
        {
            Icon = icon;
            Description = description;
        }

        public string Icon { get; }

        public string Description { get; }
    }
}
