// Replacement of the Hub client library's result type.
namespace Daldevel.Hub.Interoperability.Common
{
    /// <summary>
    /// What a Hub call gives back: the data when it succeeded, else a message.
    /// </summary>
    public class Result<T>
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public string DetailedMessage { get; set; }

        public T Data { get; set; }
    }
}
