using System;

namespace brirelia
{
	/// <summary>
	/// This object passes the event arguments when a system property is changed. 
	/// </summary>
	public class SystemPropertiesChangeEventArgs : EventArgs
	{
		/// <summary>
		/// Name and value arrive together and are stored unchecked, so either may be null.
		/// </summary>
		private string mPropertyName;
		private string mPropertyValue;
          /// <summary>
          /// Changed property name. 
          /// </summary>
		public string PropertyName
		{
			get { return mPropertyName; }
		}
          /// <summary>
          /// New property value. 
          /// </summary>
		public string PropertyValue
		{
			get { return mPropertyValue; }
		}
          /// <summary>
          /// Create an expandable arguments object for a system properties change event.
          /// </summary>
          /// <param name="propertyName">Changed property name. </param>
          /// <param name="propertyValue">New property value. </param>
		public SystemPropertiesChangeEventArgs(string propertyName, string propertyValue)
		{
			// Set only in the constructor, and the getters have no setters, so a handler cannot
			// change what later handlers see.
			mPropertyName = propertyName;
			mPropertyValue = propertyValue;
        }
	}
}
