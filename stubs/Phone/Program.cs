// Stand-in for the handset: creates the game's App, raises Launching, opens the manifest's start page,
// then carries out one phone command a line from standard input (see README.md).
using System;
using PhoneStandIn;

namespace Phone
{
    public static class Program
    {
        public static int Main()
        {
            Handset phone = Handset.Start(() => new TapTheFrog.App(), Console.Out);
            string line;
            while (!phone.Ended && (line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0) continue;
                Console.WriteLine("> " + line.Trim());
                try
                {
                    phone.Do(line);
                }
                catch (Exception ex) when (ex is ArgumentException || ex is FormatException)
                {
                    Console.WriteLine("bad command: " + line.Trim());
                }
                if (line.Trim() == "quit") break;
            }
            if (phone.Failure != null) Console.Error.WriteLine(phone.Failure);
            return phone.Failure == null ? 0 : 1;
        }
    }
}
