/*
 * Keeps items grouped by label, with each label holding a list of items. Adding appends to the
 * label's list, getting returns the first item, and removing takes that same first item out, so
 * items under one label are handled first in, first out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Entity {
    public class Inventory {
        private Dictionary<String, List<Item>> itemList;

        public Inventory() {
            itemList = new Dictionary<string, List<Item>>();
        }

        public int Weight {
            get {
                int weight = 0;
                foreach (KeyValuePair<String, List<Item>> item in itemList) {
                    if (item.Value.Count > 0) {
                        // Weight is the count times the first item's weight, so items sharing a
                        // label are taken to weigh the same: three items of weight 5 add 15.
                        weight += item.Value.Count * item.Value[0].Weight;
                    }
                }
                return weight;
            }
        }

        public void AddItem(Item theItem) {
            if (itemList.ContainsKey(theItem.Label)) {
                itemList[theItem.Label].Add(theItem);
            }
            else {
                itemList.Add(theItem.Label, new List<Item>());
                itemList[theItem.Label].Add(theItem);
            }
        }

        public Item GetItem(String label) {
            List<Item> items;
            // The Count check is needed because RemoveItem empties lists without dropping their
            // keys.
            if (!itemList.TryGetValue(label, out items) || items.Count == 0)
                return null;
            return items[0];
        }

        public Item RemoveItem(String label) {
            Item removedItem = GetItem(label);
            if (removedItem != null)
                itemList[label].Remove(removedItem);
            return removedItem;
        }

        public override string ToString() {
            StringBuilder theBuilder = new StringBuilder();
            theBuilder.Append("Available items :: ");
            foreach (KeyValuePair<String, List<Item>> item in itemList) {
                theBuilder.Append("<" + item.Value.Count + " " + item.Key);
                // The plural depends on the count, giving <2 Bucklers> but <1 Buckler>.
                if (item.Value.Count > 1)
                    theBuilder.Append("s");
                theBuilder.Append("> ");
            }
            return theBuilder.ToString();
        }
    }
}
