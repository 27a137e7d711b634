/*
 * Sells an item from the backpack when a blacksmith is present, paying 80 percent of its value.
 * Only backpack items are found, so armor and shields that ArmorCommand and ShieldCommand have
 * moved out of the backpack cannot be sold.
 */
using System;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control {
    class SellCommand : Command {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer) {
            if (userInput.Arguments.Count == 0) {
                return new CommandResponse("Incomplete arguments.");
            }

            // Check if the blacksmith is there.
            BlackSmith theBlackSmith = null;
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
            Item item = thePlayer.Backpack.GetItem(itemLabel);

            if (item == null) {
                return new CommandResponse("The item you want to sell cannot be found.");
            }

            // The cast truncates: a value of 15 pays 12, a value of 3 pays 2 (from 2.4), and a
            // value of 1 pays nothing.
            thePlayer.GoldPoints += (int)(item.Value * 0.8);
            thePlayer.Backpack.RemoveItem(itemLabel);
            return new CommandResponse("You have successfully sold the item.");
        }
    }
}
