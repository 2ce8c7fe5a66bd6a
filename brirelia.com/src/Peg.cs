/*
 * Provides two peg codes as constant strings through IPeg; with no native object behind it, both
 * native accessors return null.
 */
namespace brirelia.com
{
    internal class Peg: brirelia.com.IPeg , brirelia.com.IWrapperBase
    {
        private brirelia.com.Session mSession;
        
        internal Peg(brirelia.com.Session session)
        {
            this.mSession = session;
        }
        
        object brirelia.com.IWrapperBase.NativeObj
        {
            get
            {
                return null;
            }
        }
        
        internal brirelia.Constants.Peg NativeObject
        {
            get
            {
                return null;
            }
        }
        
        /// <summary>
        /// FromClose returns "M", a letter that is not taken from its property name, while FromOpen
        /// returns "O".
        /// </summary>
        public string FromClose
        {
            get
            {
                return "M";
            }
        }
        
        public string FromOpen
        {
            get
            {
                return "O";
            }
        }
    }
}
