// Stand-in for the Crestron processor's SIMPL+ runtime (not Crestron's code): the base of a SIMPL+ module,
// its event threads, waits, console and file functions, plus the few host-side members (start a module,
// set a signal by name, see its outputs, set the processor clock) that stubs/Host and the tests use.
using System.Reflection;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// Runs module code on background threads and counts those busy, so the host can tell when
    /// every module has gone quiet. Start maps each field holding an input or output by its name,
    /// with __DOLLAR__ read as $, then runs FunctionMain through Spawn. Spawn adds one to a counter
    /// shared by all modules and takes it off as the thread ends; Idle takes it off while its block
    /// runs, WaitForInitializationComplete while it waits for CompleteInitialization, which adds it
    /// back, and Settle polls until it is zero. A second CreateWait under a pending name is
    /// ignored, and a timer runs its callback only while its Wait is still listed. Now is the
    /// system time plus the offset SetClock sets.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool isRoot, bool isArray) {}
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner) : this(owner, false) {}

        public SplusStructureBase(SplusObject owner, bool isVolatile) { Owner = owner; }

        protected SplusObject Owner { get; }

        public void PopulateCustomAttributeList(bool isRoot) {}
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public class SocketInfo
    {
        public SocketInfo(int count, SplusObject owner) {}

        public bool ResolveHostName { get; set; }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName { get; set; }
    }

    public class Wait
    {
        readonly Dictionary<string, Wait> list;
        readonly string name;
        internal readonly Timer Timer;

        internal Wait(Dictionary<string, Wait> list, string name, int hundredths, SplusObject.WaitFunction callback)
        {
            this.list = list;
            this.name = name;
            Timer = new Timer(_ =>
            {
                lock (list) if (!list.TryGetValue(name, out var pending) || pending != this) return;
                SplusObject.Spawn(() => callback(this));
            }, null, hundredths * 10, Timeout.Infinite);
        }

        public void RemoveFromList()
        {
            lock (list) if (list.TryGetValue(name, out var pending) && pending == this) list.Remove(name);
        }
    }

    public abstract partial class SplusObject
    {
        public delegate void WaitFunction(object stateInfo);

        static int busyThreads;
        static TimeSpan clockOffset;
        [ThreadStatic] static SplusExecutionContext context;

        protected readonly Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected readonly Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected readonly Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected readonly Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected readonly Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected readonly Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected readonly Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();

        readonly Dictionary<string, Wait> waits = new Dictionary<string, Wait>();
        readonly Dictionary<string, object> signals = new Dictionary<string, object>();
        readonly Dictionary<object, string> names = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);
        readonly object startLock = new object();
        bool initialized, waitingForStart;

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType) {}

        protected SplusStructureBase NVRAM { get; set; }

        public virtual void LogosSplusInitialize() {}

        public virtual void LogosSimplSharpInitialize() {}

        public virtual object FunctionMain(object obj) => obj;

        // Host side: every output written, by its signal name, with a ushort or string value.
        public event Action<string, object> OutputChanged;

        // Host side: what the processor does first: create the signals, then run FunctionMain on its own thread.
        public void Start()
        {
            LogosSplusInitialize();
            foreach (var field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var signal = field.GetValue(this);
                if (signal is IInput || signal is ValueOutput || signal is StringOutput)
                {
                    names[signal] = field.Name.Replace("__DOLLAR__", "$");
                    signals[names[signal]] = signal;
                }
            }
            Spawn(() => FunctionMain(null));
        }

        // Host side: sets a parameter or an input by name; inputs raise their events once start-up is over.
        public void Set(string name, string value)
        {
            if (!signals.TryGetValue(name, out var signal)) throw new ArgumentException("unknown signal " + name);
            if (signal is not IInput input) throw new ArgumentException(name + " is an output");
            lock (startLock) input.Receive(value, initialized);
        }

        // Host side: start-up is over; FunctionMain goes on, counted busy from here so that Settle waits for it.
        public void CompleteInitialization()
        {
            lock (startLock)
            {
                initialized = true;
                if (waitingForStart) Interlocked.Increment(ref busyThreads);
                Monitor.PulseAll(startLock);
            }
        }

        // Host side: waits until every event thread has ended or is blocked (Delay, Gather, start-up).
        public static void Settle()
        {
            while (Volatile.Read(ref busyThreads) > 0) Thread.Sleep(5);
        }

        public static void SetClock(DateTime now) => clockOffset = now - DateTime.Now;

        public static DateTime Now => DateTime.Now + clockOffset;

        internal void Emit(object signal, object value)
        {
            if (names.TryGetValue(signal, out var name)) OutputChanged?.Invoke(name, value);
        }

        internal static void Raise(List<InputChangeHandlerWrapper> handlers)
        {
            foreach (var wrapper in handlers) Spawn(() => wrapper.Handler(new SignalEventArgs()));
        }

        internal static void Spawn(Action action)
        {
            Interlocked.Increment(ref busyThreads);
            new Thread(() =>
            {
                try { action(); }
                finally { Interlocked.Decrement(ref busyThreads); }
            }) { IsBackground = true }.Start();
        }

        internal static void Idle(Action block)
        {
            Interlocked.Decrement(ref busyThreads);
            try { block(); }
            finally { Interlocked.Increment(ref busyThreads); }
        }

        protected void WaitForInitializationComplete()
        {
            lock (startLock)
            {
                if (initialized) return;
                waitingForStart = true;
                Interlocked.Decrement(ref busyThreads);
                while (!initialized) Monitor.Wait(startLock);
            }
        }

        protected SplusExecutionContext SplusThreadStartCode(object eventInfo) => context = new SplusExecutionContext();

        protected SplusExecutionContext SplusFunctionMainStartCode() => context = new SplusExecutionContext();

        protected void ObjectCatchHandler(Exception e) => Console.WriteLine($"Error at line {context?.SourceCodeLine}: {e.Message}");

        protected void ObjectFinallyHandler() {}

        protected void ObjectFinallyHandler(object eventInfo) {}

        protected void Trace(string format, params object[] args) => Console.WriteLine(string.Format(format, args).TrimEnd('\r', '\n'));

        protected void MakeString(CrestronString target, string format, params object[] args) => target.UpdateValue(string.Format(format, args));

        protected int Mod(int value, int divisor) => value % divisor;

        protected void CreateWait(string name, int hundredths, WaitFunction callback)
        {
            lock (waits) if (!waits.ContainsKey(name)) waits[name] = new Wait(waits, name, hundredths, callback);
        }

        protected void CancelWait(string name)
        {
            lock (waits) if (waits.Remove(name, out var wait)) wait.Timer.Dispose();
        }
    }
}
