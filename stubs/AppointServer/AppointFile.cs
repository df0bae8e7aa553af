// Part of the appointment-centre stand-in: reads the appointable stocks and baskets it offers.
using GALRETRA.APPOINT.Proto;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace AppointServer
{
    /// <summary>
    /// The file holds sections: a line "# AppointStock", "# AppointBasket" or "# AppointBasketDetail",
    /// then a header line of that message's property names, then one comma-separated line per row.
    /// </summary>
    internal static class AppointFile
    {
        public static void Load(string path, IList<AppointStock> stocks, IList<AppointBasket> baskets, IList<AppointBasketDetail> details)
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
                else if (section == "AppointStock")
                {
                    stocks.Add(Fill(new AppointStock(), header, cells));
                }
                else if (section == "AppointBasket")
                {
                    baskets.Add(Fill(new AppointBasket(), header, cells));
                }
                else if (section == "AppointBasketDetail")
                {
                    details.Add(Fill(new AppointBasketDetail(), header, cells));
                }
            }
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
