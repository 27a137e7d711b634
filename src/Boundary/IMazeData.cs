/*
 * Supplies the starting Location and the full list of maze locations.
 */
using System.Collections.Generic;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Boundary
{

    public interface IMazeData
    {
        Location GetStartUp();
        List<Location> GetMaze();
    }
}
