// Plain stand-in for the game's lobby server: filled in by the uLobby work.
public static class LobbyServerProgram
{
    public static int Main(string[] args) { return 0; }
}
