/*
 * Runs the DeviceClient form as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace com.mirolia.device
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new DeviceClient());
        }
    }
}
