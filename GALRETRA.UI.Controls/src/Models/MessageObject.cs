/*
 * A system message shown in the message list, carrying a type, a target screen, text and status.
 * Equality and hashing use only type, target screen and content, so a message published again is
 * found and removed as the same entry. NavigateTo opens the target screen through MenuManager and
 * brings the window to the front.
 */
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 系统消息：通过MessageHub发布，Add加入消息列表，Remove移除
    /// </summary>
    public class MessageObject : NotifyPropertyChanged
    {
        private bool isExpanded;

        public MessageObject(MessageType messageType, MenuItemType menuItemType, string content, MessageStatus messageStatus)
        {
            MessageType = messageType;
            MenuItemType = menuItemType;
            Content = content;
            MessageStatus = messageStatus;
        }

        public MessageType MessageType { get; }

        /// <summary> 点击消息时打开的界面 </summary>
        public MenuItemType MenuItemType { get; }

        public string Content { get; }

        public MessageStatus MessageStatus { get; }

        public bool IsExpanded
        {
            get => isExpanded;
            set => Set(() => IsExpanded, ref isExpanded, value);
        }

        /// <summary>
        /// The same message published again, for example to remove it, maps to the same key.
        /// </summary>
        public override int GetHashCode()
        {
            // MessageStatus and IsExpanded are left out, so two messages differing only in status
            // are equal and share a hash.
            return (MessageType, MenuItemType, Content).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is MessageObject other && other.MessageType == MessageType && other.MenuItemType == MenuItemType && other.Content == Content;
        }

        public void NavigateTo()
        {
            // This needs MenuManager.Init to have run first, because Instance is null until then.
            MenuManager.Instance.SetContent(MenuItemType, null, true);
        }
    }
}
