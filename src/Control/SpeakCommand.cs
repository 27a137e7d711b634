/*
 * Collects the dialog line of each non-player character in the current room, one "Name: line" per
 * row.
 */
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control
{
    class SpeakCommand : Command
    {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer)
        {
            // A room holding only characters of other types, such as the blacksmith, passes this
            // check and yields an empty reply.
            if(thePlayer.CurrentLocation.GameCharacters.Count == 0)
                return new CommandResponse("There is nobody around.");

            string returnGameCharacter = "";
            for (int i = 0; i < thePlayer.CurrentLocation.GameCharacters.Count; i++)
            {
                if (thePlayer.CurrentLocation.GameCharacters[i].GetType() == typeof(NonPlayerCharacter))
                {
                    NonPlayerCharacter npc = ((NonPlayerCharacter)(thePlayer.CurrentLocation.GameCharacters[i]));
                    returnGameCharacter = returnGameCharacter + npc.Name + ": " + npc.Dialog + "\n";
                }
                
            }

            return new CommandResponse(returnGameCharacter);
        }
    }
}
