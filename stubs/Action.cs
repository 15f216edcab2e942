// Stand-in for the game's Il2CppSystem.Action, wrapping a System.Action.
namespace Il2CppSystem;

public class Action
{
    System.Action action;

    public static explicit operator Action(System.Action action) => new() { action = action };

    public static Action operator +(Action left, Action right) => (Action)(left?.action + right.action);

    public void Invoke() => action();
}
