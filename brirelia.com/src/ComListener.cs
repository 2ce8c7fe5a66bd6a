namespace brirelia.com
{
    /// <summary>
    /// Base of the listener adapters: each one ties a COM listener to the events of a native
    /// object. Attach and Detach hook and unhook those events; Post delivers a call to the COM
    /// listener through the library's synchronization context.
    /// </summary>
    internal abstract class ComListener : ManagedReferenceListener
    {
        internal abstract void Attach();

        internal abstract void Detach();

        protected void Post(PostAction action)
        {
            SyncContext.Post(Run, action);
        }

        private static void Run(object state)
        {
            ((PostAction)state)();
        }
    }
}
