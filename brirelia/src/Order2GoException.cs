using System;
using System.Runtime.Serialization;

namespace brirelia
{
    /// <summary>
    /// Order2GoException class
    /// </summary>
	public class Order2GoException : Exception
	{

        /// <summary>
        /// Order2GoException constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
		public Order2GoException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

        /// <summary>
        /// Order2GoException constructor
        /// </summary>
        /// <param name="message"></param>
		public Order2GoException(string message)
			: base(message)
		{
		}
	}
}
