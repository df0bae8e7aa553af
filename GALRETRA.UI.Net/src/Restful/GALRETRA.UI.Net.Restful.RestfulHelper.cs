/*
 * Posts JSON requests to an HTTP service whose base address comes from configuration, and parses
 * each reply into a typed Response. The public query passes its endpoint name to Query, which logs
 * and posts the request, and then sorts the rows that come back. The request type adds a date
 * range to BaseRequest's fund ids and signature.
 */
namespace GALRETRA.UI.Net.Restful
{
    using GALRETRA.UI.Net.Restful.ReqRes;
    using GALRETRA.UI.Utility;
    using Newtonsoft.Json;
    using RestSharp;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class QueryCytaTixPerformanceRequest : BaseRequest
    {
        public DateTime EndDate { get; set; }

        public DateTime StartDate { get; set; }
    }

    public class RestfulHelper
    {
        /// <summary>
        /// Read once, when the class is first used, so later configuration changes have no effect
        /// unless BaseUrl is set again.
        /// </summary>
        public static string BaseUrl { get; set; } = ("http://" + ConfigManagerHelper.GetValue<string>("AlgoQuery", null, false));

        public static Response<List<CytaTixPerformance>> QueryCytaTixPerformanceByFundIdAndDate(QueryCytaTixPerformanceRequest request)
        {
            Response<List<CytaTixPerformance>> result = Query<QueryCytaTixPerformanceRequest, Response<List<CytaTixPerformance>>>(request, "QueryCytaTixPerformanceByFundIdAndDate");
            // A null parsed response is returned as it is, and a response whose Data is null keeps
            // Data null.
            if (result == null)
            {
                return result;
            }
            Response<List<CytaTixPerformance>> response = result;
            List<CytaTixPerformance> data = result.Data;
            // Rows sort by TradingDay ascending and, within a day, by EnvName descending: day-1
            // rows with EnvName A and B come out as B then A, and day-2 rows follow.
            List<CytaTixPerformance> sortedData = (data == null) ? null : (from i in data
                                                                        orderby i.TradingDay, i.EnvName descending
                                                                        select i).ToList<CytaTixPerformance>();
            response.Data = sortedData;
            return result;
        }

        private static TResult Query<T, TResult>(T request, [CallerMemberName] string methodName = "") where T: class
        {
            // The endpoint path is methodName after FirstLetterToLower; when no name is passed,
            // CallerMemberName supplies the calling method's name.
            RestClient client = new RestClient(BaseUrl + "/" + methodName.FirstLetterToLower()) {
                Timeout = -1
            };
            RestRequest restRequest = new RestRequest(Method.POST);
            restRequest.AddHeader("Content-Type", "application/json");
            // A null request sends a POST with no body and logs nothing.
            if (request != null)
            {
                string json = JsonHelper.ToJson(request, Formatting.None);
                AppLog.MarketDataLogger.Info(methodName + json);
                restRequest.AddParameter("application/json", json, ParameterType.RequestBody);
            }
            return JsonHelper.ToObject<TResult>(client.Execute(restRequest).Content);
        }
    }
}
