using System.ComponentModel;

namespace Klasy.Klasy
{
    /// <summary>
    /// Wątek roboczy, który można zatrzymać (CancelAsync / CancellationPending).
    /// </summary>
    public class ZatrzymywanyWorker : BackgroundWorker
    {
    }
}
