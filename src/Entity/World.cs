/*
 * Holds the maze as a list of locations, starting empty.
 */
using System.Collections.Generic;

namespace MazeGame.Engine.Entity {
    public class World {
        public List<Location> theMaze;

        public World() {
            theMaze = new List<Location>();
        }
    }
}
