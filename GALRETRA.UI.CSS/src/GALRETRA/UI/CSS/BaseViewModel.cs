/*
 * Base view model that adds window ownership and a teardown routine on top of property-change
 * notification. A view passes its owning Window and parent element to SetOwner, which then fires
 * the OnOwnerCompleted hook. ClearUp later drops those references, removes all event subscribers
 * and empties or nulls the public properties by reflection.
 */
using System;
using System.Windows;

using Chloe.Annotations;

using GALRETRA.UI.CSS.Utilitys;
using GALRETRA.UI.Utility;

using Newtonsoft.Json;

namespace GALRETRA.UI.CSS
{
    public abstract class BaseViewModel : NotifyPropertyChanged, IClearUp, IOwner, IVewerSwitch
    {
        /// <summary>
        /// Both view references are kept out of JSON serialization and Chloe mapping.
        /// </summary>
        [NotMapped, JsonIgnore]
        public FrameworkElement Father { get; protected set; }

        [NotMapped, JsonIgnore]
        public Window Owner { get; protected set; }

        /// <summary>
        /// 释放资源，将所有属性设为NULL
        /// </summary>
        public virtual void ClearUp()
        {
            Owner = null;
            Father = null;
            ClearEvent();

            // Each public property is handled on its own; any exception is swallowed so one
            // failing getter or setter does not stop the rest.
            foreach (var info in GetType().GetProperties())
            {
                try
                {
                    if (!(info.FastGetValue(this) is Array))
                    {
                        // Non-array values whose type implements a generic ICollection, matched by
                        // interface name, are emptied through a dynamic Clear call before the
                        // property is nulled, so anything else holding the same collection also
                        // sees it empty.
                        if (info.PropertyType.GetInterfaces().Contains(i => i.FullName != null && i.FullName.Contains("ICollection`1")))
                        {
                            var collection = info.FastGetValue(this);
                            if (collection != null)
                            {
                                ((dynamic)collection).Clear();
                            }
                        }
                    }

                    if (info.CanWrite && !(info.PropertyType.IsValueType))
                        info.FastSetValue(this, null);

                }
                catch
                {
                }
            }
        }

        public virtual void OnOwnerCompleted()
        {
        }

        public void SetOwner(Window owner, FrameworkElement father)
        {
            Owner = owner;
            Father = father;
            // Runs after both references are set, so overrides can use Owner and Father.
            OnOwnerCompleted();
        }

        public virtual void ViewIn()
        {
        }

        public virtual void ViewOut()
        {
        }
    }
}
