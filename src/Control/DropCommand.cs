/*
 * Moves a named item from the player's backpack onto the floor of the current location, replying
 * with a message when the argument is missing or the backpack lacks the item.
 */
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control
{
    class DropCommand : Command
    {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer)
        {
            if (userInput.Arguments.Count == 0)
                return new CommandResponse("Incomplete arguments.");

            string itemName = userInput.Arguments[0];
            // The lookup comes first so that RemoveItem below only ever gets a name the backpack
            // is known to hold.
            Item objItem = thePlayer.Backpack.GetItem(itemName);
            if (objItem == null)
                return new CommandResponse("The item can't be found in the back pack.");

            thePlayer.CurrentLocation.GroundItems.AddItem(thePlayer.Backpack.RemoveItem(itemName));

            return new CommandResponse("The item has been dropped in the floor.");
        }
    }
}
