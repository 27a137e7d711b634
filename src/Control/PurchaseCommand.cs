/*
 * Buys an item from a blacksmith standing in the player's location. BlackSmith.PurchaseItem makes
 * the item fresh from the charts, so buying takes nothing from the blacksmith. The item is paid
 * for and put in the backpack only after both the gold check and the weight check pass.
 */
using System;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control {
    class PurchaseCommand : Command {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer) {
            if (userInput.Arguments.Count == 0) {
                return new CommandResponse("Incomplete arguments.");
            }

            // Check if the blacksmith is there.
            BlackSmith theBlackSmith = null;
            // Stops at the first character whose exact type is BlackSmith.
            for (int i = 0; i < thePlayer.CurrentLocation.GameCharacters.Count; i++) {
                if (thePlayer.CurrentLocation.GameCharacters[i].GetType() == typeof(BlackSmith)) {
                    theBlackSmith = (BlackSmith)thePlayer.CurrentLocation.GameCharacters[i];
                    break;
                }
            }

            if (theBlackSmith == null) {
                return new CommandResponse("There are no blacksmith around.");
            }

            // Get Item
            String itemLabel = userInput.Arguments[0];
            Item item = theBlackSmith.PurchaseItem(itemLabel);

            if (item == null) {
                return new CommandResponse("The item you are looking for cannot be found.");
            }
            // Gold equal to the price is enough, and it leaves zero.
            if (thePlayer.GoldPoints < item.Value) {
                return new CommandResponse("You do not have much gold points to purchase the item.");
            }
            else if (thePlayer.Backpack.Weight + item.Weight > thePlayer.Capacity) {
                return new CommandResponse("You cannot carry more weight anymore.");
            }
            else {
                thePlayer.GoldPoints -= item.Value;
                thePlayer.Backpack.AddItem(item);
                return new CommandResponse("You have successfully purchased the item.");
            }
        }
    }
}
