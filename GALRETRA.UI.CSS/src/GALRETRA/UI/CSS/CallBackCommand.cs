/*
 * Adapts one of two search delegates to ICallBackCommand: the constructor used sets isTag, and
 * Execute calls CallBackFunc or CallBackFuncTag to match.
 */
using System.Collections;

namespace GALRETRA.UI.CSS
{
	/// <summary>
	/// 数据回调命令 。
	/// </summary>
	public class CallBackCommand : ICallBackCommand
	{
		private readonly bool isTag;

		public CallBackCommand(CallBackFunc callBackFunc)
		{
			this.CallBackFunc = callBackFunc;
		}

		public CallBackCommand(CallBackFuncTag callBackFuncTag)
		{
			this.CallBackFuncTag = callBackFuncTag;
			this.isTag = true;
		}

		public CallBackFunc CallBackFunc
		{
			get;
		}

		public CallBackFuncTag CallBackFuncTag
		{
			get;
		}

		public IList Execute(string filter, int pageNum, int pageSize, object tag = null)
		{
			if (!this.isTag)
			{
				// The untagged delegate takes no tag, so any tag passed to Execute is dropped on
				// this path.
				return this.CallBackFunc(filter, pageNum, pageSize);
			}

			return this.CallBackFuncTag(filter, pageNum, pageSize, tag);
		}
	}
}
