using System;
using Velsatro;

namespace Examples
{
    // 014: parses a driver-licence stripe (tracks 1-3, as the reader sends it) and prints the fields.
    static class Example014
    {
        public static int Run(string[] args)
        {
            var p = new IDParser { RawData = args[0] };
            p.SplitRawIntoTracks();
            p.ParseAll();
            Console.WriteLine("State: {0}\nCity: {1}\nLast: {2}\nFirst: {3}\nMiddle: {4}\nAddress: {5}\nNumber: {6}\nBirthday: {7:yyyy-MM-dd}\nExpiration: {8:yyyy-MM-dd}\nZip: {9}",
                p.State, p.City, p.Last, p.First, p.Middle, p.Address, p.Number, p.Birthday, p.Expiration, p.Zip);
            return 0;
        }
    }
}
