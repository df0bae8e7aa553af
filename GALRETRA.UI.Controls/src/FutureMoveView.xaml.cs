/*
 * Code-behind for the roll view: after loading its XAML it sets a new FutureMoveViewModel as its
 * data context, so the view's bindings resolve against that instance.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using com.galretra.api;
using Prism.Commands;
using com.galretra.api.impl;
using System.Windows.Controls.Primitives;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Net;
using com.cytatix.jalratra.common.netcomm.proto;
using com.dalbevan.galretra.mdapi;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// FutureMoveView.xaml 的交互逻辑
    /// </summary>
    public partial class FutureMoveView : UserControl
    {
        public FutureMoveView()
        {
            InitializeComponent();
            this.DataContext = new FutureMoveViewModel();
        }
    }
}
