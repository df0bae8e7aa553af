using System;
using System.Collections.Generic;
using System.Windows;

namespace GALRETRA.UI.Structs.APIStructs
{
    /// <summary>
    /// 插件接口
    /// </summary>
    public interface IPlugin : IEnumerable<KeyValuePair<string, Type>>
    {
        /// <summary>
        /// 设置控件的类型
        /// 如："popWindow"--->"UCPosition";
        /// </summary>
        Dictionary<string, Type> UserControlMap { get; set; }

        /// <summary>
        /// 获取控件
        /// </summary>
        /// <param name="controlName">控件名称</param>
        /// <returns></returns>
        FrameworkElement this[string controlName] { get; }


        /// <summary>
        /// 主动启动
        /// </summary>
        void Start();

        /// <summary>
        /// 主动停止
        /// </summary>
        void Stop();

    }
}
