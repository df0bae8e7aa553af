/*
 * Confirms a list of ExPeriodItem entries and sends one ExPeriodRequest per entry. The caller
 * fills Content. The confirm command builds each request from the entry's account, contract,
 * symbol, rate and expiry, and looks the stock up for its short name. It then sends that request,
 * and after the loop it closes the window. Any failure shows a toast, logs the error and leaves
 * the window open.
 */
using GALRETRA.APPOINT.Proto;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class ExPeriodConfirmViewModel : BaseViewModel
    {
        Window window;
        public ExPeriodConfirmViewModel(Window window)
        {
            this.window = window;
            SureCommand = new DelegateCommand<object>(OnSure);
            CancelCommand = new DelegateCommand<object>(OnCancel);
        }

        #region Content
        List<ExPeriodItem> content;
        public List<ExPeriodItem> Content
        {
            get { return content; }
            set
            {
                Set(() => Content, ref content, value);
            }
        }
        #endregion

        #region SureCommand
        public ICommand SureCommand { get; private set; }
        #endregion

        #region Remark
        string remark;
        public string Remark
        {
            get { return remark; }
            set
            {
                Set(() => Remark, ref remark, value);
            }
        }
        #endregion

        #region CancelCommand
        public ICommand CancelCommand { get; private set; }
        #endregion

        private void OnSure(object o)
        {
            try
            {
                // With no content nothing is sent and the window stays open.
                if (Content is null)
                {
                    return;
                }
                foreach (var item in Content)
                {
                    ExPeriodRequest req = new ExPeriodRequest();
                    req.AccountID = item.Account.AccountDeskCode.ToString();
                    req.ClientID = AppointCenter.Instance.ClientID;

                    req.ContractID = item.Content.CashCompactID;
                    req.Symbol = item.Content.Symbol;
                    // Rate is entered as a percentage, so 4 becomes 0.04.
                    req.Rate = item.Rate / 100;
                    req.Expire = item.Expire;

                    var stk = DataCoach.Instance.GetStock(req.Symbol, item.Stock.Destination.Value);
                    if (stk is null)
                    {
                        // Throwing stops the loop. Requests already sent for earlier entries stay
                        // sent, and the remaining entries are skipped.
                        throw new Exception($"无效的代码");
                    }
                    req.SymbolName = stk.ShortName;

                    // Only SH and SZ are mapped; any other exchange leaves req.Exchange at its
                    // default.
                    if (item.Stock.Exchange == GALRETRA.UI.Structs.Exchange.SH)
                    {
                        req.Exchange = GALRETRA.APPOINT.Proto.Exchange.Sh;
                    }
                    else if (item.Stock.Exchange == GALRETRA.UI.Structs.Exchange.SZ)
                    {
                        req.Exchange = GALRETRA.APPOINT.Proto.Exchange.Sz;
                    }
                    // Remark is set only when it has non-blank text.
                    if (!string.IsNullOrWhiteSpace(item.Remark))
                    {
                        req.Remark = item.Remark;
                    }

                    AppointCenter.Instance.Request(req);
                }

                // Reached only when every entry was sent without an exception.
                window.Close();

            }
            catch (Exception ex)
            {
                Toast.Show(ex.Message);
                AppLog.AppointLogger.Error(ex);
            }

        }

        /// <summary>
        /// Closes the window without sending anything.
        /// </summary>
        private void OnCancel(object o)
        {
            window.Close();
        }

    }
}
