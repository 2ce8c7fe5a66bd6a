/*
 * Exposes a fixed set of command names as read-only string properties through ICommands. Each
 * property returns a constant literal, so no native object sits behind this wrapper and both
 * native accessors yield null. A Session is taken at construction and kept in a field, matching
 * the constructor shape of the other wrappers in this namespace.
 */
namespace brirelia.com
{
    internal class Commands: brirelia.com.ICommands , brirelia.com.IWrapperBase
    {
        private brirelia.com.Session mSession;
        
        internal Commands(brirelia.com.Session session)
        {
            this.mSession = session;
        }
        
        /// <summary>
        /// Explicit IWrapperBase implementation, reachable only through an IWrapperBase reference;
        /// it returns null because this class holds no native object to hand back.
        /// </summary>
        object brirelia.com.IWrapperBase.NativeObj
        {
            get
            {
                return null;
            }
        }
        
        internal brirelia.Constants.Commands NativeObject
        {
            get
            {
                return null;
            }
        }
        
        /// <summary>
        /// Every command property returns a literal equal to its own property name, e.g. CreateOCO
        /// yields "CreateOCO"; renaming a property leaves its value unchanged, and only editing the
        /// literal changes what callers receive.
        /// </summary>
        public string CreateOCO
        {
            get
            {
                return "CreateOCO";
            }
        }
        
        public string CreateOrder
        {
            get
            {
                return "CreateOrder";
            }
        }
        
        public string CreateOTO
        {
            get
            {
                return "CreateOTO";
            }
        }
        
        public string DeleteOrder
        {
            get
            {
                return "DeleteOrder";
            }
        }
        
        public string EditOrder
        {
            get
            {
                return "EditOrder";
            }
        }
        
        public string GetLastOrderUpdate
        {
            get
            {
                return "GetLastOrderUpdate";
            }
        }
        
        public string JoinToExistingContingencyGroup
        {
            get
            {
                return "JoinToExistingContingencyGroup";
            }
        }
        
        public string JoinToNewContingencyGroup
        {
            get
            {
                return "JoinToNewContingencyGroup";
            }
        }
        
        public string RemoveFromContingencyGroup
        {
            get
            {
                return "RemoveFromContingencyGroup";
            }
        }
        
        public string SetSubscriptionStatus
        {
            get
            {
                return "SetSubscriptionStatus";
            }
        }
        
        public string UpdateMarginRequirements
        {
            get
            {
                return "UpdateMarginRequirements";
            }
        }
    }
}
