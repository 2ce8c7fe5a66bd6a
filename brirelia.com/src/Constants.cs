/*
 * Supplies COM clients with fixed values and with groups of constants: commands, orders, peg,
 * system properties, TIF and key types. Each group is created on its first read with the session
 * held here and cached in its field, so later reads return the same object. An instance made
 * through the public constructor carries a null session, and every group built from that instance
 * receives null. No native object stands behind this class, so both native accessors return null.
 */
using System;
using brirelia;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// These attributes give a fixed CLSID with IConstants as the default COM interface and no
    /// generated class interface.
    /// </summary>
    [Guid("5801F1F1-1B47-4384-A4AA-50461C7C59B6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(brirelia.com.IConstants))]
    [ComVisible(true)]
    public class Constants : IConstants, IWrapperBase
    {
        /// <summary>
        /// The group fields start null, and each is filled once by its property getter.
        /// </summary>
        private brirelia.com.ICommands mCommands = null;
        private brirelia.com.IOrders mOrders = null;
        private brirelia.com.IPeg mPeg = null;
        private brirelia.com.ISystemProperties mSystemProperties = null;
        private brirelia.com.ITIF mTIF = null;
        private brirelia.com.IKeyType mKeyType = null;
        private brirelia.com.Session mSession = null;

        /// <summary>
        /// The public parameterless constructor lets COM create the class. It leaves mSession null,
        /// and the groups then receive that null.
        /// </summary>
        public Constants()
        {
            mSession = null;
        }

        public int INIFINITE_NUMBER_OF_RECONNECTIONS
        {
            get
            {
                // Returns the largest Int32, 2147483647, for callers to pass as a reconnection
                // count.
                return Int32.MaxValue;
            }
        }

        public brirelia.com.ICommands Commands
        {
            get
            {
                // The first read builds Commands with the current mSession. Later reads return
                // that cached instance.
                if (mCommands == null)
                {
                    mCommands = new brirelia.com.Commands(mSession);
                }

                return mCommands;
            }
        }

        public brirelia.com.IOrders Orders
        {
            get
            {
                if (mOrders == null)
                {
                    mOrders = new brirelia.com.Orders(mSession);
                }

                return mOrders;
            }
        }

        public brirelia.com.IPeg Peg
        {
            get
            {
                if (mPeg == null)
                {
                    mPeg = new brirelia.com.Peg(mSession);
                }

                return mPeg;
            }
        }

        public brirelia.com.ISystemProperties SystemProperties
        {
            get
            {
                // System properties follow the same create-once pattern, also built with the
                // stored session.
                if (mSystemProperties == null)
                {
                    mSystemProperties = new brirelia.com.SystemProperties(mSession);
                }

                return mSystemProperties;
            }
            
        }

        public brirelia.com.ITIF TIF
        {
            get
            {
                if (mTIF == null)
                {
                    mTIF = new brirelia.com.TIF(mSession);
                }

                return mTIF;
            }
        }

        public brirelia.com.IKeyType KeyType
        {
            get
            {
                // Key types follow the same pattern: built once with mSession, then reused.
                if (mKeyType == null)
                {
                    mKeyType = new brirelia.com.KeyType(mSession);
                }
                return mKeyType;
            }

        }

        /// <summary>
        /// The internal constructor is the only path that attaches a session. Library code uses it
        /// when the groups need one.
        /// </summary>
        internal Constants(brirelia.com.Session session)
        {
            mSession = session;
        }

        // IWrapperBase implementation
        object brirelia.com.IWrapperBase.NativeObj 
        {
            get
            {
                // There is no native counterpart, so code unwrapping through IWrapperBase gets
                // null.
                return null;
            }
        }

        internal brirelia.Constants NativeObject
        {
            get
            {
                return null;
            }
        }
        

        // brirelia.com.IConstants implementation
        public string Buy 
        {
            get
            {
            // These are fixed one-letter codes for the two sides: "B" for Buy, and "S" for Sell
            // below.
            return "B";
            }
        }


        public string Sell 
        {
            get
            {
            return "S";
            }
        }
    }
}
