/*
 * Shields derive from Armor to reuse its Bonus and are built from their own chart, whose records
 * read "price,bonus,weight". InitializeShieldChart must run once before CreateShield can find
 * anything, and a second run throws on the repeated keys.
 */
using System;
using System.Collections.Generic;

namespace MazeGame.Engine.Entity {
    public class Shield : Armor {

        public static Dictionary<String, String> SHIELD_CHART = new Dictionary<String, String>();

        public Shield(String description, String label, int weight, int value)
            : base(description, label, weight, value) {
        }

        public static void InitializeShieldChart() {
            SHIELD_CHART.Add("Buckler", "15,1,5");
            SHIELD_CHART.Add("SmallWoodenShield", "3,1,5");
            SHIELD_CHART.Add("SmallSteelShield", "9,1,6");
            SHIELD_CHART.Add("LargeWoodenShield", "7,2,10");
            SHIELD_CHART.Add("LargeSteelShield", "20,2,15");
        }

        /// <summary>
        /// For example, "Buckler" maps to "15,1,5", giving price 15, bonus 1 and weight 5. Any
        /// lookup or parse failure returns null.
        /// </summary>
        public static Shield CreateShield(String shieldLabel) {
            try {
                String itemRecord = SHIELD_CHART[shieldLabel];
                String[] itemInfo = itemRecord.Split(',');
                int price = Int32.Parse(itemInfo[0]);
                int weight = Int32.Parse(itemInfo[2]);
                Shield shield = new Shield("Shield", shieldLabel, weight, price);
                shield.Bonus = Int32.Parse(itemInfo[1]);
                return shield;
            }
            catch {
                return null;
            }
        }
    }
}
