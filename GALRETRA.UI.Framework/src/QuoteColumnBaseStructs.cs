/*
 * Holds the editable values of one quote column as bindable properties, mostly as strings, with
 * QuoteType as the only integer. Every setter stores its value and then raises a change
 * notification under the property's name, so bound views refresh after each assignment.
 */
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Framework
{
    public class QuoteColumnBaseStructs : BaseViewModel
    {
        private string algoType;
        public string AlgoType
        {
            get { return algoType; }
            set
            {
                // The notification is raised on every assignment, even when the new value equals
                // the old one, because nothing checks for equality before RaisePropertyChanged.
                algoType = value;
                // The name is passed as a literal string, so renaming the property without
                // changing this text leaves bindings listening for a name that is never raised.
                RaisePropertyChanged("AlgoType");
            }
        }

        private string btnOrderType;
        public string BtnOrderType
        {
            get { return btnOrderType; }
            set
            {
                btnOrderType = value;
                RaisePropertyChanged("BtnOrderType");
            }
        }

        private string entrustPrice;
        public string EntrustPrice
        {
            get { return entrustPrice; }
            set
            {
                // The price is kept as raw text, and nothing here parses or validates it, so any
                // conversion to a number happens wherever the value is read.
                entrustPrice = value;
                RaisePropertyChanged("EntrustPrice");
            }
        }

        private string entrustQuantity;
        public string EntrustQuantity
        {
            get { return entrustQuantity; }
            set
            {
                entrustQuantity = value;
                RaisePropertyChanged("EntrustQuantity");
            }
        }

        private string maxMarketShare;
        public string MaxMarketShare
        {
            get { return maxMarketShare; }
            set
            {
                maxMarketShare = value;
                RaisePropertyChanged("MaxMarketShare");
            }
        }

        private int quoteType;
        public int QuoteType
        {
            get
            {
                return quoteType;
            }
            set
            {
                quoteType = value;
                RaisePropertyChanged("QuoteType");
            }
        }

        private string singlePremium;
        public string SinglePremium
        {
            get { return singlePremium; }
            set
            {
                singlePremium = value;
                RaisePropertyChanged("SinglePremium");
            }
        }

        private string stockCode;
        public string StockCode
        {
            get { return stockCode; }
            set
            {
                stockCode = value;
                RaisePropertyChanged("StockCode");
            }
        }

        private string stockName;
        public string StockName
        {
            get { return stockName; }
            set
            {
                stockName = value;
                RaisePropertyChanged("StockName");
            }
        }
    }
}
