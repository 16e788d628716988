// The start: does the engine's part for the game's programs. Scenes come in a later step.
public static class Program
{
    public static int Main(string[] args)
    {
        System.Console.WriteLine("host: no scene registered yet");
        return 0;
    }
}
