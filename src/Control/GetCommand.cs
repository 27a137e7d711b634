/*
 * Moves a named item from the current location's floor into the player's backpack, refusing when
 * the item is absent or too heavy to carry.
 */
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control
{
    class GetCommand : Command
    {

        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer)
        {
            if (userInput.Arguments.Count == 0)
                return new CommandResponse("Incomplete arguments.");

            // Only the first argument is used as the label; any extra words are ignored.
            string itemLabel = userInput.Arguments[0];
            if (thePlayer.CurrentLocation.GroundItems.GetItem(itemLabel) == null)
                return new CommandResponse("The item can't be found in the floor.");
            else {
                Item item = thePlayer.CurrentLocation.GroundItems.GetItem(itemLabel);
                // Example: backpack weight 18 plus item weight 5 against capacity 20 gives 23 and
                // is refused; a total exactly equal to capacity is allowed.
                if (thePlayer.Backpack.Weight + item.Weight > thePlayer.Capacity)
                    return new CommandResponse("You have reached the maximum capacity to carry items. Lose some weight.");
                else
                {
                    thePlayer.Backpack.AddItem(thePlayer.CurrentLocation.GroundItems.RemoveItem(itemLabel));
                    return new CommandResponse("The item has been placed in the back pack.");
                }
            }
        }

    }
}
