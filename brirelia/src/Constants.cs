namespace brirelia
{
    /// <summary>
    /// The library's constants. The com layer names these classes as types only; it gives the
    /// values itself.
    /// </summary>
    public class Constants
    {
        public class Commands
        {
        }

        public class KeyType
        {
        }

        public class Orders
        {
        }

        public class Peg
        {
        }

        public class SystemProperties
        {
        }

        public class TIF
        {
        }
    }
}
