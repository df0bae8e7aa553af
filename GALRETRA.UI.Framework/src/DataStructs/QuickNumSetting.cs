/*
 * A Chloe table row of eight preset quantities, from 5000 up to 1000000, keyed by a fresh GUID
 * string for each new instance.
 */
using Chloe.Annotations;
using System;

namespace GALRETRA.UI.Framework.DataStructs {
	[Table]
	public class QuickNumSetting {
		[Column(IsPrimaryKey = true)]
		public string ID { get; set; } = Guid.NewGuid().ToString();
		public int Number1 { get; set; } = 5000;
		public int Number2 { get; set; } = 10000;
		public int Number3 { get; set; } = 20000;
		public int Number4 { get; set; } = 50000;
		public int Number5 { get; set; } = 100000;
		public int Number6 { get; set; } = 200000;
		public int Number7 { get; set; } = 500000;
		public int Number8 { get; set; } = 1000000;
	}
}
