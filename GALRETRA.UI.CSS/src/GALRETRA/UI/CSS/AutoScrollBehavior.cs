/*
 * Keeps a DataGrid scrolled to the top as rows are added, but only while the user is already at
 * the top. Scroll events record the current vertical offset; an Add on the items while that offset
 * is zero schedules a delayed call that finds the grid's ScrollViewer and scrolls it to the top.
 */
using GALRETRA.UI.CSS.Utilitys;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using System;
using System.Collections.Specialized;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace GALRETRA.UI.CSS
{
	public class AutoScrollBehavior : Behavior<DataGrid>
	{

		private double verticalOffset = 0;
		private ScrollViewer scrollViewer;
		private DelayAction delayAction;

		public AutoScrollBehavior()
		{
			this.delayAction = new DelayAction(() =>
			{
				this.Dispatcher.Invoke(() =>
				{
					this.SetScrollViewToTop();
				});
			});
		}

		protected override void OnAttached()
		{
			// Scroll changes bubble up from the grid's inner ScrollViewer, so the handler is
			// attached to the grid as a routed event.
			this.AssociatedObject.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(this.ScrollViewer_ScrollChanged));
			((INotifyCollectionChanged)this.AssociatedObject.Items).CollectionChanged += this.AutoScrollBehavior_CollectionChanged;
			base.OnAttached();
		}

		protected override void OnDetaching()
		{
			this.AssociatedObject.RemoveHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(this.ScrollViewer_ScrollChanged));
			((INotifyCollectionChanged)this.AssociatedObject.Items).CollectionChanged -= this.AutoScrollBehavior_CollectionChanged;
			base.OnDetaching();
		}

		private void AutoScrollBehavior_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			try
			{
				// Once the user scrolls down, the offset is nonzero and added rows leave the view
				// where it is.
				if (e.Action == NotifyCollectionChangedAction.Add && verticalOffset == 0)
				{
					this.delayAction.Delay(100);
				}
			}
			catch (Exception ex)
			{
				ShellLogger.Error(ex.Message);
			}
		}

		private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			this.verticalOffset = e.VerticalOffset;
		}

		private void SetScrollViewToTop()
		{
			try
			{
				if (this.scrollViewer == null)
				{
					// The ScrollViewer is looked up on first use and cached for later calls.
					this.scrollViewer = WPFHelper.GetVisualChild<ScrollViewer>(this.AssociatedObject);
				}
				if (this.scrollViewer != null)
				{
					this.scrollViewer.ScrollToTop();
				}
			}
			catch (Exception ex)
			{
				ShellLogger.Error(ex.Message);
			}
		}
	}
}
