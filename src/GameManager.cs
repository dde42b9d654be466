/// <summary>
/// Pairs a fresh state stack with the Defeat and Victory states.
/// </summary>
public class GameManager
{
    public StateManager stateManager = new StateManager();
    public GameStates gameStates = new GameStates();
}
