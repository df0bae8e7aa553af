/*
 * Hosts an algorithm parameter editor whose body is chosen by the selected algorithm type of the
 * bound AlgoTemplate. The control binds its inner content to itself and raises PropertyChanged
 * when the AlgoTemplate dependency property changes, so XAML bindings follow the new template.
 * AlgoTemplateSeletor maps the selected algorithm type to an application resource of the same
 * name, and a change of algorithm type makes the control run that selector again.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.AlgoParamsTemplates
{
    /// <summary>
    /// AlgoParams.xaml 的交互逻辑
    /// </summary>
    public partial class AlgoParams : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// 策略参数依赖属性
        /// </summary>
        public static readonly DependencyProperty AlgoTemplateProperty =
            DependencyProperty.Register("AlgoTemplate", typeof(AlgoTemplate), typeof(AlgoParams), new PropertyMetadata(null, new PropertyChangedCallback(OnAlgoTemplateChanged)));
        public AlgoParams()
        {
            InitializeComponent();
            // Bindings inside the content element resolve against this control, so a path such as
            // AlgoTemplate reads the dependency property below.
            content.DataContext = this;
            // The handler ignores its arguments and re-evaluates the template for whatever the
            // content currently holds.
            AlgoTemplate.AlgoTypeChanged += AlgoTemplate_AlgoTypeChanged;
        }

        /// <summary>
        /// 属性改变通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// 策略参数属性
        /// </summary>
        public AlgoTemplate AlgoTemplate
        {
            get { return (AlgoTemplate)GetValue(AlgoTemplateProperty); }
            set { SetValue(AlgoTemplateProperty, value); }
        }

        /// <summary>
        /// Bridges the dependency property change to INotifyPropertyChanged, since the inner
        /// bindings use this control as their DataContext.
        /// </summary>
        private static void OnAlgoTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AlgoParams t = d as AlgoParams;
            if (t != null)
                t.RaisePropertyChanged("AlgoTemplate");
        }

        private void AlgoTemplate_AlgoTypeChanged(AlgoTemplate sender, AlgoType algoType)
        {
            // A ContentControl consults its selector when Content is replaced, not when a property
            // of the same object changes, so the template is re-selected and assigned explicitly
            // here.
            content.ContentTemplate = content.ContentTemplateSelector.SelectTemplate(content.Content, null);
        }

        /// <summary>
        /// 属性改变通知
        /// </summary>
        /// <param name="propertyName"></param>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// 策略模板选取器
    /// </summary>
    public class AlgoTemplateSeletor : DataTemplateSelector
    {
        /// <summary>
        /// 请覆盖提供当前项目的特定 DataTemplate。 
        /// </summary>
        /// <param name="item"></param>
        /// <param name="container"></param>
        /// <returns></returns> 
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null)
            {
                AlgoTemplate crtAlgoTemplate = item as AlgoTemplate;
                if (crtAlgoTemplate != null)
                {
                    try
                    {
                        // The resource key is the enum member's name, so each algorithm type needs
                        // an application-level DataTemplate keyed by that exact name.
                        string keyName = crtAlgoTemplate.SelectedAlgoType.ToString();
                        var template = Application.Current.TryFindResource(keyName) as DataTemplate;
                        if (template != null)
                            return template;
                        else
                            throw new Exception("未找到交易模板:" + keyName);
                    }
                    catch (Exception ex)
                    {
                        AppLog.ShellLogger.Error(ex);
                        return null;
                    }
                }
            }
            return null;

        }
    }
}
