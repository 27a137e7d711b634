/*
 * Ends the game: the response has FinishedGame set, and FinishedTurn is also true from the
 * one-argument constructor.
 */
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control {
    public class QuitCommand : Command {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer) {
            CommandResponse cr = new CommandResponse("Thank you for playing . . .Game Over");
            cr.FinishedGame = true;
            return cr;
        }
    }
}
