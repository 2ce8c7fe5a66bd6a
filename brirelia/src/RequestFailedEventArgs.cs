using System;

namespace brirelia
{
    /// <summary>
    /// This object passes the event arguments when a request is failed. 
    /// </summary>
    public class RequestFailedEventArgs : EventArgs
    {
        /// <summary>
        /// Identifies which sent request failed; like Error, it is kept exactly as passed, with no
        /// null check.
        /// </summary>
        private string mRequestID;
        private string mError;
        /// <summary>
        /// ID of the failed request. It should be the same as the ID of the request you had sent. 
        /// </summary>
        public string RequestID 
        { get { return mRequestID; } }
        /// <summary>
        /// An error text. 
        /// </summary>
        public string Error 
        { get { return mError; } }
        /// <summary>
        /// Create an expandable arguments object for a request failed event.
        /// </summary>
        /// <param name="requestId">ID of the completed request. It should be the same as the ID of the request you had sent.</param>
        /// <param name="error">An error text.</param>
        public RequestFailedEventArgs(string requestId, string error)
        {
            // Both fields are set only here, so the arguments stay fixed for every handler.
            mRequestID = requestId;
            mError = error;
        }
    }
}
