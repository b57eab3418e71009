/*
 * Exposes one static routed command that elements bind handlers to and invoke.
 */
using System.Windows.Input;

namespace CustomControls
{
    public class DemoCommands
    {
        // Command to say hello!
        public static readonly ICommand SayHello = new RoutedCommand("SayHelloCommand", typeof(DemoCommands));
    }
}
