// Stand-in for the sketch board program: registers its window "Gardenor.InkPage", prints its
// arguments and each message posted to it. "--register" stores its own path in the registry,
// where the tray program looks for the sketch board.
using Gardenor.Skizze.CommonComponent;
using Microsoft.Win32;
using System;
using System.Threading;

namespace Gardenor.Skizze.InkPage
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "--register")
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryManager.InkPageKey))
                {
                    key.SetValue("InkPagePath", typeof(Program).Assembly.Location);
                }
                Console.WriteLine("registered " + RegistryManager.InkPagePath);
                return;
            }

            Console.WriteLine("InkPage started: " + string.Join(" ", args));
            IntPtr hwnd = CustomMessage.RegisterWindow("Gardenor.InkPage");
            int count = 0;
            while (true)
            {
                var messages = CustomMessage.GetMessages(hwnd);
                for (; count < messages.Count; count++)
                {
                    Console.WriteLine("InkPage message 0x" + messages[count].ToString("X"));
                }
                Thread.Sleep(100);
            }
        }
    }
}
