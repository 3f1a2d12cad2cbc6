/*
 * Reads a candidate flag from the console, then repeatedly asks whether the user can wait.
 * Answering "n" compares the candidate with a string assembled on each check from the helper
 * classes' return values, and answering "y" runs a spelling loop whose result is discarded. Every
 * answer other than end of input or a correct flag leads back to the flag prompt.
 */
using System;
using System.Text;

namespace Y_745K
{
    class MainClass
    {
        public static void Main(string[] args)
        {
            // Each pass of this outer loop reads a new flag. The inner loop repeats the y/n
            // question until the answer is recognized.
            while (true) {


            Console.WriteLine("Enter flag: ");
            string yourFlag = Console.ReadLine();
            while (true) {


                Console.WriteLine("\n\nCan you wait? y/n");

                string answer = Console.ReadLine();
                // At the end of input the program ends instead of asking again.
                if (answer == null)
                    return;
                if (answer == "y")
                {
                    // The return value is ignored, so nothing typed here affects the flag check.
                    scaryThing.boo(false);
                    break;
                }
                else if (answer == "n")
                {
                    if (pleaseDoNotLookHere.Nothing_interesting_here(yourFlag))
                    {
                        Console.WriteLine("Congratulations, you know flag!");
                        Console.ReadKey();
                        // Besides the end of input, this is the only exit. Every other path returns to the flag prompt.
                        System.Environment.Exit(0);
                    }
                    else
                        Console.WriteLine("WRONG!");
                    break;
                }
                else
                {
                    Console.WriteLine("Nonono, You didn't understand me");
                }
            }
            }
            
        }
    }
    public class pleaseDoNotLookHere
    {
        public static bool Nothing_interesting_here(string str)
        {
            string flag = youDefenitelyShouldNotGoHere.prettyGoodFunction() + justBoringClass.whyYouDidNotBelieveMe(false) + hackerMark().ToString() + spaceIsBroken.infinity().ToString() + scaryThing.boo(true) + spaceIsBroken.infinity().ToString() + youDefenitelyShouldNotGoHere.helloWorld() + justBoringClass.whyYouDidNotBelieveMe(true);
            // string == is an ordinal, case-sensitive comparison, and a null input yields false.
            if (str == flag)
                return true;
            return false;
            
        }

        private static int hackerMark()
        {
            return 0x539;
        }
    }
    public class youDefenitelyShouldNotGoHere
    {
        public static string prettyGoodFunction()
        {
            return "ElbeBex";
        }
        public static string helloWorld()
        {
            int g = 9;
            int i = 2;
            // i starts at 9 and counts up to 111, printing 102 times. Its final value 111 becomes
            // the byte decoded below.
            i = g;
            for (; i < justBoringClass.aLittleLessThanInfinity; i++)
                Console.WriteLine("Waaaaait a minute");
            // Joins four pieces: the char for 0x43, the ASCII byte of i, the char for 9*7+5 = 68,
            // and "3".
            return System.Convert.ToChar(0x43).ToString() + System.Text.Encoding.ASCII.GetString(new byte[] { (byte)i }) + ((char)((g * 7) + 5)).ToString() + "3";
        }
    }   
    public class justBoringClass
    {
        public static string whyYouDidNotBelieveMe(bool why)
        {
            if (why)
                return "}";
            return "{";
        }
        /// <summary>
        /// Changing this value changes both the loop count and the byte in helloWorld, and so
        /// changes the flag.
        /// </summary>
        public static int aLittleLessThanInfinity = 111;
    }

    public class scaryThing
    {
        public static string boo(bool answer)
        {
            // Only false reads input. True returns a constant immediately.
            if (!answer)
            {
                Console.WriteLine("Can you spell it?");
                string spelled = "";
                while (true) {
                    string line = Console.ReadLine();
                    if (line == null)
                        break;
                    spelled += line;
                    // Lines are joined without separators, so the phrase may be typed across
                    // several lines.
                    if (spelled == "ElbeBex{N0T_50_345y}")
                        break;
                    // This clears the buffer once it is longer than the phrase, which it can then
                    // never match.
                    if (spelled.Length >= 0x15) {
                        Console.WriteLine("Sorry, I forgor the first ones, can you repeat?");
                        spelled = "";
                    } 
                }
                // Both ways out of the loop give this same message.
                return "Sorry, it is not a flag!";
            }
            else
            {
                return "SPAgh377i";
            }
        }
    }
    public class spaceIsBroken
    {
        public static char infinity()
        {

            return '_';
        }
    }
    


   
}
