// Stand-in for the Crestron processor's SIMPL+ runtime (not Crestron's code): digital and analog signals,
// parameters and input events, written for this project from what its modules call.
namespace Crestron.Logos.SplusObjects
{
    // What the host can set: an input raises its events only once start-up is over.
    interface IInput
    {
        void Receive(string value, bool raise);
    }

    public class InputChangeHandlerWrapper
    {
        internal readonly Func<object, object> Handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool unused) { Handler = handler; }
    }

    public class SignalEventArgs
    {
        internal SignalEventArgs() {}
    }

    public class DigitalInput : IInput
    {
        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public readonly List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint index, SplusObject owner) {}

        public ushort Value { get; private set; }

        void IInput.Receive(string value, bool raise)
        {
            ushort old = Value;
            Value = value == "0" || value == "1" ? ushort.Parse(value) : throw new FormatException("a digital input takes 0 or 1");
            if (raise && old != Value) SplusObject.Raise(Value == 1 ? OnDigitalPush : OnDigitalRelease);
        }
    }

    public class AnalogInput : IInput
    {
        public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public AnalogInput(uint index, SplusObject owner) {}

        public ushort UshortValue { get; private set; }

        void IInput.Receive(string value, bool raise)
        {
            UshortValue = ushort.Parse(value);
            if (raise) SplusObject.Raise(OnAnalogChange);
        }
    }

    public class UShortParameter : IInput
    {
        public UShortParameter(uint index, SplusObject owner) {}

        public ushort Value { get; private set; }

        void IInput.Receive(string value, bool raise) => Value = ushort.Parse(value);
    }

    // Digital and analog outputs pass every value written on to the host.
    public abstract class ValueOutput
    {
        readonly SplusObject owner;
        ushort value;

        protected ValueOutput(SplusObject owner) { this.owner = owner; }

        public ushort Value
        {
            get => value;
            set { this.value = value; owner.Emit(this, value); }
        }
    }

    public class DigitalOutput : ValueOutput
    {
        public DigitalOutput(uint index, SplusObject owner) : base(owner) {}
    }

    public class AnalogOutput : ValueOutput
    {
        public AnalogOutput(uint index, SplusObject owner) : base(owner) {}
    }
}
