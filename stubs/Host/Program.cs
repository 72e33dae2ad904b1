// Stand-in for the Crestron control processor running one SIMPL+ module (not Crestron's code):
// dotnet run --project stubs/Host -- MODULE [NAME=VALUE ...], then one command a line on standard input:
// "NAME VALUE" sets an input, "time HH:MM[:SS]" and "date YYYY-MM-DD" set the processor clock,
// "wait N" pauses N seconds. Every output written prints "NAME = value".
using System.Globalization;
using System.Text;
using Crestron.Logos.SplusObjects;

// Finds the module class whose name ends in Class_ plus the argument, starts it, applies the
// NAME=VALUE settings, ends start-up and settles; then runs each command and settles again before
// reading the next. Bad input prints an error line rather than ending the run.
if (args.Length == 0)
{
    Console.WriteLine("usage: Host MODULE [NAME=VALUE ...]");
    return 2;
}
var type = typeof(UserModule_COUNTDOWNMINUTEFORMAT.UserModuleClass_COUNTDOWNMINUTEFORMAT).Assembly.GetTypes()
    .FirstOrDefault(t => t.IsSubclassOf(typeof(SplusObject)) && t.Name.EndsWith("Class_" + args[0]));
if (type == null)
{
    Console.WriteLine("error: no module " + args[0]);
    return 2;
}
var module = (SplusObject)Activator.CreateInstance(type, args[0], "1", CrestronStringEncoding.eEncodingASCII);
module.OutputChanged += (name, value) => Console.WriteLine(value is string text ? $"{name} = \"{Escape(text)}\"" : $"{name} = {value}");
module.Start();
foreach (var setting in args.Skip(1))
{
    int equals = setting.IndexOf('=');
    Run(() => module.Set(equals > 0 ? setting[..equals] : throw new FormatException("expected NAME=VALUE: " + setting), Unescape(setting[(equals + 1)..])));
}
module.CompleteInitialization();
SplusObject.Settle();

string line;
while ((line = Console.ReadLine()) != null)
{
    if (line.Trim().Length == 0) continue;
    int space = line.IndexOf(' ');
    string name = space < 0 ? line : line[..space], value = space < 0 ? "" : line[(space + 1)..];
    Run(() =>
    {
        var now = SplusObject.Now;
        switch (name)
        {
            case "time":
                var time = TimeSpan.ParseExact(value, new[] { @"h\:mm", @"h\:mm\:ss" }, CultureInfo.InvariantCulture);
                SplusObject.SetClock(now.Date + (time < TimeSpan.FromDays(1) ? time : throw new FormatException("no such time")));
                break;
            case "date":
                SplusObject.SetClock(DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture) + now.TimeOfDay);
                break;
            case "wait":
                Thread.Sleep(TimeSpan.FromSeconds(double.Parse(value, CultureInfo.InvariantCulture)));
                break;
            default:
                module.Set(name, Unescape(value));
                break;
        }
    });
    SplusObject.Settle();
}
return 0;

static void Run(Action action)
{
    try { action(); }
    catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException) { Console.WriteLine("error: " + e.Message); }
}

static string Escape(string text) => text.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");

static string Unescape(string text)
{
    var result = new StringBuilder();
    for (int i = 0; i < text.Length; i++)
    {
        char next = text[i] == '\\' && i + 1 < text.Length ? text[i + 1] : '\0';
        string escaped = next switch { 'r' => "\r", 'n' => "\n", 't' => "\t", '\\' => "\\", _ => null };
        if (escaped != null) i++;
        result.Append(escaped ?? text[i].ToString());
    }
    return result.ToString();
}
