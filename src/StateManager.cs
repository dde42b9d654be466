/*
 * Stacks game states with the top as the current one, or null when empty; pushing the state
 * already on top does nothing.
 */
using System.Collections.Generic;

public class StateManager
{
    Stack<GameState> states = new Stack<GameState>();
    public GameState currentState { get { return states.Count > 0 ? states.Peek() : null; } }

    public void PushState(GameState state)
    {
        if (currentState != state)
            states.Push(state);
    }
}
