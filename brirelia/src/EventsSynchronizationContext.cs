namespace brirelia
{
    using System.Threading;

    /// <summary>
    /// The context the com layer delivers events through. Post runs the callback at once, on the
    /// caller's thread, so events stay synchronous and in order.
    /// </summary>
    public class EventsSynchronizationContext : SynchronizationContext
    {
        private static readonly EventsSynchronizationContext mContext = new EventsSynchronizationContext();

        public static EventsSynchronizationContext GetSyncContext
        {
            get { return mContext; }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            d(state);
        }
    }
}
