/*
 * Defines armor items and a shared chart they are built from. Each chart record is the text
 * "price,bonus,weight", which CreateArmor splits and parses and which BlackSmith prints as its
 * armor list. InitializeArmorChart must run once before any lookup: until then every CreateArmor
 * call returns null, and a second run throws because Dictionary.Add rejects repeated keys.
 */
using System;
using System.Collections.Generic;

namespace MazeGame.Engine.Entity {
    public class Armor : Item {

        public static Dictionary<String, String> ARMOR_CHART = new Dictionary<String, String>();

        private int bonus;

        public Armor(String description, String label, int weight, int value)
            : base(description, label, weight, value) {
        }

        public int Bonus {
            get { return bonus; }
            set { bonus = value; }
        }

        public static void InitializeArmorChart() {
            ARMOR_CHART.Add("Padded", "5,1,10");
            ARMOR_CHART.Add("Leather", "10,2,15");
            ARMOR_CHART.Add("StuddedLeather", "25,3,20");
            ARMOR_CHART.Add("ChainShirt", "100,4,25");
            ARMOR_CHART.Add("Hide", "15,3,25");
            ARMOR_CHART.Add("ScaleMail", "50,4,30");
            ARMOR_CHART.Add("Chainmail", "150,5,40");
            ARMOR_CHART.Add("Breastplate", "200,5,30");
            ARMOR_CHART.Add("SplintMail", "200,6,45");
            ARMOR_CHART.Add("BandedMail", "250,6,35");
            ARMOR_CHART.Add("HalfPlate", "600,7,50");
            ARMOR_CHART.Add("FullPlate", "1500,8,50");
        }

        /// <summary>
        /// For example, "Leather" maps to "10,2,15", giving price 10, bonus 2 and weight 15. Any
        /// failure, including an unknown or differently cased label, is caught and turned into
        /// null.
        /// </summary>
        public static Armor CreateArmor(String armorLabel) {
            try {
                String itemRecord = ARMOR_CHART[armorLabel];
                String[] itemInfo = itemRecord.Split(',');
                int price = Int32.Parse(itemInfo[0]);
                int weight = Int32.Parse(itemInfo[2]);
                Armor armor = new Armor("Armor", armorLabel, weight, price);
                armor.Bonus = Int32.Parse(itemInfo[1]);
                return armor;
            }
            catch {
                return null;
            }
        }
    }
}
