/*
 * Shows pushed messages in a bound list and lets the user act on them. MessageManager is a lazily
 * created singleton, and its constructor subscribes OnMessageObject to MessageHub. A message whose
 * status is New is added once, and a message whose status is Close takes its entry back out. The
 * close, clear, expand and enter commands act on MessageList directly. Every change to the list
 * raises UnMessageVisibility, so the clear button hides when the list is empty.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.Utility;
using Prism.Events;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Client.ViewModels
{
    /// <summary>
    /// 底部消息提示
    /// </summary>
    public class MessageManager : NotifyPropertyChanged
    {
        private static MessageManager instance;
        /// <summary>
        /// Keyed by message.GetHashCode(). Entries are added and removed only in OnMessageObject,
        /// so a repeated New is ignored and a Close can find the stored instance.
        /// </summary>
        private readonly ConcurrentDictionary<int, MessageObject> MessageMap = new ConcurrentDictionary<int, MessageObject>();

        public DispatcherObservableCollection<MessageObject> MessageList { get; set; } = new DispatcherObservableCollection<MessageObject>();

        private MessageManager()
        {
            CloseMessage = new RelayCommand<MessageObject>(DoCloseMessage);
            ClearMessage = new RelayCommand<MessageType>(DoClearMessage);
            Expanded = new RelayCommand<MessageType>(DoExpanded);
            EnterMessage = new RelayCommand<MessageObject>(DoEnterMessage);

            //初始化消息根据Message消息作出初始化
            MessageList.CollectionChanged += MessageList_CollectionChanged;
            // ThreadOption.PublisherThread asks for the handler to run on the publisher's thread,
            // so OnMessageObject may run off the UI thread.
            MessageHub.SubAppMsg<MessageObject>(OnMessageObject, ThreadOption.PublisherThread);
        }


        public static MessageManager Instance
        {
            get
            {
                // The instance is created on first access, and that first access also makes the
                // hub subscription.
                instance = instance ?? new MessageManager();
                return instance;
            }
        }

        /// <summary>
        /// 清除消息
        /// </summary>
        public RelayCommand<MessageType> ClearMessage { get; set; }

        public RelayCommand<MessageObject> CloseMessage { get; set; }

        public RelayCommand<MessageObject> EnterMessage { get; set; }

        /// <summary>
        /// 消息展开
        /// </summary>
        public RelayCommand<MessageType> Expanded { get; set; }

        /// <summary>
        /// 清除消息按钮是否可见
        /// </summary>
        public Visibility UnMessageVisibility => !MessageList.Any() ? Visibility.Collapsed : Visibility.Visible;

        private void DoClearMessage(MessageType messageType)
        {
            // Removes every message of the given type in one call.
            MessageList.RemoveRange(MessageList.Where(i => i.MessageType == messageType));
        }

        private void DoCloseMessage(MessageObject message)
        {
            MessageList.Remove(message);
        }

        private void DoEnterMessage(MessageObject message)
        {
            // The message leaves the list before NavigateTo runs.
            MessageList.Remove(message);
            message.NavigateTo();
        }

        /// <summary>
        /// 展开消息，将所有的消息展开
        /// </summary>
        /// <param name="messageType"></param>
        private void DoExpanded(MessageType messageType)
        {
            // Expansion is toggled for one type as a group, and the first message's state decides
            // the direction. For example, states [true, false] both become false, and states
            // [false, true] both become true.
            var list = MessageList.Where(i => i.MessageType == messageType).ToList();
            if (list.IsEmpty() == false)
            {
                var firstMessageIsExpanded = list.FirstOrDefault().IsExpanded;
                list.ForEach(i => { i.IsExpanded = !firstMessageIsExpanded; });
            }
        }

        private void MessageList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The visibility is recomputed on every add, remove or clear.
            RaisePropertyChanged(() => UnMessageVisibility);
        }

        private void OnMessageObject(MessageObject message)
        {
            switch (message.MessageStatus)
            {
                case MessageStatus.New:
                    // TryAdd fails when the hash code is already present, so a message published
                    // again as New is not listed twice.
                    if (MessageMap.TryAdd(message.GetHashCode(), message))
                        MessageList.Add(message);
                    break;
                case MessageStatus.Close:
                    MessageObject value;
                    // The stored instance is removed from the list, which may be a different
                    // object from the one just published if both share a hash code.
                    if (MessageMap.TryRemove(message.GetHashCode(), out value))
                        MessageList.Remove(value);
                    break;
            }
        }
    }
}
