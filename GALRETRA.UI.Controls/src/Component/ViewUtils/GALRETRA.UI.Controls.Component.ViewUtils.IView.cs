using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;

namespace GALRETRA.UI.Controls.Component.ViewUtils
{
    /// <summary>
    /// 此接口维护主界面中视图的风格样式
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public interface IView
    {
        /// <summary>
        /// 视图类型,序列化时随布局文件一起保存
        /// </summary>
        [JsonProperty, JsonConverter(typeof(JsonTypeConverter))]
        Type ViewType { get; set; }

        /// <summary>
        /// 数据上下文类型,序列化时随布局文件一起保存
        /// </summary>
        [JsonProperty, JsonConverter(typeof(JsonTypeConverter))]
        Type DataContextType { get; set; }

        /// <summary>
        /// 视图数据上下文内容,序列化时随布局文件一起保存,可以为空
        /// </summary>
        [JsonProperty]
        object ViewDataContext { get; set; }

        /// <summary>
        /// 视图坐标及大小,序列化时随布局文件一起保存
        /// </summary>
        [JsonProperty]
        Rect ViewRect { get; set; }

        /// <summary>
        /// 视图状态, 正常或最大化,序列化时随布局文件一起保存
        /// </summary>
        [JsonProperty]
        System.Windows.WindowState ViewState { get; set; }

        /// <summary>
        /// 视图风格(透明度)
        /// </summary>
        [JsonProperty]
        System.Windows.WindowStyle ViewStyle { get; set; }

        /// <summary>
        /// 视图状态 最大化 最小化
        /// </summary>
        /// <param name="windowState"></param>
        void ChangeWindowState(System.Windows.WindowState windowState);

        /// <summary>
        /// 视图窗口关闭
        /// </summary>
        void Close();

        /// <summary>
        /// 视图窗口显示
        /// </summary>
        void Show();

        /// <summary>
        /// 视图窗口前端显示
        /// </summary>
        /// <param name="isTopMost">true则前端 false则默认显示</param>
        void TopMost(bool isTopMost);
    }
}
