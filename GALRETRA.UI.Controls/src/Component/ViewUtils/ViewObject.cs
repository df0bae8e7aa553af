/*
 * Holds one view's saved layout entry. All of its public properties are serialized, and its IView
 * methods do nothing, so the same interface can be read back from JSON. CreateView turns an entry
 * into a real View. ViewRect pairs that view with the bounds ViewManager applies after showing it.
 */
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows;

namespace GALRETRA.UI.Controls.Component.ViewUtils
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ViewObject : IView
    {
        public System.Type DataContextType { get; set; }

        public object ViewDataContext { get; set; }

        public System.Windows.Rect ViewRect { get; set; }

        public System.Windows.WindowState ViewState { get; set; }

        public System.Windows.WindowStyle ViewStyle { get; set; }

        public System.Type ViewType { get; set; }

        public void ChangeWindowState(System.Windows.WindowState windowState)
        {
        }

        public void Close()
        {
        }

        /// <summary>
        /// Returns null when no type was saved. The view is built with its parameterless
        /// constructor, and its model is rebuilt from the stored JSON object as DataContextType.
        /// With no type it passes null, which the setter ignores. An attribute already set by the
        /// constructor wins over the one declared on the type.
        /// </summary>
        public ViewRect CreateView()
        {
            if (ViewType == null)
                return null;

            View result = Activator.CreateInstance(this.ViewType) as View;
            result.ViewDataContext = DataContextType == null ? null : this.ViewDataContext.As<JObject>().ToObject(DataContextType);

            result.ViewRect = this.ViewRect;
            result.ViewState = this.ViewState;
            result.ViewStyle = this.ViewStyle;
            result.ViewType = this.ViewType;
            if (result.ViewAttribute == null)
            {
                result.ViewAttribute = ViewType.GetAttribute<ViewAttribute>(true);
            }
            return new ViewRect(result, result.ViewRect);
        }

        public void Show()
        {
        }

        public void TopMost(bool isTopMost)
        {
        }
    }

    public class ViewRect
    {
        public ViewRect(View view, Rect rect)
        {
            this.View = view;
            this.Rect = rect;
        }

        public System.Windows.Rect Rect { get; set; }

        public View View { get; set; }
    }
}
