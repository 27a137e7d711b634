/*
 * Starts the built game as a separate process and plays it through standard input and output. It
 * types a name, then look and quit, and closes the input so the game reads no more. Output is read
 * asynchronously before the wait, so a full output pipe cannot block the game while the test
 * waits. A one-minute limit kills a game that never ends, and the test then checks the greeting,
 * the starting location and the goodbye.
 */
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace MazeGame.Tests
{
    public class StartTests
    {
        [Fact]
        public async Task TheBuiltGameAsksANameAndAnswersTypedCommands()
        {
            ProcessStartInfo info = new ProcessStartInfo("dotnet", "MazeGame.dll");
            // The game is run from the folder the test assembly was loaded from, where
            // MazeGame.dll is expected to sit.
            info.WorkingDirectory = Path.GetDirectoryName(typeof(StartTests).Assembly.Location);
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            using (Process game = Process.Start(info))
            {
                game.StandardInput.Write("Tester\nlook\nquit\n");
                game.StandardInput.Close();
                Task<string> output = game.StandardOutput.ReadToEndAsync();
                bool exited = game.WaitForExit(60000);
                if (!exited)
                    game.Kill(true);
                Assert.True(exited, "the game did not end within a minute");

                string text = await output;
                Assert.Contains("Welcome to the MazeGame!", text);
                Assert.Contains("Welcome Tester!", text);
                Assert.Contains("You find yourself You are in your prison", text);
                Assert.Contains("Exits are located :: [UP] [LEFT] [RIGHT] [DOWN]", text);
                Assert.Contains("You realized you are in Block 1", text);
                Assert.Contains("Black Smith, he's a black smith your room mate", text);
                Assert.Contains("Thank you for playing", text);
            }
        }
    }
}
