using System;
using brirelia;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// COM-creatable wrapper that hands out the constant groups (commands, orders, peg, system
    /// properties, TIF, key type) as objects built on demand.
    /// </summary>
    [Guid("5801F1F1-1B47-4384-A4AA-50461C7C59B6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(brirelia.com.IConstants))]
    [ComVisible(true)]
    public class Constants : IConstants, IWrapperBase
    {
        /// <summary>
        /// Each group field stays null until its property is first read. From then on, every read
        /// returns that same instance.
        /// </summary>
        private brirelia.com.ICommands mCommands = null;
        private brirelia.com.IOrders mOrders = null;
        private brirelia.com.IPeg mPeg = null;
        private brirelia.com.ISystemProperties mSystemProperties = null;
        private brirelia.com.ITIF mTIF = null;
        private brirelia.com.IKeyType mKeyType = null;
        private brirelia.com.Session mSession = null;

        /// <summary>
        /// COM clients create the class through this public parameterless constructor. Instances
        /// made this way hold no session, so every group they build gets a null session.
        /// </summary>
        public Constants()
        {
            mSession = null;
        }

        public int INIFINITE_NUMBER_OF_RECONNECTIONS
        {
            get
            {
                System.Int32 var;


                // Int32.MaxValue, 2147483647. The conversion leaves the value unchanged.
                var = Convert.ToInt32(Int32.MaxValue);

                return (var);
            }
        }

        public brirelia.com.ICommands Commands
        {
            get
            {
                if (mCommands == null)
                {
                    // The group is bound to whatever session this object holds at the first read.
                    // A later read never rebinds it.
                    mCommands = new brirelia.com.Commands(mSession);
                }

                return (brirelia.com.ICommands)(mCommands);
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

                return (brirelia.com.IOrders)(mOrders);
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

                return (brirelia.com.IPeg)(mPeg);
            }
        }

        public brirelia.com.ISystemProperties SystemProperties
        {
            get
            {
                if (mSystemProperties == null)
                {
                    mSystemProperties = new brirelia.com.SystemProperties(mSession);
                }

                return (brirelia.com.ISystemProperties)(mSystemProperties);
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

                return (brirelia.com.ITIF)(mTIF);
            }
        }

        public brirelia.com.IKeyType KeyType
        {
            get
            {
                if (mKeyType == null)
                {
                    mKeyType = new brirelia.com.KeyType(mSession);
                }
                return (brirelia.com.IKeyType)(mKeyType);
            }

        }

        /// <summary>
        /// Used inside the library so that the groups are built with a session.
        /// </summary>
        internal Constants(brirelia.com.Session session)
        {
            mSession = session;
        }

        // IWrapperBase implementation
        object brirelia.com.IWrapperBase.NativeObj 
        {
            // No native constants object stands behind this wrapper, so this always returns null.
            get
            {
                object obj = null;
                return (obj);
            }
        }

        internal brirelia.Constants NativeObject
        {
            get
            {
                // Always null, for the same reason as NativeObj above.
                brirelia.Constants obj = null;
                return (obj);
            }
        }
        

        // brirelia.com.IConstants implementation
        public string Buy 
        {
            get
            {
            string string_val;
            string_val = "B";
            return (string_val);
            }
        }


        public string Sell 
        {
            get
            {
            string string_val;
            string_val = "S";
            return (string_val);
            }
        }
    }
}
