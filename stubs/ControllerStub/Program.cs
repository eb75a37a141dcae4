// A stand-in for the card controller device, not the device. It serves the controller's web
// pages from state kept in memory, for CardControler to connect to. Card swipes at the reader
// come in on standard input, one "<card> [door]" a line.
using System;
using System.Threading;

namespace ControllerStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Device device = new Device();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--port": device.Port = int.Parse(args[++i]); break;
                        case "--doors": device.Doors = int.Parse(args[++i]); break;
                        case "--name": device.Name = args[++i]; break;
                        case "--password": device.Password = args[++i]; break;
                        case "--serial": device.Serial = args[++i]; break;
                        case "--ip": device.Ip = args[++i]; break;
                        case "--dhcp": device.Dhcp = true; break;
                        default: throw new ArgumentException(args[i]);
                    }
                }
                if (device.Doors != 1 && device.Doors != 2 && device.Doors != 4)
                    throw new ArgumentException("--doors");
            }
            catch (Exception)
            {
                Console.Error.WriteLine("usage: ControllerStub.exe [--port 8080] [--doors 1|2|4] [--name abc] [--password 123] [--serial 12345] [--ip 127.0.0.1] [--dhcp]");
                Environment.Exit(2);
            }
            device.Start();
            Console.WriteLine("Controller stand-in at http://" + device.Ip + ":" + device.Port + "/, " + device.Doors + " door(s). Swipe a card: <card> [door]");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                int door = 1;
                if (parts.Length > 0 && (parts.Length == 1 || int.TryParse(parts[1], out door)))
                    device.Swipe(parts[0], door);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
