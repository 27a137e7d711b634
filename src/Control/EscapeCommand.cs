/*
 * Tries to break the player out of combat; a passive player is told there is nothing to flee.
 * Otherwise a roll decides between two outcomes. One moves the player through a random exit of the
 * current room. The other gives every hostile non-player character there one attack on a random
 * member of the player's party, reports each hit, removes fallen members and flags the game
 * finished once the player's own life points reach zero or below.
 */
using System.Collections.Generic;
using System.Linq;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control
{
    class EscapeCommand : Command
    {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer)
        {
            if (thePlayer.CombatState == CombatState.Passive)
                return new CommandResponse("You're not running from someone.");

            int escapedChance = new Dice(0, 10).roll();
            // An even roll counts as a successful escape, and an odd one leads to the enemy round
            // in the else branch.
            if (escapedChance % 2 == 0)
            {
                // escape
                List<Exit> exits = new List<Exit>();

                // These four direction names are the keys used with AddExit in the maze setup, and
                // only exits that exist go into the list the random pick draws from.
                Exit upExit = thePlayer.CurrentLocation.GetExit("UP");
                Exit leftExit = thePlayer.CurrentLocation.GetExit("LEFT");
                Exit rightExit = thePlayer.CurrentLocation.GetExit("RIGHT");
                Exit downExit = thePlayer.CurrentLocation.GetExit("DOWN");
                if (upExit != null)
                    exits.Add(upExit);
                if (leftExit != null)
                    exits.Add(leftExit);
                if (rightExit != null)
                    exits.Add(rightExit);
                if (downExit != null)
                    exits.Add(downExit);

                // Fleeing resets combat before the move, so the player arrives passive in the new
                // room.
                thePlayer.CombatState = CombatState.Passive;
                // The roll is used as a list index, with bounds from zero to the last position in
                // exits.
                Exit escapeExit = exits[new Dice(0, exits.Count - 1).roll()];
                thePlayer.CurrentLocation = escapeExit.Destination;

                return new CommandResponse("You have flee from an unknown destination, try to look.");
            }
            else
            {
                // Only characters whose exact runtime type is NonPlayerCharacter and which are
                // hostile join the attacking party, so friendly ones and other character types
                // take no part.
                Party party = new Party();
                
                for (int i = 0; i < thePlayer.CurrentLocation.GameCharacters.Count; i++)
                {

                    if (thePlayer.CurrentLocation.GameCharacters[i].GetType() == typeof(NonPlayerCharacter))
                    {
                        NonPlayerCharacter npc = (NonPlayerCharacter)(thePlayer.CurrentLocation.GameCharacters[i]);
                        if(npc.IsHostile)
                            party.NPCs.Add(npc);


                    }
                }

                string returnString = "Your party was not able to escape and was attacked.\n";
                returnString += "\n\nTURN: ENEMY PARTY\n\n";
                bool finish = false;
                
                for (int i = 0; i < party.NPCs.Count; i++)
                {
                    GameCharacter attacker = party.NPCs[i];
                    int attackPoints = attacker.DoAttack();
                    // Each attacker picks its target at random from the player's party, which
                    // holds the player as well as any recruited characters.
                    GameCharacter defensive = thePlayer.Party.NPCs[new Dice(0, thePlayer.Party.NPCs.Count - 1).roll()];
                    int defendPoints = defensive.DoDefend();
                    // Damage is attack minus defence, floored at zero. An attack of 7 against a
                    // defence of 9 deals 0 instead of healing the target, and an attack of 12
                    // against a defence of 5 takes 7 life points.
                    int totalDamage = attackPoints - defendPoints;
                    if (totalDamage < 0)
                        totalDamage = 0;
                    defensive.LifePoints = defensive.LifePoints - totalDamage;
                    string currentAlive = "ALIVE";
                    if (defensive.LifePoints < 0)
                    {
                        // A dead member leaves the player's party; the player stays in it, and the
                        // game ends after this turn.
                        if (defensive != thePlayer)
                            thePlayer.Party.NPCs.Remove(defensive);
                        thePlayer.CurrentLocation.GameCharacters.Remove(defensive);
                        currentAlive = "DEAD";
                    }
                    returnString += "---------------------------------------------\n";
                    returnString += "Offensive: " + attacker.Name + "\n";
                    returnString += "Defensive: " + defensive.Name + "\n";
                    if (attacker.Weapon != null)
                        returnString += "Offensive Weapon used: " + attacker.Weapon.Label + "\n";
                    else
                        returnString += "Offensive Weapon used: Fist\n";
                    if (defensive.Armor != null)
                        returnString += "Defensive Armor: " + defensive.Armor.Label + "\n";
                    else
                        returnString += "Defensive Armor: Naked body\n";
                    if (defensive.Shield != null)
                        returnString += "Defensive Shield: " + defensive.Shield.Label + "\n";
                    else
                        returnString += "Defensive Shield: None\n";

                    returnString += "Inflicted damage to defensive character: " + totalDamage + "\n";
                    returnString += "Defensive character life left: " + defensive.LifePoints + "\n";
                    returnString += "Defensive character status: " + currentAlive + "\n";
                }

                
                // The game ends only through the player's own life points, so losing recruited
                // members alone does not finish it.
                if (thePlayer.LifePoints <= 0)
                {
                    returnString += "\n\nYOUR GAME CHARACTER IS DEAD.\n\n";
                    finish = true;
                }

                CommandResponse cr = new CommandResponse(returnString);
                cr.FinishedGame = finish;
                return cr;
            }
        }
    }
}
