/*
 * Property-change notification base that can raise PropertyChanged at once or after a delay that
 * merges repeated notices for the same name. Callers pass names directly, take them from
 * CallerMemberName, or extract them from a lambda such as () => Title through GetPropertyName. The
 * Set helpers compare old and new values, raise PropertyChanging, store the value and then raise
 * PropertyChanged, returning whether anything changed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

using GALRETRA.UI.Utility;

namespace GALRETRA.UI.CSS
{
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        /// <summary>
        /// Per instance and keyed by property name, so each instance keeps one pending delayed
        /// notice per name. It is raised for the instance that owns the map, which is made on
        /// the first delayed notice.
        /// </summary>
        private ConcurrentDictionary<string, DelayNotification<bool>> delayNofityMap;
        /// <summary>
        /// Created thread-safely on first access, so instances that never delay a notice carry no
        /// map.
        /// </summary>
        private ConcurrentDictionary<string, DelayNotification<bool>> DelayNofityMap => LazyInitializer.EnsureInitialized(ref delayNofityMap);

        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Accepts only a lambda whose body is a property access: () =&gt; Count yields "Count",
        /// while a field access or a method call throws ArgumentException.
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException("propertyExpression");
            }
            var memberExpression = propertyExpression.Body as MemberExpression;
            if (memberExpression == null)
            {
                throw new ArgumentException(@"Invalid argument", "propertyExpression");
            }
            if (memberExpression.Member as PropertyInfo == null)
            {
                throw new ArgumentException(@"Argument is not a property", "propertyExpression");
            }
            return (memberExpression.Member as PropertyInfo)?.Name;
        }

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null, bool isDelayNotify = false)
        {
            var handler = PropertyChanged;
            // The first delayed notice for a name creates a DelayNotification whose callback
            // raises the event and removes the entry, so the next delayed notice starts a new one.
            // The subscriber list used is the one captured when the entry was made. Each call
            // flips the entry's bool, which only signals a change, and calls made before it fires
            // share one entry. A null name raises nothing on this path.
            if (isDelayNotify)
            {
                if (propertyName != null && !DelayNofityMap.ContainsKey(propertyName))
                {
                    DelayNofityMap.TryAdd(propertyName, new DelayNotification<bool>(() =>
                    {
                        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                        DelayNofityMap.TryRemove(propertyName, out _);
                    }, false, 300, false)
                    {
                        IsForceRefrush = false
                    });
                }

                if (propertyName != null)
                    if (DelayNofityMap.TryGetValue(propertyName, out var delay))
                        delay.Value = !delay.Value;
            }
            else
            {
                // A null name is passed on as it is, which WPF reads as all properties changed.
                handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression, bool isDelayNotify = false)
        {
            // With no subscribers the lambda is not even parsed, so an invalid expression throws
            // only when someone is listening.
            if (this.PropertyChanged == null)
            {
                return;
            }
            var propertyName = GetPropertyName(propertyExpression);
            if (!string.IsNullOrWhiteSpace(propertyName))
            {
                this.RaisePropertyChanged(propertyName, isDelayNotify);
            }
        }

        public void RaisePropertyChanging([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }

        public void RaisePropertyChanging<T>(Expression<Func<T>> propertyExpression)
        {
            var handler = this.PropertyChanging;
            if (handler == null)
            {
                return;
            }
            var propertyName = GetPropertyName(propertyExpression);
            handler(this, new PropertyChangingEventArgs(propertyName));
        }

        [Conditional("DEBUG")]
        [DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // Item[] is the name used for indexer notices and has no matching property. Calls to
            // this method are left out of builds without DEBUG.
            if (propertyName == "Item[]")
                return;
            var type = this.GetType();
            if (string.IsNullOrWhiteSpace(propertyName) || type.GetProperty(propertyName) != null)
            {
                return;
            }
            // Types that supply their own property descriptors are also checked against those.
            var customType = this as ICustomTypeDescriptor;
            if (this is ICustomTypeDescriptor)
            {
                if (!customType.GetProperties().Cast<PropertyDescriptor>().Any(property => property.Name == propertyName))
                {
                    throw new ArgumentException(@"Property not found", propertyName);
                }
                return;
            }

            throw new ArgumentException(@"Property not found", propertyName);
        }

        /// <summary>
        /// Drops every subscriber; BaseViewModel.ClearUp uses this during teardown.
        /// </summary>
        protected void ClearEvent()
        {
            this.PropertyChanged = null;
            this.PropertyChanging = null;
        }

        protected bool Set<T>(Expression<Func<T>> propertyExpression, ref T field, T newValue, bool isDelayNotify = false)
        {
            // Equal values return false and raise nothing; the default comparer uses the type's
            // Equals override when one exists.
            if (EqualityComparer<T>.Default.Equals(field, newValue))
            {
                return false;
            }
            this.RaisePropertyChanging(propertyExpression);
            field = newValue;
            this.RaisePropertyChanged(propertyExpression, isDelayNotify);
            return true;
        }

        protected bool Set<T>(ref T field, T newValue, bool isDelayNotify = false, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, newValue))
            {
                return false;
            }
            this.RaisePropertyChanging(propertyName);
            field = newValue;
            this.RaisePropertyChanged(propertyName, isDelayNotify);
            return true;
        }
    }
}
