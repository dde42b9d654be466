/// <summary>
/// A state is only a name and compares by reference.
/// </summary>
public class GameState
{
    public string name;
}

public class GameStates
{
    public GameState defeat = new GameState { name = "Defeat" };
    public GameState victory = new GameState { name = "Victory" };
}
