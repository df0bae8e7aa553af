namespace GALRETRA.UI.CSS.Utilitys
{
	using System;

	/// <summary>
	/// 不支持Enter移动焦点的控件，如果没有添加此标识，ParamsEdit面板的Enter键事件将会失效
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class NotEnterMoveFocusAttribute : Attribute
	{
	}
}
