/*
 * Holds a list of characters, starting empty; StatusCommand reports how many it holds.
 */
using System.Collections.Generic;

namespace MazeGame.Engine.Entity {
    public class Party {
        public List<GameCharacter> NPCs { get { return npcs; } set { npcs = value; } }
        private List<GameCharacter> npcs = new List<GameCharacter>(); 
    }
}
