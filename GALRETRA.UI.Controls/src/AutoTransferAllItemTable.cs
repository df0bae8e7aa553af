using Chloe.Annotations;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// One row per account; Para holds the JSON of an AutoTransferAllItem.
	/// </summary>
	[Table]
	public class AutoTransferAllItemTable
	{
        /// <summary>
        /// 账户
        /// </summary>
		[Column(IsPrimaryKey = true)]
		public string Account { get; set; }
		/// <summary>
		/// 自动调拨参数
		/// </summary>
		public string Para { get; set; }
	}
}
