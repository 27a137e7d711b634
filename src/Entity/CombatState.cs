/*
 * Marks whether a fight is underway; CombatCommand refuses to run while Passive.
 */
namespace MazeGame.Engine.Entity
{
    public enum CombatState
    {
        Passive, Active
    }
}
