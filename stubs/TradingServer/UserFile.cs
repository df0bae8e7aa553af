// Reads the users and their trade units for the trading server stand-in.
using com.cytatix.jalratra.common.netcomm.proto;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace TradingServer
{
    /// <summary>
    /// One line per trade unit: ClientId,Password,UserType,TradeUnit,Cash. Lines starting with '#'
    /// and empty lines are skipped; a user with several trade units has one line for each. A trade
    /// unit that several users share (an instruction's creator, dispatcher and trader) is kept once,
    /// with the cash of its first line; its password (产品管理's 密码校验 and 修改交易单元密码)
    /// starts as that line's password.
    /// </summary>
    internal static class UserFile
    {
        public static void Load(string path, Dictionary<int, User> users, Dictionary<int, TradeUnit> tradeUnits)
        {
            foreach (var line in File.ReadAllLines(path))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                var cells = line.Split(',');
                int clientId = int.Parse(cells[0].Trim());
                User user;
                if (!users.TryGetValue(clientId, out user))
                {
                    user = new User
                    {
                        ClientId = clientId,
                        Password = cells[1].Trim(),
                        UserType = (UserType)Enum.Parse(typeof(UserType), cells[2].Trim())
                    };
                    users.Add(clientId, user);
                }
                int account = int.Parse(cells[3].Trim());
                TradeUnit unit;
                if (!tradeUnits.TryGetValue(account, out unit))
                {
                    unit = new TradeUnit
                    {
                        Account = account,
                        ClientId = clientId,
                        Password = cells[1].Trim(),
                        InitialCash = double.Parse(cells[4].Trim(), CultureInfo.InvariantCulture)
                    };
                    unit.Cash = unit.InitialCash;
                    tradeUnits.Add(unit.Account, unit);
                }
                user.TradeUnits.Add(unit.Account);
            }
        }
    }

    internal class User
    {
        public int ClientId;
        public string Password;
        public UserType UserType;
        public readonly List<int> TradeUnits = new List<int>();
    }

    internal class TradeUnit
    {
        public int Account;
        public int ClientId;
        public string Password;
        public double InitialCash;
        public double Cash;
        /// <summary>
        /// Keyed by symbol and market.
        /// </summary>
        public readonly Dictionary<string, Position> Positions = new Dictionary<string, Position>();
    }

    internal class Position
    {
        public string Symbol;
        public ExDestination Destination;
        public long Qty;
        public long TodayQty;
        /// <summary>
        /// What the quantity held cost in total; the cost price is Cost / Qty.
        /// </summary>
        public double Cost;
        public double LastPx;
        /// <summary>
        /// What kind of holding it is, as the Position record names it (the rights of a rights
        /// offering); unknown for what orders book.
        /// </summary>
        public StockPositionType StockPositionType;
    }
}
