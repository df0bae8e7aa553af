/*
 * Generic reply envelope with a success flag, a message and typed data.
 */
namespace GALRETRA.UI.Net.Restful.ReqRes
{
    public class Response<TData>
    {
        public TData Data { get; set; }

        public string Msg { get; set; }

        public bool Success { get; set; }
    }
}
