using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Entity {
    /// <summary>
    /// A single room. Each direction has at most one exit, and the room holds its own ground items
    /// and characters.
    /// </summary>
    public class Location {
        public List<GameCharacter> GameCharacters { get { return gameCharacters; } }
        public Inventory GroundItems { get { return groundItems; } }

        private String label;
        private String description;
        private Inventory groundItems = new Inventory();
        private Dictionary<String, Exit> availableExits;
        private List<GameCharacter> gameCharacters = new List<GameCharacter>();

        /// <summary>
        /// Label is primarily used for identification purposes.
        /// </summary>
        public String Label { get { return label;} set { label = value;} }
        
        /// <summary>
        /// The description property tells me what something is.
        /// </summary>
        public String Description { get { return description; } set { description = value; } }


        public Location(String description, String label) {
            this.description = description;
            this.label = label;
            availableExits = new Dictionary<String, Exit>();
        }

        /// <summary>
        /// Calling this method attaches a new Exit to this location object in a 
        /// certain direction. If there is already an exit in that direction, it will
        /// not work
        /// </summary>
        /// <param name="direction">The direction the exit will be located in</param>
        /// <param name="theExit">The exit to be added to this location</param>
        /// <returns>
        /// true if the exit was added successfully
        /// 
        /// false if there was already another exit in that direction</returns>
        public bool AddExit(String direction, Exit theExit) {
            // A direction that is already taken is refused rather than overwritten, so the first
            // exit added in each direction stays.
            if (availableExits.ContainsKey(direction))
                return false;
            else {
                availableExits.Add(direction, theExit);
                return true;
            }
        }

        /// <summary>
        /// This method is for retrieving exits in a location
        /// </summary>
        /// <param name="direction">The direction of the exit you are looking for</param>
        /// <returns>Returns an exit in that direction, otherwise this returns null</returns>
        public Exit GetExit(String direction) {
            // The indexer throws for an unknown direction. That exception is turned into null, and
            // callers test for null.
            try {
                return availableExits[direction];
            }
            catch (KeyNotFoundException) {
                return null;
            }
        }

        public override String ToString() {
            StringBuilder theReturnString = new StringBuilder();
            theReturnString.Append(description + "\n");
            theReturnString.Append("Exits are located :: ");

            // Exits appear in the dictionary's enumeration order, which is not guaranteed to match
            // the order in which they were added.
            foreach (String direction in availableExits.Keys) {
                theReturnString.Append("[" + direction + "] ");
            }
            return theReturnString.ToString();
        }
    }
}
