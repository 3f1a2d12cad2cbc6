/*
 * Runs console code against scripted input and checks the captured output by counting or matching
 * prompt text. Run swaps in the script reader and a string writer before calling the action, so
 * the code under test reads the given lines in order. One test calls the assembly entry point
 * through reflection; the others call scaryThing.boo directly.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Y_745K
{
    // Feeds the given lines, then ends the stream; a loop that keeps reading past the end throws
    // after a few more reads instead of hanging.
    class ScriptReader : StringReader
    {
        /// <summary>
        /// Counts null reads after the end: reads one to three return null, and the fourth throws.
        /// </summary>
        int readsPastEnd = 0;
        public ScriptReader(params string[] lines) : base(string.Join("\n", lines))
        {
        }
        public override string ReadLine()
        {
            string line = base.ReadLine();
            if (line == null && ++readsPastEnd > 3)
                throw new EndOfStreamException();
            return line;
        }
    }

    public class MainClassTests
    {
        static string Run(Action action, params string[] lines)
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new ScriptReader(lines));
            Console.SetOut(output);
            action();
            // Dropping carriage returns lets the expected strings use "\n" alone, whatever newline
            // the writer emits.
            return output.ToString().Replace("\r", "");
        }

        static int Count(string text, string part)
        {
            // Split yields one more piece than there are non-overlapping matches; for example,
            // "a,b,c" split on "," gives 3 pieces, so 2.
            return text.Split(part).Length - 1;
        }

        [Fact]
        public void MainAnswersEachChoiceAndEndsWithTheInput()
        {
            // The entry point is Main of the assembly that holds scaryThing, invoked with an empty
            // argument array.
            MethodInfo main = typeof(scaryThing).Assembly.EntryPoint;
            string output = Run(() => main.Invoke(null, new object[] { new string[0] }), "not the flag", "n", "not the flag", "maybe", "y", "ElbeBex{N0T_", "50_345y}");
            Assert.Equal(1, Count(output, "WRONG!\nEnter flag: "));
            Assert.Equal(1, Count(output, "Nonono, You didn't understand me\n\n\nCan you wait? y/n"));
            // This count of 3 includes the prompt already matched inside the WRONG! check.
            Assert.Equal(3, Count(output, "Enter flag: "));
            Assert.EndsWith("Can you spell it?\nEnter flag: \n\n\nCan you wait? y/n\n", output);
        }

        [Fact]
        public void DecoyBufferClearsOnceItReaches21Characters()
        {
            string result = "";
            string output = Run(() => result = scaryThing.boo(false), "12345678901234567890", "1", "12345678901234567890", "12", "ElbeBex{N0T_50_345y}");
            Assert.Equal(2, Count(output, "Sorry, I forgor the first ones, can you repeat?"));
            Assert.Equal("Sorry, it is not a flag!", result);
        }

        [Fact]
        public void DecoyEndsWithTheInput()
        {
            string result = "";
            Run(() => result = scaryThing.boo(false), "ElbeBex{N0T_");
            Assert.Equal("Sorry, it is not a flag!", result);
        }
    }
}
