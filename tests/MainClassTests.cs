using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Y_745K
{
    // Feeds the given lines, then throws, since Main never returns on its own.
    class ScriptReader : StringReader
    {
        public ScriptReader(params string[] lines) : base(string.Join("\n", lines))
        {
        }
        public override string ReadLine()
        {
            string line = base.ReadLine();
            if (line == null)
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
            return output.ToString().Replace("\r", "");
        }

        static int Count(string text, string part)
        {
            return text.Split(part).Length - 1;
        }

        [Fact]
        public void MainAnswersEachChoiceAndAsksForAFlagAgain()
        {
            MethodInfo main = typeof(scaryThing).Assembly.EntryPoint;
            string output = Run(() => {
                TargetInvocationException end = Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new string[0] }));
                Assert.IsType<EndOfStreamException>(end.InnerException);
            }, "not the flag", "n", "not the flag", "maybe", "y", "ElbeBex{N0T_", "50_345y}");
            Assert.Equal(1, Count(output, "WRONG!\nEnter flag: "));
            Assert.Equal(1, Count(output, "Nonono, You didn't understand me\n\n\nCan you wait? y/n"));
            Assert.Equal(3, Count(output, "Enter flag: "));
            Assert.EndsWith("Can you spell it?\nEnter flag: \n", output);
        }

        [Fact]
        public void DecoyBufferClearsAtExactly21Characters()
        {
            string result = "";
            string output = Run(() => result = scaryThing.boo(false), "12345678901234567890", "1", "ElbeBex{N0T_50_345y}");
            Assert.Equal(1, Count(output, "Sorry, I forgor the first ones, can you repeat?"));
            Assert.Equal("Sorry, it is not a flag!", result);
        }
    }
}
