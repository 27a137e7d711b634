/*
 * A Location subtype that adds no members, built from a description and a label.
 */
namespace MazeGame.Engine.Entity
{
    public class Shop : Location
    {
        public Shop(string description, string label) : base(description, label) { }
    }
}
