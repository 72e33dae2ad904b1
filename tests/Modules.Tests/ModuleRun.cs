/*
 * Outputs arrive on module threads, so the list is locked on every add, read and clear. The
 * constructor and Set return only after Settle, when no module thread is counted busy, so tests
 * can read outputs at once; outputs from a timer need WaitFor, which polls every 20 ms until the
 * value appears or the limit passes.
 */
using System.Diagnostics;
using Crestron.Logos.SplusObjects;

namespace Modules.Tests;

// Starts a module the way stubs/Host does and records every output written.
sealed class ModuleRun
{
    readonly SplusObject module;
    readonly List<(string Name, string Value)> outputs = new();

    public ModuleRun(SplusObject module, params string[] settings)
    {
        this.module = module;
        // Values are kept as text, so a ushort output of 1 reads back as "1".
        module.OutputChanged += (name, value) => { lock (outputs) outputs.Add((name, value.ToString())); };
        module.Start();
        foreach (var setting in settings) module.Set(setting[..setting.IndexOf('=')], setting[(setting.IndexOf('=') + 1)..]);
        module.CompleteInitialization();
        SplusObject.Settle();
    }

    public void Set(string name, object value)
    {
        module.Set(name, value.ToString());
        SplusObject.Settle();
    }

    public List<string> Values(string name)
    {
        lock (outputs) return outputs.Where(o => o.Name == name).Select(o => o.Value).ToList();
    }

    public string Last(string name) => Values(name).LastOrDefault();

    public void Clear()
    {
        lock (outputs) outputs.Clear();
    }

    public bool WaitFor(string name, string value, double seconds = 10)
    {
        var clock = Stopwatch.StartNew();
        while (!Values(name).Contains(value))
        {
            if (clock.Elapsed.TotalSeconds > seconds) return false;
            Thread.Sleep(20);
        }
        return true;
    }
}
