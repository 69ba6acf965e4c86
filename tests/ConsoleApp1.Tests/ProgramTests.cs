using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ConsoleApp1.Tests
{
    public class ProgramTests
    {
        // Runs the built program as a child with redirected input, so Console.ReadKey throws
        // after all the output is written instead of waiting for a key.
        [Fact]
        public void ListsTheSmithsThenOnlyThoseBornOn1952_01_01()
        {
            var start = new ProcessStartInfo("dotnet")
            {
                ArgumentList = { Path.Combine(AppContext.BaseDirectory, "ConsoleApp1.dll") },
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();

                Assert.Equal(string.Join(Environment.NewLine,
                    "First: John Last: Smith Date of Birth: 01/01/1952",
                    "First: Able Last: Smith Date of Birth: 06/05/1968",
                    "",
                    "Now filter out using inline LINQ instead of the query",
                    "",
                    "First: John Last: Smith Date of Birth: 01/01/1952",
                    ""), output);
            }
        }
    }
}
