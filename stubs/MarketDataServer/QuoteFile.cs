// Part of the market-data server stand-in: reads the quotes it publishes.
using com.cytatix.jalratra.common.netcomm.proto;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace MarketDataServer
{
    /// <summary>
    /// The file holds sections: a line "# Quotation" or "# ETFArbQuotation", then a header line of
    /// that message's property names, then one comma-separated line per symbol.
    /// </summary>
    internal static class QuoteFile
    {
        public static void Load(string path, IDictionary<string, Quotation> quotations, IDictionary<string, ETFArbQuotation> etfArbQuotations)
        {
            string section = null;
            string[] header = null;
            foreach (var raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                if (line.StartsWith("#"))
                {
                    section = line.Substring(1).Trim();
                    header = null;
                    continue;
                }
                string[] cells = line.Split(',');
                if (header == null)
                {
                    header = cells;
                }
                else if (section == "Quotation")
                {
                    var quotation = Fill(new Quotation(), header, cells);
                    quotations[Key(quotation.Symbol, quotation.Market)] = quotation;
                }
                else if (section == "ETFArbQuotation")
                {
                    var etfArbQuotation = Fill(new ETFArbQuotation(), header, cells);
                    etfArbQuotations[Key(etfArbQuotation.Symbol, etfArbQuotation.Market)] = etfArbQuotation;
                }
            }
        }

        /// <summary>
        /// The topic the client subscribes for a symbol: "600000.sh".
        /// </summary>
        private static string Key(string symbol, string market)
        {
            return (symbol + "." + market).ToLowerInvariant();
        }

        private static T Fill<T>(T message, string[] header, string[] cells)
        {
            for (int i = 0; i < header.Length && i < cells.Length; i++)
            {
                var property = typeof(T).GetProperty(header[i].Trim());
                string cell = cells[i].Trim();
                object value = property.PropertyType.IsEnum
                    ? Enum.Parse(property.PropertyType, cell)
                    : Convert.ChangeType(cell, property.PropertyType, CultureInfo.InvariantCulture);
                property.SetValue(message, value);
            }
            return message;
        }
    }
}
