using System;

namespace brirelia.com
{
    /// <summary>
    /// Helpers the wrappers share: dropping wrappers around a null native object, and turning the
    /// arrays a COM client passes (a SAFEARRAY arrives as a .NET array) into managed arrays.
    /// </summary>
    internal static class Utils
    {
        /// <summary>
        /// Returns the wrapper, or null when it wraps no native object.
        /// </summary>
        internal static object CheckWrapperForNativeNull(object wrapper)
        {
            if (((IWrapperBase)wrapper).NativeObj == null)
            {
                return null;
            }
            return wrapper;
        }

        /// <summary>
        /// An array gives its elements in order; any other value gives a one-element array.
        /// </summary>
        internal static object[] LoadComObjectIntoObjectArray(object comObject)
        {
            Array array = comObject as Array;
            if (array == null)
            {
                return new object[] { comObject };
            }
            object[] values = new object[array.Length];
            int index = 0;
            foreach (object value in array)
            {
                values[index++] = value;
            }
            return values;
        }

        internal static string[] LoadComObjectIntoStringArray(object comObject)
        {
            object[] values = LoadComObjectIntoObjectArray(comObject);
            string[] strings = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                strings[i] = Convert.ToString(values[i]);
            }
            return strings;
        }
    }
}
