// Stand-in for the Crestron processor's SIMPL+ runtime (not Crestron's code): the SIMPL+ library functions
// that the modules call. Positions are 1-based, as in SIMPL+.
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) => value != 0;

        public static int BoolToInt(bool value) => value ? 1 : 0;

        public static int Not(int value) => value == 0 ? 1 : 0;

        public static string ItoA(int value) => value.ToString();

        public static int Length(CrestronString text) => text.ToString().Length;

        // Skips what comes before the first digit and reads the digits there; 0 if there are none.
        public static int Atoi(CrestronString text)
        {
            var digits = text.ToString().SkipWhile(c => !char.IsAsciiDigit(c)).TakeWhile(char.IsAsciiDigit);
            return digits.Aggregate(0, (number, digit) => unchecked(number * 10 + digit - '0'));
        }

        public static int Find(CrestronString needle, CrestronString haystack, int start = 1)
        {
            string match = needle.ToString(), text = haystack.ToString();
            if (match.Length == 0 || start > text.Length) return 0;
            return text.IndexOf(match, Math.Max(start, 1) - 1, StringComparison.Ordinal) + 1;
        }

        public static string Mid(CrestronString text, int start, int length)
        {
            string s = text.ToString();
            int from = Math.Clamp(start - 1, 0, s.Length);
            return s.Substring(from, Math.Clamp(length, 0, s.Length - from));
        }

        public static string Left(CrestronString text, int length) => Mid(text, 1, length);

        public static string Right(CrestronString text, int length)
        {
            string s = text.ToString();
            return s.Substring(s.Length - Math.Clamp(length, 0, s.Length));
        }

        // Returns the source up to and including the match and cuts that from the source; "" if there is no match.
        public static string Remove(CrestronString match, CrestronString source)
        {
            lock (source)
            {
                int position = Find(match, source);
                if (position == 0) return "";
                string removed = Left(source, position - 1 + Length(match));
                source.UpdateValue(source.ToString().Substring(removed.Length));
                return removed;
            }
        }

        // Waits until the delimiter is in the buffer, then cuts and returns the buffer through it.
        public static string Gather(CrestronString delimiter, CrestronString buffer)
        {
            lock (buffer)
            {
                while (Find(delimiter, buffer) == 0) SplusObject.Idle(() => Monitor.Wait(buffer));
                return Remove(delimiter, buffer);
            }
        }

        public static void ClearBuffer(CrestronString buffer) => buffer.UpdateValue("");

        // Sets the output, holds it for the time given, then clears it.
        public static void Pulse(int hundredths, DigitalOutput output)
        {
            output.Value = 1;
            Delay(hundredths);
            output.Value = 0;
        }

        public static void Delay(int hundredths) => SplusObject.Idle(() => Thread.Sleep(hundredths * 10));

        public static string Date(int format) => format == 3 ? SplusObject.Now.ToString("yyyy/MM/dd") : throw new ArgumentException("Date format not in this stand-in");

        public static int GetDateNum() => SplusObject.Now.Day;

        public static int GetMonthNum() => SplusObject.Now.Month;

        public static int GetYearNum() => SplusObject.Now.Year;

        public static int GetHourNum() => SplusObject.Now.Hour;

        public static int GetMinutesNum() => SplusObject.Now.Minute;

        public static int GetHSeconds() => SplusObject.Now.Millisecond / 10;
    }
}
