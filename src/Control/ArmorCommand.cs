/*
 * Equips armor from the player's backpack by label. Any armor already worn goes back into the
 * backpack first, and then the chosen piece is removed from the backpack and worn.
 */
using System;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control {
    class ArmorCommand : Command {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer) {
            if (userInput.Arguments.Count == 0) {
                return new CommandResponse("Incomplete arguments.");
            }
            else {
                String itemLabel = userInput.Arguments[0];
                Item item = thePlayer.Backpack.GetItem(itemLabel);
                // A missing label gives null, and null is never Armor, so this one check covers
                // both a missing item and a wrong-typed one.
                if (!(item is Armor)) {
                    return new CommandResponse("The armor cannot be found in your back pack.");
                }
                else {
                    if (thePlayer.Armor != null)
                        thePlayer.Backpack.AddItem(thePlayer.Armor);
                    Armor armor = (Armor)thePlayer.Backpack.RemoveItem(itemLabel);
                    thePlayer.Armor = armor;
                    return new CommandResponse("Armor is now equipped.");
                } 
            }
        }
    }
}
