/*
 * Moves the player through an exit named by the first argument. It refuses while combat is active,
 * and it answers with FinishedTurn false when no direction is given or no exit matches. After a
 * move it describes the new location, then scans the characters there and may switch the player
 * into combat.
 */
using System;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control {
    public class GoCommand : Command {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer) {
            if (thePlayer.CombatState == CombatState.Active) {
                return new CommandResponse("You cannot move, you need to either escape or fight the enemies.");
            }
            else {
                if (userInput.Arguments.Count == 0) {
                    return new CommandResponse("Where do you want to go?", false);
                }
                else {
                    String direction = userInput.Arguments[0];
                    Exit theExit = thePlayer.CurrentLocation.GetExit(direction);
                    if (theExit == null) {
                        return new CommandResponse("Can't find an exit there", false);
                    }
                    else {
                        // The move happens before the scan, so the characters checked are those at
                        // the destination.
                        thePlayer.CurrentLocation = theExit.Destination;

                        // The player has taken the turn
                        String moveMessage = "You have moved successfully...\n" + thePlayer.CurrentLocation.ToString();

                        // The two flags are separate, so a location holding both hostile and
                        // friendly characters adds both sentences, and combat still starts.
                        bool isHostile = false;
                        bool nonHostile = false;

                        // Check the characters at the new location for hostile and non hostile parties
                        for (int i = 0; i < thePlayer.CurrentLocation.GameCharacters.Count; i++) {
                            // This is an exact type test: instances of any subclass of
                            // NonPlayerCharacter are not counted, and neither are other
                            // GameCharacter types such as BlackSmith.
                            if (thePlayer.CurrentLocation.GameCharacters[i].GetType() == typeof(NonPlayerCharacter)) {
                                NonPlayerCharacter tempCharacter = (NonPlayerCharacter)thePlayer.CurrentLocation.GameCharacters[i];
                                if (tempCharacter.IsHostile) {
                                    isHostile = true;
                                }
                                else {
                                    nonHostile = true;
                                }
                            }
                        }
                        // This command only switches combat on and never switches it off.
                        if (isHostile) {
                            moveMessage += "A hostile party exists, and they are about to attack you.";
                            thePlayer.CombatState = CombatState.Active;
                        }

                        if (nonHostile)
                            moveMessage += "A non hostile party exists, you could ask them to join you.";

                        return new CommandResponse(moveMessage);
                    }
                }
            }
        }
    }
}
