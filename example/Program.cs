using System;
using System.Windows;
using CustomControls;

namespace Example
{
    // Shows a DemoControl with its default look in a window.
    public class Program
    {
        [STAThread]
        public static void Main()
        {
            new Application().Run(new Window { Content = new DemoControl() });
        }
    }
}
