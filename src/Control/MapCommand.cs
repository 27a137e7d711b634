/*
 * Returns a fixed text grid of numbered cells, built the same way on every call; neither the input
 * nor the player is read. Dashed lines split the rows, and each line carries a literal leading "//
 * " that is part of the returned text.
 */
using System;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control {
    class MapCommand : Command {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer) {
            String map;

            map = "// Prison map\n";
            map += "//  ---------------------------------------\n";
            map += "// |   14  |  18   |   7   |   11  |   15  |\n";
            map += "// |       |       |       |       |       |\n";
            map += "//  ---------------------------------------\n";
            map += "// |   10  |||||||||   3   |||||||||   19  |\n";
            map += "// |       |||||||||       |||||||||       |\n";
            map += "//  ---------------------------------------\n";
            map += "// |   6   |   2   |   1   |   4   |   8   |\n";
            map += "// |       |       |       |       |       |\n";
            map += "//  ---------------------------------------\n";
            map += "// |  21   |||||||||   5   |||||||||   12  |\n";
            map += "// |       |||||||||       |||||||||       |\n";
            map += "//  ---------------------------------------\n";
            map += "// |   17  |   13  |   9   |   20  |   16  |\n";
            map += "// |       |       |       |       |       |\n";
            map += "//  ---------------------------------------\n";

            // The one-argument constructor sets FinishedTurn to true, so showing the map reports
            // the turn as finished.
            return new CommandResponse(map);
        }
    }
}
