/*
 * Equips a shield from the backpack by label, using the same steps as ArmorCommand. Any shield
 * already held goes back into the backpack first, and then the chosen one is removed from the
 * backpack and held.
 */
using System;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control {
    class ShieldCommand : Command {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer) {
            if (userInput.Arguments.Count == 0) {
                return new CommandResponse("Incomplete arguments.");
            }
            else {
                String itemLabel = userInput.Arguments[0];
                Item item = thePlayer.Backpack.GetItem(itemLabel);
                // A missing label yields null, which also fails this type test, so one check
                // answers both cases.
                if (!(item is Shield)) {
                    return new CommandResponse("The shield cannot be found in your back pack.");
                }
                else {
                    if (thePlayer.Shield != null)
                        thePlayer.Backpack.AddItem(thePlayer.Shield);
                    Shield shield = (Shield)thePlayer.Backpack.RemoveItem(itemLabel);
                    thePlayer.Shield = shield;
                    return new CommandResponse("Shield is now equipped.");
                } 
                   
            }
        }
    }
}
