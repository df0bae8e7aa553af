/*
 * Code-behind for the About window; it only loads its XAML layout and has no behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Microsoft.Win32;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// winAbout.xaml 的交互逻辑
	/// </summary>
	public partial class WinAbout : WindowBase
	{
		public WinAbout()
		{
			InitializeComponent();
		}
	}
}
