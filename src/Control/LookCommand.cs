/*
 * Builds a full description of the player's current room in one reply: its label and description,
 * the items on its floor, the characters present and the exits that exist.
 */
using System.Linq;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control
{
    class LookCommand : Command
    {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer)
        {
            string returnString = "";
            returnString += "You looked around...\n";
            returnString += "You realized you are in " + thePlayer.CurrentLocation.Label + "\n";
            returnString += thePlayer.CurrentLocation.Description + "\n";

            returnString += "\nLooking into the floor...\n";
            returnString += thePlayer.CurrentLocation.GroundItems.ToString() + "\n";

            returnString += "\nYou look if someone is there...\n";
            if(thePlayer.CurrentLocation.GameCharacters.Count == 0)
            {
                returnString += "Fortunately, nobody is around.\n";
            }
            else
            {
                // The count covers every character in the room, of whatever kind, including the
                // ones described as the blacksmith below.
                returnString += "There are " + thePlayer.CurrentLocation.GameCharacters.Count + " person who saw you.\n";
                returnString += "You looked into their badges and their name says: \n";
                for(int i=0;i<thePlayer.CurrentLocation.GameCharacters.Count;i++)
                {
                    // Characters whose exact type is NonPlayerCharacter get hostile or friendly
                    // wording from IsHostile. Any other type falls to the else branch and is
                    // described as the blacksmith.
                    if (thePlayer.CurrentLocation.GameCharacters[i].GetType() == typeof(NonPlayerCharacter))
                    {
                        NonPlayerCharacter npc = ((NonPlayerCharacter)(thePlayer.CurrentLocation.GameCharacters[i]));
                        returnString += thePlayer.CurrentLocation.GameCharacters[i].Name + ", ";
                        if (npc.IsHostile)
                            returnString += "he's hostile.\n";
                        else
                            returnString += "he's friendly you can persuade him to join your party.\n";
                    }
                    else
                    {
                        GameCharacter gc = thePlayer.CurrentLocation.GameCharacters[i];
                        returnString += gc.Name + ", he's a black smith your room mate, you can purchase item from him.\n";
                    }
                }
            }

            returnString += "\nYou looked for possible exits...\n";
            // The same four direction keys as in the maze setup are checked in the fixed order UP,
            // LEFT, RIGHT, DOWN, and only exits that exist are mentioned.
            if (thePlayer.CurrentLocation.GetExit("UP") != null)
                returnString += "You can go UP.\n";
            if (thePlayer.CurrentLocation.GetExit("LEFT") != null)
                returnString += "You can go LEFT.\n";
            if (thePlayer.CurrentLocation.GetExit("RIGHT") != null)
                returnString += "You can go RIGHT.\n";
            if (thePlayer.CurrentLocation.GetExit("DOWN") != null)
                returnString += "You can go DOWN.\n";

            return new CommandResponse(returnString);
        }
    }
}
