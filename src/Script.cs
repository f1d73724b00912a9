using System.Runtime.InteropServices.JavaScript;

namespace Rennolor;

/// <summary>
/// The base a script inherits, whose only contract is <see cref="OnStart"/>.
///
/// <para><code>
/// public class Greeter : Script
/// {
///     public override void OnStart() =&gt; Log.Info("started");
/// }
/// </code></para>
/// </summary>
public abstract class Script
{
    /// <summary>
    /// Called when the script starts.
    /// </summary>
    public virtual void OnStart()
    {
    }
}
