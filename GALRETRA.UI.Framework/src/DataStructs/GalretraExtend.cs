/*
 * Holds the sell, supplement and order-keeping options of an algorithm extension on top of
 * BaseExtend. Each property stores its value through the base Set helper and then raises the
 * static AlgoExtendChanged event with no arguments. As a result, one handler hears assignments
 * from every instance and every property, and it fires after each assignment even when the new
 * value equals the old one. The bool options go through BoolNumConverter when Newtonsoft.Json
 * serializes them. Check is the gate to call before the sell times are used, and it stops at the
 * first invalid one.
 */
using GALRETRA.UI.CSS;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GALRETRA.UI.Framework.DataStructs {
	public class GalretraExtend : BaseExtend {
		private bool upLimitBreakQuicklySell;
		private int upLimitBreakSellTime;
		private bool riseQuicklySell;
		private double openingIncrease;
		private int openingIncreaseSellTime;
		private double increaseRate;
		private int increaseRateSellTime;
		private bool isAggressive;
		private bool isSupplement;
		private int maxSupplementNum;
		private bool strictlyControlLimitPrice;
		private bool strictlyControlIncrease;
		private bool keepingOrderWithoutExpire;

		public GalretraExtend() : base(null) {
		}


		public GalretraExtend(IReadOnlyDictionary<string, string> valuePairs) : base(valuePairs) {

		}

		/// <summary>
		/// Because the event is static, its subscribers are shared by all instances and stay
		/// referenced until they detach themselves.
		/// </summary>
		public static event AlgoExtendChangedHandler? AlgoExtendChanged;

		[JsonConverter(typeof(BoolNumConverter))]
		public bool UpLimitBreakQuicklySell {
			get { return upLimitBreakQuicklySell; }
			set {
				Set(() => UpLimitBreakQuicklySell, ref upLimitBreakQuicklySell, value);
				AlgoExtendChanged?.Invoke();
			}
		}

		public int UpLimitBreakSellTime {
			get { return upLimitBreakSellTime; }
			set {
				Set(() => UpLimitBreakSellTime, ref upLimitBreakSellTime, value);
				AlgoExtendChanged?.Invoke();
			}
		}

		[JsonConverter(typeof(BoolNumConverter))]
		public bool StrictlyControlLimitPrice {
			get { return strictlyControlLimitPrice; }
			set {
				Set(() => StrictlyControlLimitPrice, ref strictlyControlLimitPrice, value);
				AlgoExtendChanged?.Invoke();
			}
		}

		[JsonConverter(typeof(BoolNumConverter))]
		public bool RiseQuicklySell {
			get { return riseQuicklySell; }
			set {
				Set(() => RiseQuicklySell, ref riseQuicklySell, value);
				AlgoExtendChanged?.Invoke();
			}
		}

		public double OpeningIncrease {
			get { return openingIncrease; }
			set {
				Set(() => OpeningIncrease, ref openingIncrease, value);
				AlgoExtendChanged?.Invoke();
			}
		}

		public int OpeningIncreaseSellTime {
			get { return openingIncreaseSellTime; }
			set {
				Set(() => OpeningIncreaseSellTime, ref openingIncreaseSellTime, value);
				AlgoExtendChanged?.Invoke();
			}
		}

		public double IncreaseRate {
			get { return increaseRate; }
			set {
				Set(() => IncreaseRate, ref increaseRate, value);
				AlgoExtendChanged?.Invoke();
			}
		}

		public int IncreaseRateSellTime {
			get { return increaseRateSellTime; }
			set {
				Set(() => IncreaseRateSellTime, ref increaseRateSellTime, value);
				AlgoExtendChanged?.Invoke();
			}
		}

		[JsonConverter(typeof(BoolNumConverter))]
		public bool IsAggressive {
			get { return isAggressive; }
			set {
				Set(() => IsAggressive, ref isAggressive, value);
				AlgoExtendChanged?.Invoke();
			}
		}

		[JsonConverter(typeof(BoolNumConverter))]
		public bool IsSupplement {
			get { return isSupplement; }
			set {
				Set(() => IsSupplement, ref isSupplement, value);
				AlgoExtendChanged?.Invoke();
			}
		}

		public int MaxSupplementNum {
			get { return maxSupplementNum; }
			set {
				Set(() => MaxSupplementNum, ref maxSupplementNum, value);
				AlgoExtendChanged?.Invoke();
			}
		}

		[JsonConverter(typeof(BoolNumConverter))]
		public bool StrictlyControlIncrease {
			get { return strictlyControlIncrease; }
			set {
				Set(() => StrictlyControlIncrease, ref strictlyControlIncrease, value);
				AlgoExtendChanged?.Invoke();
			}
		}
		[JsonConverter(typeof(BoolNumConverter))]
		public bool KeepingOrderWithoutExpire {
			get { return keepingOrderWithoutExpire; }
			set { Set(() => KeepingOrderWithoutExpire, ref keepingOrderWithoutExpire, value); 
			AlgoExtendChanged?.Invoke();
			}
		}

		/// <summary>
		/// Each sell time must be 0 or at least 30, and 0 passes. The three values are checked in
		/// declaration order, and the first failure shows its own toast and returns false without
		/// checking the rest. Example: UpLimitBreakSellTime 15 fails, 0 or 30 passes, and -5 also
		/// fails because it is below 30 and not 0.
		/// </summary>
		public bool Check() {
			if (UpLimitBreakSellTime < 30 && UpLimitBreakSellTime != 0) {
				Toast.Show("涨停打开的卖出不能小于30秒");
				return false;
			}
			if (OpeningIncreaseSellTime < 30 && OpeningIncreaseSellTime != 0) {
				Toast.Show("触发开盘涨幅的卖出时间不能小于30秒");
				return false;
			}
			if (IncreaseRateSellTime < 30 && IncreaseRateSellTime != 0) {
				Toast.Show("触发涨幅的卖出时间不能小于30秒");
				return false;
			}
			return true;
		}


	}
}
