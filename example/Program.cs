using System;
using System.Reflection;
using TcHmiSrv.Versioning;

[assembly: ApiVersion("Example", "2b7e8a90-1c3d-4f5e-a6b7-c8d9e0f1a2b3", 20261213)]

namespace Example
{
    internal static class Program
    {
        private static void Main()
        {
            // Read the stamp back as the program that loads an extension assembly does.
            var stamp = typeof(Program).Assembly.GetCustomAttribute<ApiVersionAttribute>();
            Console.WriteLine($"Name: {stamp.Name}, Identifier: {stamp.Identifier}, Version: {stamp.Version}");
        }
    }
}
