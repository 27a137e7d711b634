/*
 * Recruits every friendly non-player character in the current room into the player's party, taking
 * each one out of the room and naming it in the reply.
 */
using System.Collections.Generic;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control
{
    class PersuadeCommand : Command
    {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer)
        {
            // Candidates are gathered first and moved afterwards. Removing from GameCharacters
            // while the index loop walks it would shift later entries and skip some of them.
            List<NonPlayerCharacter> npcs = new List<NonPlayerCharacter>();
            for (int i = 0; i < thePlayer.CurrentLocation.GameCharacters.Count; i++)
            {
                if (thePlayer.CurrentLocation.GameCharacters[i].GetType() == typeof(NonPlayerCharacter))
                {
                    NonPlayerCharacter npc = ((NonPlayerCharacter)(thePlayer.CurrentLocation.GameCharacters[i]));
                    if (!npc.IsHostile)
                        npcs.Add(npc);
                }
                    
            }

            if (npcs.Count == 0)
                return new CommandResponse("There are no non hostile people around to persuade.");

            string returnString = "";
            for(int i=0;i<npcs.Count;i++)
            {
                returnString += npcs[i].Name + " has joined your party.\n";
                thePlayer.Party.NPCs.Add(npcs[i]);
                thePlayer.CurrentLocation.GameCharacters.Remove(npcs[i]);
            }

            return new CommandResponse(returnString);
        }
    }
}
