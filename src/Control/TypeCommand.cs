/*
 * Checks a typed password in the gate room, labelled "Block 19" by the maze setup. The right word
 * ends the game as a win, and a wrong one leaves it running.
 */
using System;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control
{
    class TypeCommand : Command
    {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer)
        {
            if (userInput.Arguments.Count == 0)
                return new CommandResponse("Incomplete arguments.");

            string identifier = userInput.Arguments[0];
            if (!thePlayer.CurrentLocation.Label.Equals("Block 19"))
                return new CommandResponse("There's no door where to type the pasword.");

            bool finish = false;
            string message = "";

            // The match is exact and case-sensitive, and any arguments after the first are
            // ignored.
            if (identifier == "OPENSESAME")
            {
                message = "You have successfully opened the door with the correct password. You're now free.";
                finish = true;
            }
            else
            {
                message = "The password is invalid.";
                finish = false;
            }

            CommandResponse cr = new CommandResponse(message);
            cr.FinishedGame = finish;
            return cr;
        }
    }
}
