using System;
using com.elterel.transit.tsep;

namespace Examples
{
    // 016: prints the TSEP manifest for a merchant, device, amount and transaction key.
    static class Example016
    {
        public static int Run(string[] args)
        {
            Console.WriteLine(TransITCrypt.encryptManifest(args[0], args[1], args[2], args[3]));
            return 0;
        }
    }
}
