/*
 * Runs one round of combat at the player's current location and returns the whole round as a
 * single text report. The player's party attacks first, then any hostile characters still alive
 * attack back. The round is refused while the player's CombatState is Passive. Each hit deals the
 * attacker's DoAttack minus the defender's DoDefend, floored at zero, to a defender picked with
 * Dice from the other side. Dead enemies are removed from the location and their equipment value
 * is paid to the player as gold, and the response is flagged FinishedGame when the player's life
 * ends at zero or less.
 */
using System;
using System.Collections.Generic;
using MazeGame.Engine.Control;
using MazeGame.Engine.Entity;
namespace MazeGame.Engine.Control
{
    class CombatCommand : Command
    {

        /// <summary>
        /// Changes shared state as it goes: LifePoints on both sides, the location's character
        /// list, the player's gold and, when the last enemy falls, the CombatState.
        /// </summary>
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer)
        {
            if (thePlayer.CombatState == CombatState.Passive)
                return new CommandResponse("You cannot attack without triggering a fight.");
            string response = "";
            bool gameover = false;
            Party confrontationParty = new Party();

            //Scan the area to find the foes such that are hostile only.

            for (int i = 0; i < thePlayer.CurrentLocation.GameCharacters.Count; i++)
            {
                // Compares the exact runtime type, so subclasses of NonPlayerCharacter are not
                // picked up as foes, and non-hostile characters are left out too.
                if (thePlayer.CurrentLocation.GameCharacters[i].GetType() == typeof(NonPlayerCharacter))
                {
                    NonPlayerCharacter n = (NonPlayerCharacter)thePlayer.CurrentLocation.GameCharacters[i];
                    if (n.IsHostile)
                        confrontationParty.NPCs.Add(n);
                }
            }
            Party playerParty = thePlayer.Party;

            response += "\n\nTURN: PLAYER PARTY\n\n";
            for (int i = 0; i < playerParty.NPCs.Count; i++)
            {
                GameCharacter attacker = playerParty.NPCs[i];
                int attack = attacker.DoAttack();
                // Each party member picks a target index between 0 and Count - 1 through Dice; the
                // list shrinks as enemies die, so later picks see only survivors.
                GameCharacter defender = confrontationParty.NPCs[new Dice(0, confrontationParty.NPCs.Count - 1).roll()];
                int defense = defender.DoDefend();
                int result = attack - defense;
                // Example: attack 7 against defense 3 deals 4; attack 2 against defense 5 deals 0
                // rather than healing the defender.
                if (result < 0)
                    result = 0;
                defender.LifePoints -= result;
                string status = "ALIVE";
                int loot = 0;
                // Death needs LifePoints below zero; a defender left at exactly 0 stays ALIVE and
                // in the fight.
                if (defender.LifePoints < 0)
                {
                    confrontationParty.NPCs.Remove(defender);
                    thePlayer.CurrentLocation.GameCharacters.Remove(defender);
                    status = "DEAD";
                    if (defender.Armor != null)
                        loot += defender.Armor.Value;
                    if (defender.Shield != null)
                        loot += defender.Shield.Value;
                    if (defender.Weapon != null)
                        loot += defender.Weapon.Value;
                    thePlayer.GoldPoints += loot;
                }
                response += "---------------------------------------------\n";
                response += "Offensive: " + attacker.Name+ "\n";
                response += "Defensive: " + defender.Name + "\n";
                if (attacker.Weapon != null)
                    response += "Offensive Weapon used: " +attacker.Weapon.Label + "\n";
                else response += "Offensive Weapon used: Fist\n";
                if (defender.Armor != null)
                    response += "Defensive Armor: " + defender.Armor.Label + "\n";
                else response += "Defensive Armor: Naked body\n";
                if (defender.Shield != null)
                    response += "Defensive Shield: " + defender.Shield.Label + "\n";
                else response += "Defensive Shield: None\n";
                response += "Inflicted damage to defensive character: " + result + "\n";
                response += "Defensive character life left: " + defender.LifePoints + "\n";
                response += "Defensive character status: " + status + "\n";
                if (status.Equals("DEAD"))
                    response += "Gold Points Earned: " + loot + "\n";
                // Once every foe is dead the fight ends: the state returns to Passive and the
                // remaining party members skip their attacks.
                if (confrontationParty.NPCs.Count == 0)
                {
                    thePlayer.CombatState = CombatState.Passive;
                    break;
                }
            }
            // The enemy turn happens only if some foe survived the player's turn.
            if(confrontationParty.NPCs.Count>0)
            {
                response += "\n\nTURN: ENEMY PARTY\n\n";
                for (int i = 0; i < confrontationParty.NPCs.Count; i++)
                {
                    GameCharacter attacker = confrontationParty.NPCs[i];
                    int attack = attacker.DoAttack();
                    GameCharacter defender = playerParty.NPCs[new Dice(0, playerParty.NPCs.Count - 1).roll()];
                    int defense = defender.DoDefend();
                    int result = attack - defense;
                    if (result < 0)
                        result = 0;
                    defender.LifePoints -= result;
                    string status = "ALIVE";
                    if (defender.LifePoints < 0)
                    {
                        // A dead member leaves the player's party; the player stays in it, and the
                        // game ends after this turn.
                        if (defender != thePlayer)
                            playerParty.NPCs.Remove(defender);
                        thePlayer.CurrentLocation.GameCharacters.Remove(defender);
                        status = "DEAD";
                    }
                    response += "---------------------------------------------\n";
                    response += "Offensive: " + attacker.Name + "\n";
                    response += "Defensive: " + defender.Name + "\n";
                    if (attacker.Weapon != null)
                        response += "Offensive Weapon used: " + attacker.Weapon.Label + "\n";
                    else response += "Offensive Weapon used: Fist\n";
                    if (defender.Armor != null)
                        response += "Defensive Armor: " + defender.Armor.Label + "\n";
                    else response += "Defensive Armor: Naked body\n";
                    if (defender.Shield != null)
                        response += "Defensive Shield: " + defender.Shield.Label + "\n";
                    else response += "Defensive Shield: None\n";
                    response += "Inflicted damage to defensive character: " + result + "\n";
                    response += "Defensive character life left: " + defender.LifePoints + "\n";
                    response += "Defensive character status: " + status + "\n";

                }
                // Unlike the below-zero death test above, game over is declared when the player's
                // LifePoints is zero or less, checked once after all enemies have attacked.
                if(thePlayer.LifePoints<=0)
                {
                    response += "\n\nYOUR GAME CHARACTER IS DEAD.\n\n";
                    gameover = true;
                }
            }
            CommandResponse res= new CommandResponse(response);
            // FinishedGame tells the caller to end the game; it stays false when the player
            // survived or no enemies remained.
            res.FinishedGame = gameover;
            return res;
        }
    }
}
