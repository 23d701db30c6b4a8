// The start: does Unity's part for the game. It loads the first scene, then takes one command a
// line from standard input until the input ends or the game quits (see Host).
using System;

public static class Program
{
    public static void Main()
    {
        Host.Start();
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Host.Do(line);
            }
            catch (Exception exception) when (exception is ArgumentException || exception is FormatException)
            {
                Console.WriteLine("not understood: " + line);
            }
        }
    }
}
