/// <summary>The loader for this language: the first commit has no text for it, so it loads what Strings holds (no text).</summary>
public class StringsES : Strings
{
}
