/*
 * Lists one category of a blacksmith's stock, chosen by the first argument, which must be
 * "weapons", "armors" or "shields". A blacksmith must be in the player's current room, and the
 * first one found there answers.
 */
using System;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control
{
    class ForSaleCommand : Command
    {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer)
        {
            if (userInput.Arguments.Count == 0)
                return new CommandResponse("Incomplete arguments.");

            // The comparison is case-sensitive, so "Weapons" is rejected as invalid.
            if(!userInput.Arguments[0].Equals("weapons") && 
                !userInput.Arguments[0].Equals("armors") && 
                !userInput.Arguments[0].Equals("shields"))
                return new CommandResponse("Invalid arguments.");

            BlackSmith objBlackSmith = null;
            for (int i = 0; i < thePlayer.CurrentLocation.GameCharacters.Count; i++)
            {
                // This is an exact type match, so only an instance whose runtime type is
                // BlackSmith itself qualifies.
                if (thePlayer.CurrentLocation.GameCharacters[i].GetType() == typeof(BlackSmith))
                {
                    objBlackSmith = ((BlackSmith)(thePlayer.CurrentLocation.GameCharacters[i]));
                    break;
                    
                }

            }

            if (objBlackSmith == null)
                return new CommandResponse("There are no blacksmith around.");

            if(userInput.Arguments[0].Equals("weapons"))
            return new CommandResponse(objBlackSmith.GetWeapons());
            else if(userInput.Arguments[0].Equals("armors"))
            return new CommandResponse(objBlackSmith.GetArmors());
            else
                return new CommandResponse(objBlackSmith.GetShields());
        }
    }
}
