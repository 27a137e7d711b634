using System;

namespace MazeGame.Engine.Entity {
    /// <summary>
    /// The base type for every carryable thing. Weight and Value feed the backpack's weight limit
    /// and blacksmith prices.
    /// </summary>
    public class Item {
        private int value;
        private int weight;
        private String description;
        private String label;

        public int Weight { get { return weight; } set { weight = value; } }
        public int Value { get { return value; } set { this.value = value; } }

        /// <summary>
        /// The label can be used for identification purposes
        /// </summary>
        public String Label { get { return label; } set { label = value; } }

        /// <summary>
        /// Description is just that.  A description of the item.
        /// </summary>
        public String Description { get { return description; } set { description = value; } }

        public Item(String description, String label, int weight, int value) {
            this.description = description;
            this.label = label;
            this.weight = weight;
            this.value = value;
        }
    }
}
