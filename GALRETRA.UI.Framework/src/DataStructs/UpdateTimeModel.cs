/*
 * Provides base view models that each hold one content value. ContentModel calls the
 * OnContentChanged hook after each Content assignment. UpdateTimeModel overrides that hook to
 * re-announce StatusBrush. It also adds an update-age check that turns a brush red and supplies a
 * tooltip once UpdateTime is more than TimeOut minutes old. Because the age grows without new
 * data, each instance re-raises those two properties on every DataCoach render tick.
 */
using GALRETRA.UI.CSS;
using System;
using System.Windows.Media;

namespace GALRETRA.UI.Framework.DataStructs
{
    public abstract class ContentModel<T> : BaseViewModel
    {
        private T content;

        /// <summary>
        /// 匹配数据状态图刷
        /// </summary>
        public abstract Brush StatusBrush
        {
            get;
        }

        public T Content
        {
            get
            {
                return this.content;
            }

            set
            {
                this.Set(() => this.Content, ref this.content, value);
                // Runs after the new value is stored, so overrides see the updated Content.
                this.OnContentChanged();
            }
        }

        public virtual void OnContentChanged()
        {
        }
    }

    public abstract class UpdateTimeModel<T> : ContentModel<T>
    {
        /// <summary>
        /// 如果更新时间和系统当前时间差大于 TimeOut , 则认为更新时间超长
        /// </summary>        
        public int TimeOut
        {
            get
            {
                // The value is compared against TotalMinutes, so the limit is 7 minutes.
                return 7;
            }
        }

        /// <summary>
        /// 数据更新时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 更新时间状态图刷
        /// </summary>
        public Brush UpdateTimeBrush
        {
            get
            {
                // A missing UpdateTime counts as fresh, and the age is measured against local
                // DateTime.Now. Example: UpdateTime 10:00 and now 10:08 give 8 minutes, above 7,
                // so the brush is red; at exactly 10:07 it stays transparent.
                if (!this.UpdateTime.HasValue || (DateTime.Now - this.UpdateTime.Value).TotalMinutes <= this.TimeOut)
                {
                    return Brushes.Transparent;
                }
                else
                {
                    return Brushes.Red;
                }
            }
        }

        /// <summary>
        /// 更新时间异常时的提示语句
        /// </summary>
        public string UpdateTimeToolTip
        {
            get
            {
                // Uses the same test as UpdateTimeBrush, so the tooltip appears exactly when that
                // brush is red.
                if (!this.UpdateTime.HasValue || (DateTime.Now - this.UpdateTime.Value).TotalMinutes <= this.TimeOut)
                {
                    return null;
                }
                else
                {
                    return "更新时间超长";
                }
            }
        }

        protected UpdateTimeModel()
        {
            // Subscribes on every render tick so staleness is re-checked as time passes without
            // new data. The handler holds the instance only weakly, so the hub does not keep it
            // alive, and removes itself once the instance is gone.
            WeakReference weakSelf = new WeakReference(this);
            // Declared null first so the lambda can refer to itself when it unsubscribes.
            Action onRender = null;
            onRender = () =>
            {
                UpdateTimeModel<T> model = weakSelf.Target as UpdateTimeModel<T>;
                if (model != null)
                {
                    model.RaiseUpdateTimeChanged();
                }
                else
                {
                    DataCoach.Instance.OnRender -= onRender;
                }
            };
            DataCoach.Instance.OnRender += onRender;
        }

        private void RaiseUpdateTimeChanged()
        {
            this.RaisePropertyChanged(() => this.UpdateTimeBrush);
            this.RaisePropertyChanged(() => this.UpdateTimeToolTip);
        }

        public override void OnContentChanged()
        {
            this.RaisePropertyChanged(() => this.StatusBrush);
        }
    }
}
