/*
 * Builds a read-only text report of the player's health, equipped items, carried weight, gold and
 * party size; nothing about the player is changed.
 */
using System;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control {
    class StatusCommand : Command {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer) {
            String result = "Status Report\n";
            result += "--------------------------------\n";
            // The maximum shown is the literal 20, which is the starting value GameCharacter
            // gives, not a value read from the player.
            result += "Health: " + thePlayer.LifePoints + "/20\n";
            if (thePlayer.Armor != null)
                result += "Armor: " + thePlayer.Armor.Label + "\n";
            else
                result += "Armor: None\n";

            if (thePlayer.Shield != null)
                result += "Shield: " + thePlayer.Shield.Label + "\n";
            else
                result += "Shield: None\n";

            if (thePlayer.Weapon != null)
                result += "Weapon: " + thePlayer.Weapon.Label + "\n";
            else
                result += "Weapon: None\n";

            // Only backpack weight is counted, so armor and shields being worn are left out of the
            // total.
            result += "Total Weight: " + thePlayer.Backpack.Weight + "/" + thePlayer.Capacity + "\n";

            result += "Gold Point: " + thePlayer.GoldPoints + "\n";

            result += "Number of people in party: " + thePlayer.Party.NPCs.Count + "\n";


            return new CommandResponse(result);
        }
    }
}
