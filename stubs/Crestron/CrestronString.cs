// Stand-in for the Crestron processor's SIMPL+ runtime (not Crestron's code): SIMPL+ strings and the
// string-like signals, written for this project from what its modules call.
namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// Routes every change of a SIMPL+ string through Write, which locks the string object: inputs
    /// and parameters arrive through IInput.Receive, and outputs then pass their new text to the
    /// owner's Emit.
    /// </summary>
    public enum CrestronStringEncoding { eEncodingASCII }

    // A SIMPL+ string: every write is cut to the declared length; Gather waits on it for new text.
    public class CrestronString
    {
        string text = "";
        readonly int maxLength;

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner) { this.maxLength = maxLength; }

        CrestronString(string text) { maxLength = int.MaxValue; this.text = text ?? ""; }

        public static implicit operator CrestronString(string text) => new CrestronString(text);

        public static bool operator ==(CrestronString a, CrestronString b) => a?.text == b?.text;

        public static bool operator !=(CrestronString a, CrestronString b) => !(a == b);

        public override bool Equals(object obj) => obj is CrestronString s && s.text == text;

        public override int GetHashCode() => text.GetHashCode();

        public override string ToString() => text;

        public void UpdateValue(CrestronString value) => Write(value?.ToString() ?? "");

        internal virtual void Write(string value)
        {
            lock (this)
            {
                text = value.Length > maxLength ? value.Substring(0, maxLength) : value;
                Monitor.PulseAll(this);
            }
        }
    }

    public class StringParameter : CrestronString, IInput
    {
        public StringParameter(uint index, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, int.MaxValue, owner) {}

        void IInput.Receive(string value, bool raise) => Write(value);
    }

    public class StringInput : CrestronString, IInput
    {
        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public StringInput(uint index, int maxLength, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, maxLength, owner) {}

        void IInput.Receive(string value, bool raise)
        {
            lock (this) Write(NewText(value));
            if (raise) SplusObject.Raise(OnSerialChange);
        }

        protected virtual string NewText(string value) => value;
    }

    // A buffer input keeps what it holds and appends what arrives.
    public class BufferInput : StringInput
    {
        public BufferInput(uint index, int maxLength, SplusObject owner) : base(index, maxLength, owner) {}

        protected override string NewText(string value) => ToString() + value;
    }

    public class StringOutput : CrestronString
    {
        readonly SplusObject owner;

        public StringOutput(uint index, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, int.MaxValue, owner) { this.owner = owner; }

        internal override void Write(string value)
        {
            base.Write(value);
            owner.Emit(this, ToString());
        }
    }
}
