/// <summary>The loader for this language: the game has no text for it, so it loads what Strings holds (no text).</summary>
public class StringsEN : Strings
{
}
