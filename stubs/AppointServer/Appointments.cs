// Part of the appointment-centre stand-in: the state it keeps in memory and the answer to each
// request AppointCenter sends.
using GALRETRA.APPOINT.Proto;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace AppointServer
{
    /// <summary>
    /// The client and token a connection logged in with.
    /// </summary>
    internal class Session
    {
        public string ClientID { get; set; }

        public int Token { get; set; }
    }

    /// <summary>
    /// Appointable stocks and baskets come from the data file; self-selected stocks, orders, basket
    /// orders, extensions and signed contracts are made by the clients' requests. Every request is
    /// answered under one lock. Orders are kept as sent (status Init): the auditing side of the
    /// centre is not here.
    /// </summary>
    internal class Appointments
    {
        private readonly object sync = new object();
        private readonly string signKey;
        private readonly Random random = new Random();
        private readonly List<AppointStock> stocks = new List<AppointStock>();
        private readonly List<AppointBasket> baskets = new List<AppointBasket>();
        private readonly List<AppointBasketDetail> basketDetails = new List<AppointBasketDetail>();
        private readonly List<SelfStock> selfStocks = new List<SelfStock>();
        private readonly List<OrderInfo> orders = new List<OrderInfo>();
        private readonly List<BasketOrderInfo> basketOrders = new List<BasketOrderInfo>();
        private readonly List<ExPeriodDetail> exPeriods = new List<ExPeriodDetail>();
        private readonly Dictionary<string, string> contracts = new Dictionary<string, string>();
        private int lastID;

        public Appointments(string appointFile, string signKey)
        {
            this.signKey = signKey;
            AppointFile.Load(appointFile, stocks, baskets, basketDetails);
        }

        /// <summary>
        /// The answer to the request, or null where none is given.
        /// </summary>
        public IMessage Answer(Session session, RequestItem request)
        {
            lock (sync)
            {
                if (request.Type == nameof(LoginRequest))
                {
                    return Login(session, LoginRequest.Parser.ParseFrom(request.Content));
                }
                if (session.Token == 0 || request.Token != session.Token || request.ClientId != session.ClientID)
                {
                    return null;
                }
                string client = session.ClientID;
                switch (request.Type)
                {
                    case nameof(QueryAppointRequest):
                        var appointRequest = QueryAppointRequest.Parser.ParseFrom(request.Content);
                        var appointResponse = new QueryAppointResponse { APType = appointRequest.APType };
                        appointResponse.Details.Add(stocks.Where(x => appointRequest.APType == APType.All || x.APType == appointRequest.APType));
                        return appointResponse;
                    case nameof(QueryBasketRequest):
                        var basketResponse = new QueryBasketResponse();
                        basketResponse.Baskets.Add(baskets);
                        basketResponse.Details.Add(basketDetails);
                        return basketResponse;
                    case nameof(QuerySelfStockRequest):
                        var selfResponse = new QuerySelfStockResponse { ClientID = client };
                        selfResponse.Details.Add(selfStocks.Where(x => x.ClientID == client));
                        return selfResponse;
                    case nameof(AddSelfStockRequest):
                        var addRequest = AddSelfStockRequest.Parser.ParseFrom(request.Content);
                        var added = addRequest.Details.Where(x => !selfStocks.Any(y => SameSelf(x, y, client))).ToList();
                        added.ForEach(x => x.ClientID = client);
                        selfStocks.AddRange(added);
                        var addResponse = new AddSelfStockResponse { ClientID = client };
                        addResponse.Details.Add(added);
                        return addResponse;
                    case nameof(DelSelfStockRequest):
                        var delRequest = DelSelfStockRequest.Parser.ParseFrom(request.Content);
                        var deleted = selfStocks.Where(x => delRequest.Details.Any(y => SameSelf(y, x, client))).ToList();
                        selfStocks.RemoveAll(deleted.Contains);
                        var delResponse = new DelSelfStockResponse { ClientID = client };
                        delResponse.Details.Add(deleted);
                        return delResponse;
                    case nameof(NewOrderRequest):
                        var order = NewOrder(client, NewOrderRequest.Parser.ParseFrom(request.Content));
                        orders.Add(order);
                        return new OrderResponse { Details = { order } };
                    case nameof(QueryOrderRequest):
                        var orderResponse = new OrderResponse();
                        orderResponse.Details.Add(orders.Where(x => x.ClientID == client));
                        return orderResponse;
                    case nameof(BasketOrderRequest):
                        var basketOrder = NewBasketOrder(client, BasketOrderRequest.Parser.ParseFrom(request.Content));
                        basketOrders.Add(basketOrder);
                        return new BasketOrderResponse { ClientID = client, Details = { basketOrder } };
                    case nameof(QueryBasketOrderRequest):
                        var basketOrderResponse = new BasketOrderResponse { ClientID = client };
                        basketOrderResponse.Details.Add(basketOrders.Where(x => x.ClientID == client));
                        return basketOrderResponse;
                    case nameof(ExPeriodRequest):
                        var exPeriod = NewExPeriod(client, ExPeriodRequest.Parser.ParseFrom(request.Content));
                        exPeriods.Add(exPeriod);
                        return new ExPeriodResponse { Details = { exPeriod } };
                    case nameof(QueryExPeriodRequest):
                        var exPeriodResponse = new ExPeriodResponse();
                        exPeriodResponse.Details.Add(exPeriods.Where(x => x.ClientID == client));
                        return exPeriodResponse;
                    case nameof(QueryOrderHisRequest):
                        var orderHis = QueryOrderHisRequest.Parser.ParseFrom(request.Content);
                        var orderHisResponse = new QueryOrderHisResponse();
                        orderHisResponse.Details.Add(orders.Where(x => x.ClientID == client && Within(x.OrderTime, orderHis.Start, orderHis.End)));
                        return orderHisResponse;
                    case nameof(QueryBasketHisRequest):
                        var basketHis = QueryBasketHisRequest.Parser.ParseFrom(request.Content);
                        var basketHisResponse = new QueryBasketHisResponse();
                        basketHisResponse.Details.Add(basketOrders.Where(x => x.ClientID == client && Within(x.OrderTime, basketHis.Start, basketHis.End)));
                        return basketHisResponse;
                    case nameof(QueryExPeriodHisRequest):
                        var exPeriodHis = QueryExPeriodHisRequest.Parser.ParseFrom(request.Content);
                        var exPeriodHisResponse = new QueryExPeriodHisResponse();
                        exPeriodHisResponse.Details.Add(exPeriods.Where(x => x.ClientID == client && Within(x.OrderTime, exPeriodHis.Start, exPeriodHis.End)));
                        return exPeriodHisResponse;
                    case nameof(QueryDueDateRequest):
                        var dueDate = QueryDueDateRequest.Parser.ParseFrom(request.Content);
                        var start = StartDate(dueDate.AppointType);
                        return new QueryDueDateResponse { StartDate = ToDate(start), EndDate = ToDate(start.AddDays(dueDate.Day)) };
                    case nameof(SignatureRequest):
                        var signature = SignatureRequest.Parser.ParseFrom(request.Content);
                        if (!contracts.ContainsKey(signature.AccountID))
                        {
                            contracts.Add(signature.AccountID, "HT" + NextID());
                        }
                        return new SignatureResponse { AccountID = signature.AccountID, ContractID = contracts[signature.AccountID] };
                    case nameof(QuerySignatureRequest):
                        var account = QuerySignatureRequest.Parser.ParseFrom(request.Content).Accounts;
                        contracts.TryGetValue(account, out string contract);
                        return new SignatureResponse { AccountID = account, ContractID = contract ?? string.Empty };
                }
                return null;
            }
        }

        /// <summary>
        /// The password must be the client's signed secret of today, as AppointCenter makes it.
        /// </summary>
        private LoginResponse Login(Session session, LoginRequest login)
        {
            var response = new LoginResponse { ClientID = login.ClientID, LoginType = login.LoginType };
            string secret = $"{login.ClientID}user@SHA256{DateTime.Now:yyyyMMdd}";
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(signKey)))
            {
                if (login.Password != Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(secret))))
                {
                    response.Text = "invalid password";
                    return response;
                }
            }
            session.ClientID = login.ClientID;
            session.Token = random.Next(1, int.MaxValue);
            response.Token = session.Token;
            response.IsSuccess = true;
            return response;
        }

        private OrderInfo NewOrder(string client, NewOrderRequest request)
        {
            var start = StartDate(request.AppointType);
            return new OrderInfo
            {
                ClientID = client,
                OrderID = NextID(),
                AccountID = request.AccountID,
                Symbol = request.Symbol,
                SymbolName = request.SymbolName,
                Exchange = request.Exchange,
                AppointType = request.AppointType,
                Quantity = request.Quantity,
                Expire = request.Expire,
                ExpireDayType = request.ExpireDayType,
                Rate = request.Rate,
                Status = OrderStatus.Init,
                OrderTime = Now(),
                StartDate = ToDate(start),
                EndDate = ToDate(start.AddDays(request.Expire)),
                Remark = request.Remark
            };
        }

        private BasketOrderInfo NewBasketOrder(string client, BasketOrderRequest request)
        {
            var start = StartDate(request.AppointType);
            return new BasketOrderInfo
            {
                ClientID = client,
                OrderID = NextID(),
                AccountID = request.AccountID,
                BasketName = request.BasketName,
                Quantity = request.Quantity,
                ExpireDayType = request.ExpireDayType,
                Expire = request.Expire,
                Rate = request.Rate,
                AppointType = request.AppointType,
                IndexName = request.IndexName,
                IndexCode = request.IndexCode,
                Status = OrderStatus.Init,
                StartDate = ToDate(start),
                EndDate = ToDate(start.AddDays(request.Expire)),
                OrderTime = Now(),
                Remark = request.Remark
            };
        }

        private ExPeriodDetail NewExPeriod(string client, ExPeriodRequest request)
        {
            return new ExPeriodDetail
            {
                ClientID = client,
                OrderID = NextID(),
                AccountID = request.AccountID,
                Symbol = request.Symbol,
                SymbolName = request.SymbolName,
                Exchange = request.Exchange,
                ContractID = request.ContractID,
                Status = ExperiodStatus.ExperiodInit,
                OrderTime = Now(),
                Expire = request.Expire,
                Rate = request.Rate,
                Remark = request.Remark
            };
        }

        private static bool SameSelf(SelfStock stock, SelfStock stored, string client)
        {
            return stored.ClientID == client && stored.Symbol == stock.Symbol && stored.Exchange == stock.Exchange;
        }

        private string NextID()
        {
            return (++lastID).ToString();
        }

        /// <summary>
        /// Order times are yyyyMMddHHmmssfff numbers; dates yyyyMMdd.
        /// </summary>
        private static long Now()
        {
            return long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
        }

        private static int ToDate(DateTime date)
        {
            return int.Parse(date.ToString("yyyyMMdd"));
        }

        private static bool Within(long orderTime, int start, int end)
        {
            long date = orderTime / 1000000000;
            return date >= start && date <= end;
        }

        /// <summary>
        /// An appointment of type "T+n" starts n days from today, on a working day.
        /// </summary>
        private static DateTime StartDate(string appointType)
        {
            string[] parts = appointType.Split('+');
            int.TryParse(parts.Length == 2 ? parts[1] : "0", out int days);
            var start = DateTime.Today.AddDays(days);
            while (start.DayOfWeek == DayOfWeek.Saturday || start.DayOfWeek == DayOfWeek.Sunday)
            {
                start = start.AddDays(1);
            }
            return start;
        }
    }
}
