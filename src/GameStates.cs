public class GameState
{
    public string name;
    public GameState(string name) { this.name = name; }
}

public class GameStates
{
    public GameState defeat = new GameState("Defeat");
    public GameState victory = new GameState("Victory");
}
