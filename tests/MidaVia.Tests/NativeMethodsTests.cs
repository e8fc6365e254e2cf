namespace MidaVia.Tests;

using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

public class NativeMethodsTests
{
    /// <summary>
    /// The example sets its ProgressBar's state before the window shows; Mono's stand-in for
    /// user32's SendMessage prints the call.
    /// </summary>
    [Fact]
    public async Task ExampleSetsTheStateAskedFor()
    {
        string example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MidaVia.Example.exe");
        ProcessStartInfo start = new ProcessStartInfo("mono", $"\"{example}\" Hello 90 error")
        {
            UseShellExecute = false,
            RedirectStandardError = true,
        };

        using (Process process = Process.Start(start))
        {
            // Other lines, such as Mono's "Could not set X locale modifiers", may come before it.
            Task<string> line = Task.Run(() =>
            {
                string text;
                while ((text = process.StandardError.ReadLine()) != null && !text.StartsWith("SendMessage")) { }
                return text;
            });
            bool read = await Task.WhenAny(line, Task.Delay(60000)) == line;
            process.Kill();
            Assert.True(read);
            Assert.Matches(@"^SendMessage \(\d+, 0x410, 0x2, \(nil\)\)$", await line);
        }
    }
}
