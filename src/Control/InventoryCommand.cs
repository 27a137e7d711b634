/*
 * Replies with the text form of the player's backpack and ignores any arguments.
 */
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control
{
    class InventoryCommand : Command
    {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer)
        {
            return new CommandResponse(thePlayer.Backpack.ToString());
        }
    }
}
