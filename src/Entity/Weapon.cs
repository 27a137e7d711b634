/*
 * Builds Weapon items from a static table that maps each weapon label to a comma-separated spec
 * string. InitializeWeaponChart must run before CreateWeapon, and only once, because
 * Dictionary.Add throws on a label that is already present. CreateWeapon parses the spec into
 * value, damage bounds and weight, and returns null for any label or spec it cannot read.
 */
using System;
using System.Collections.Generic;

namespace MazeGame.Engine.Entity
{
    public class Weapon : Item
    {
        /// <summary>
        /// Static and public, so the table is shared by all callers and can be changed from outside
        /// this class.
        /// </summary>
        public static Dictionary<string, string> WEAPON_CHART = new Dictionary<string, string>();
        private int minDamage;
        public Weapon(string description, string label, int weight, int value)
            : base(description, label, weight, value) { }
        public int MinDamage {
            get { return minDamage; }
            set { minDamage = value; }
        }
        private int maxDamage;
        public int MaxDamage {
            get { return maxDamage; }
            set { maxDamage = value; }
        }
        public static void InitializeWeaponChart()
        {
            WEAPON_CHART.Add("Dagger", "1,1d4,2");
            WEAPON_CHART.Add("Nunchaku", "2,1d6,2");
            WEAPON_CHART.Add("Greatclub", "5,1d10,10");
            WEAPON_CHART.Add("Longspear", "5,1d8,9");
            WEAPON_CHART.Add("Handaxe", "6,1d6,5");
            WEAPON_CHART.Add("ThrowingAxe", "8,1d6,4");
            WEAPON_CHART.Add("LightFlail", "8,1d8,5");
            WEAPON_CHART.Add("Glaive", "8,1d10,15");
            WEAPON_CHART.Add("Guisarme", "9,2d4,15");
            WEAPON_CHART.Add("ShortSword", "10,1d6,3");
            WEAPON_CHART.Add("Battleaxe", "10,1d8,7");
            WEAPON_CHART.Add("Halberd", "10,1d10,15");
            WEAPON_CHART.Add("Ranseur", "10,2d4,15");
            WEAPON_CHART.Add("Warhammer", "12,1d8,8");
            WEAPON_CHART.Add("Longsword", "15,1d8,4");
            WEAPON_CHART.Add("Scimitar", "15,1d6,4");
            WEAPON_CHART.Add("Trident", "15,1d8,5");
            WEAPON_CHART.Add("HeavyFlail", "15,1d10,20");
            WEAPON_CHART.Add("Scythe", "18,2d4,12");
            WEAPON_CHART.Add("Rapier", "20,1d6,3");
            WEAPON_CHART.Add("Greataxe", "20,1d12,20");
            WEAPON_CHART.Add("DwarvenWaraxe", "30,1d10,15");
            WEAPON_CHART.Add("BastardSword", "35,1d10,10");
            WEAPON_CHART.Add("Greatsword", "50,2d6,15");
            WEAPON_CHART.Add("Falchion", "75,2d4,16");
            WEAPON_CHART.Add("TwoBladedSword", "100,2d8,15");
        }
        /// <summary>
        /// Example: Battleaxe maps to 10,1d8,7, which gives value 10, MinDamage 1, MaxDamage 8 and
        /// weight 7.
        /// </summary>
        public static Weapon CreateWeapon(string weaponLabel)
        {
            try
            {
                //10,1d8,7
                string line = WEAPON_CHART[weaponLabel];
                // Field 0 is read as the value, field 1 is split on d into MinDamage and
                // MaxDamage, and field 2 is read as the weight.
                String[] itemInfo = line.Split(new char[]{','});
                int value = Int32.Parse(itemInfo[0]);
                String[] damageRange = itemInfo[1].Split(new char[] { 'd' });
                int weight = Int32.Parse(itemInfo[2]);
                // The constructor takes weight before value, the reverse of the spec order, and
                // every weapon gets the description Weapon.
                Weapon w = new Weapon("Weapon", weaponLabel, weight,value);
                w.MinDamage = Int32.Parse(damageRange[0]);
                w.MaxDamage = Int32.Parse(damageRange[1]);
                return w;
            }
            catch
            {
                // Reached on an unknown label (KeyNotFoundException) or a malformed spec, so
                // callers must check for null.
                return null;
            }


        }

    }
}
