/*
 * Links a location to its Destination, with an optional lock keyed to a specific Item.
 */
namespace MazeGame.Engine.Entity
{
    public class Exit
    {
        private bool locked;

        private Item key;
        private string description;
        public string Description {
            get { return description; }
            set { description = value; }
        }

        private Location destination;
        public Location Destination {
            get { return destination; }
            set { destination = value; }
        }
        public Exit(string description, Location destination)
        {

            this.description = description;
            this.destination = destination;
        }


        public bool Lock(Item key)
        {
            // Locking an exit that is already locked fails and keeps the first key.
            if (locked) return false;

            this.key = key;
            locked = true;

            return true;
        }


        public bool Unlock(Item key)
        {
            // The key is compared with ==, and a match succeeds even if the exit was not locked.
            if (this.key == key)
            {
                locked = false;
                return true;
            }

            return false;
        }


    }
}
