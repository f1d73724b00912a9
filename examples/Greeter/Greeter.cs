using Rennolor;
using Rennolor.Core;

namespace Greeter;

/// <summary>Greets everyone when its resource starts, and again a little later.</summary>
public class Greeter : Script
{
    public override async void OnStart()
    {
        Log.Info("Greeter started");
        Console.WriteLine("Hello from the console");
        Chat.SendToAll("Hello");
        Timers.SetTimeout(new Action(() => Log.Info("The timer fired")), 10);
        await Timers.Delay(50);
        Log.Info("Still here after the delay");
    }
}
