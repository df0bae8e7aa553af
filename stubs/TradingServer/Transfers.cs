// The cash transfers of the trading server stand-in (资金调拨, 银证转账) and the flows that the
// transfers and fills leave: the transfer requests, the non-tradeable cash records and the settled
// cash and security records.
// The server keeps one cash per trade unit and no bank account or sub system: money coming in
// (from the bank or the other system) adds to the trade unit's cash, money going out takes from it.
using com.cytatix.jalratra.common.netcomm.proto;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// Today's transfers, accepted or refused, and the cash records of the accepted ones.
        /// </summary>
        private readonly List<TransferCashReport> transfers = new List<TransferCashReport>();
        private readonly List<NonTradeableCashRecordReport> cashRecords = new List<NonTradeableCashRecordReport>();

        private static bool IsTransferIn(TransferSide side)
        {
            return side == TransferSide.TransferIn || side == TransferSide.BankToSecurities
                || side == TransferSide.BankToMainSystem || side == TransferSide.TwoMarketTransferIn;
        }

        private static bool IsBankTransfer(TransferSide side)
        {
            return side == TransferSide.BankToSecurities || side == TransferSide.SecuritiesToBank
                || side == TransferSide.BankToMainSystem || side == TransferSide.MainSystemToBank;
        }

        /// <summary>
        /// Moves the amount into or out of the trade unit's cash (an outgoing one no more than the
        /// cash) and answers with the transfer's report, filled or rejected with the reason.
        /// </summary>
        private void TransferCash(byte[] identity, TransferCashInstrument request)
        {
            var report = new TransferCashReport
            {
                RequestId = request.RequestId,
                OrderId = ++lastOrderId,
                Status = TransferStatus.TransferRejected,
                Account = request.Account,
                Currency = request.Currency,
                Side = request.Side,
                Amount = request.Amount,
                TransactTime = Now()
            };
            TradeUnit unit;
            tradeUnits.TryGetValue(request.Account, out unit);
            if (FindSession(request.SessionToken, request.ClientId) == null)
            {
                report.Text = "Not logged in.";
            }
            else if (unit == null)
            {
                report.Text = "Unknown trade unit.";
            }
            else if (request.Side == TransferSide.UnknownTransferSide || request.Amount <= 0)
            {
                report.Text = "No side or amount.";
            }
            else if (!IsTransferIn(request.Side) && request.Amount > unit.Cash)
            {
                report.Text = "Not enough cash.";
            }
            else
            {
                unit.Cash += IsTransferIn(request.Side) ? request.Amount : -request.Amount;
                report.Status = TransferStatus.TransferFilled;
                cashRecords.Add(new NonTradeableCashRecordReport
                {
                    Account = unit.Account,
                    RecordId = report.OrderId.ToString(),
                    BusinessType = request.Side.ToString(),
                    BusinessName = request.Side.ToString(),
                    Currency = request.Currency,
                    Amount = IsTransferIn(request.Side) ? request.Amount : -request.Amount,
                    AvailableAmount = unit.Cash,
                    BusinessTime = report.TransactTime,
                    TransferType = IsBankTransfer(request.Side) ? CashTransferRecordType.BankAndSecuritiesCashTransferType
                        : CashTransferRecordType.SecuritiesCashTransferType
                });
            }
            transfers.Add(report);
            Send(managingSocket, identity, report);
        }

        private void QueryTransferCash(byte[] identity, QueryTransferCashRequest request)
        {
            var list = Finish(request, new TransferCashReportList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            list.Messages.AddRange(transfers.Where(t => accounts.Contains(t.Account)));
            Send(querySocket, identity, list);
        }

        private void QueryNonTradeableCashRecord(byte[] identity, QueryNonTradeableCashRecordRequest request)
        {
            var list = Finish(request, new NonTradeableCashRecordReportList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            list.Messages.AddRange(cashRecords.Where(r => accounts.Contains(r.Account)));
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// One settled record for each fill: the shares and the money it moved (paid out for a buy,
        /// taken in for a sell).
        /// </summary>
        private void QuerySettledCashAndSecurityRecord(byte[] identity, QuerySettledCashAndSecurityRecordRequest request)
        {
            var list = Finish(request, new SettledCashAndSecurityRecordReportList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            Order order;
            list.Messages.AddRange(trades.Where(t => accounts.Contains(t.Account)).Select(t => new SettledCashAndSecurityRecord
            {
                Account = t.Account,
                RecordId = t.TradeId,
                TradingDay = t.TradingDay,
                InDay = t.TradingDay,
                Symbol = t.Symbol,
                Destination = t.Destination,
                Side = t.Side,
                BusinessFlag = t.Side.ToString(),
                BusinessName = t.Side.ToString(),
                TradePrice = t.LastPrice,
                TradeQty = t.LastShares,
                Turnover = t.TradeAmount,
                TradeAmount = IsBuy(t.Side) ? -t.TradeAmount : t.TradeAmount,
                Currency = Currency.Cny,
                TradeId = t.TradeId,
                ExchangeOrderId = t.OrderId.ToString(),
                OrderTime = orders.TryGetValue(t.OrderId, out order) ? order.OrderTime : t.TradeTime,
                TradeTime = t.TradeTime
            }));
            Send(querySocket, identity, list);
        }
    }
}
