/*
 * A character who lists items and makes them from the weapon, armor and shield charts. The three
 * Get methods print each chart's raw records under a header naming their fields, in the
 * dictionaries' enumeration order. PurchaseItem and SellItem resolve a label through the same
 * chain (weapon first, then armor, then shield), so a label found in an earlier chart hides any
 * match in a later one.
 */
using System;
using System.Collections.Generic;

namespace MazeGame.Engine.Entity {
    public class BlackSmith : GameCharacter {
        public BlackSmith() : base("Black Smith"){
        }

        public String GetWeapons() {
            String result = "";
            result += "WEAPONS FOR SALE\n";
            result += "-------------------------------------------------------------\n";
            result += "NAME = PRICE, DAMAGE, WEIGHT\n";
            foreach(KeyValuePair<String, String> record in Weapon.WEAPON_CHART){
                result += record.Key + " = " + record.Value + "\n";
            }
            return result;
        }

        public String GetArmors() {
            String result = "";
            result += "ARMORS FOR SALE\n";
            result += "-------------------------------------------------------------\n";
            result += "NAME = PRICE, BONUS, WEIGHT\n";
            foreach (KeyValuePair<String, String> record in Armor.ARMOR_CHART) {
                result += record.Key + " = " + record.Value + "\n";
            }
            return result;
        }

        public String GetShields() {
            String result = "";
            result += "SHIELDS FOR SALE\n";
            result += "-------------------------------------------------------------\n";
            result += "NAME = PRICE, BONUS, WEIGHT\n";
            foreach (KeyValuePair<String, String> record in Shield.SHIELD_CHART) {
                result += record.Key + " = " + record.Value + "\n";
            }
            return result;
        }

        /// <summary>
        /// Each call builds a new item. The armor and shield factories return null for an unknown
        /// label, which lets the chain fall through to the next chart.
        /// </summary>
        public Item PurchaseItem(String itemLabel) {
            Item item;
            item = Weapon.CreateWeapon(itemLabel);
            if (item == null) {
                item = Armor.CreateArmor(itemLabel);
            }

            if (item == null) {
                item = Shield.CreateShield(itemLabel);
            }

            return item;
        }

        /// <summary>
        /// Only reports whether some chart knows the label; the items it builds along the way are
        /// discarded.
        /// </summary>
        public bool SellItem(String itemLabel) {
            Item item;
            item = Weapon.CreateWeapon(itemLabel);
            if (item == null) {
                item = Armor.CreateArmor(itemLabel);
            }

            if (item == null) {
                item = Shield.CreateShield(itemLabel);
            }

            if (item == null)
                return false;
            else
                return true;
        }
    }
}
