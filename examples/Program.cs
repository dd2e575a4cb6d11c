using System;
using System.Linq;

namespace Examples
{
    // Runs one library's example: the first argument names the library (its part number),
    // the rest are that example's input. Each example is a class ExampleNNN with Run(string[]).
    static class Program
    {
        static int Main(string[] args)
        {
            var type = args.Length > 0 ? typeof(Program).Assembly.GetType("Examples.Example" + args[0]) : null;
            if (type == null)
            {
                var parts = typeof(Program).Assembly.GetTypes().Where(t => t.Name.StartsWith("Example")).Select(t => t.Name.Substring(7)).OrderBy(n => n);
                Console.Error.WriteLine("usage: Examples.exe PART [input...]   parts: " + string.Join(", ", parts));
                return 2;
            }
            return (int)type.GetMethod("Run").Invoke(null, new object[] { args.Skip(1).ToArray() });
        }
    }
}
