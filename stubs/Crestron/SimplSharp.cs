// Stand-in for the Crestron processor's SIMPL# library (not Crestron's code): the synchronisation classes
// that the modules name, on .NET's own.
namespace Crestron.SimplSharp
{
    public class CCriticalSection {}

    public class CEvent
    {
        readonly EventWaitHandle handle = new AutoResetEvent(false);

        public bool Set() => handle.Set();

        public bool Reset() => handle.Reset();

        public bool Wait(int timeOutInMs) => handle.WaitOne(timeOutInMs);

        public void Close() => handle.Close();
    }

    public class CMutex
    {
        readonly Mutex mutex = new Mutex();

        public bool WaitForMutex() => mutex.WaitOne();

        public void ReleaseMutex() => mutex.ReleaseMutex();

        public void Close() => mutex.Close();
    }
}
