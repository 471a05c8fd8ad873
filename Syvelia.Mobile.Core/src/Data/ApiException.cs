namespace Syvelia.Mobile.Core.Data
{
    using System = global::System;

    /// <summary>
    /// A non-success HTTP answer from the API; its message carries the status and the response
    /// text. It has no inner exception, so ServiceBase.HandleServicesError reads its StatusCode.
    /// </summary>
    public class ApiException : System.Exception
    {
        public int StatusCode { get; }

        public string Response { get; }

        public ApiException(string message, int statusCode, string response)
            : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + response)
        {
            StatusCode = statusCode;
            Response = response;
        }
    }
}
