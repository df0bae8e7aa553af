    /*
     * Holds one product's asset figures, each settable only within the assembly. NetValue is
     * computed on read rather than stored. ProductShare is the only property that raises change
     * notifications, both for itself and for NetValue. The other setters raise none.
     */
    namespace GALRETRA.UI.Controls
    {
        public class ProductEstimate : GALRETRA.UI.CSS.NotifyPropertyChanged
        {
            public double AssetExposure { get; internal set; }
            public double AvailableBalance { get; internal set; }
            public double ExtraDebt { get; internal set; }
            public double FrozenBalance { get; internal set; }
            public double FutureNetAsset { get; internal set; }
            public double FutureTotalAsset { get; internal set; }
            public double HKAvailableBalance { get; internal set; }
            public double HKMarketValue { get; internal set; }
            public double InitialBalance { get; internal set; }
            public double InitialTotalAsset { get; internal set; }
            public double Margin { get; internal set; }
            public double MarketValue { get; internal set; }
            public double NetValue
            {
                get
                {
                    // NetValue is (FutureNetAsset + NetAsset) / ProductShare. For example, 200 and
                    // 800 with a share of 500 give 2. A share of 0 or below returns 0 instead of
                    // dividing.
                    if (ProductShare > 0)
                    {
                        return (FutureNetAsset + NetAsset) / ProductShare;
                    }
                    return 0;
                }
            }
            public GALRETRA.UI.Structs.CsrProduct Product { get; internal set; }
            private double productShare;
            public double ProductShare
            {
                get { return productShare; }
                set
                {
                    Set(() => ProductShare, ref productShare, value);
                    // NetValue has no setter, so its change is announced here. Changing NetAsset
                    // or FutureNetAsset alone sends no notification for NetValue.
                    RaisePropertyChanged(() => NetValue);
                }
            }
            public double TotalAsset { get; internal set; }
            public double NetAsset { get; internal set; }
            public double WithdrawableBalance { get; internal set; }
        }
    }
