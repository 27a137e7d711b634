/*
 * Base class for every game command; each subclass turns parsed input into a response.
 */
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control {
    public abstract class Command {
        public abstract CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer);
    }
}
