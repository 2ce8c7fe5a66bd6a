using System;

namespace brirelia
{
    /// <summary>
    /// This object passes the event arguments when a request is executed successfully.
    /// </summary>
    public class RequestCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Lets the handler match this reply to the request it sent; stored as given, with no check
        /// that it is non-null.
        /// </summary>
        private string mRequestID;
        /// <summary>
        /// Stored without a null check, so Response is null if the caller passes null.
        /// </summary>
        private O2GResponse mResponse;
        /// <summary>
        /// ID of the completed request. It should be the same as the ID of the request you had sent.
        /// </summary>
        public string RequestID
        {
            get { return mRequestID; }
        }
        /// <summary>
        /// The O2GResponse object that contains the completed request's reply, filled with data received after the request execution.
        /// </summary>
        public O2GResponse Response
        {
            get { return mResponse; }
        }
        /// <summary>
        /// Create an expandable arguments object for a request completed event
        /// </summary>
        /// <param name="requestId"> ID of the completed request. It should be the same as the ID of the request you had sent.</param>
        /// <param name="response"> The O2GResponse object that contains the completed request's reply, filled with data received after the request execution.
        /// </param>
        public RequestCompletedEventArgs(string requestId, O2GResponse response)
        {
            mRequestID = requestId;
            mResponse = response;
        }
    }
}
