// Replacement of the Hub client library's response handler.
using Daldevel.Hub.Interoperability.Common;

namespace Daldevel.Hub.Interoperability.Handler
{
    /// <summary>
    /// Turns a result into the text that the CLI prints.
    /// </summary>
    public static class ResponseHandler
    {
        /// <summary>
        /// The data as indented JSON, or the message when the call failed or gave no data.
        /// </summary>
        public static string HandleResponse<T>(this Result<T> result)
        {
            if (result.Success && result.Data != null)
                return Tool.Tool.ToJson(result.Data);

            return result.Message;
        }
    }
}
