/*
 * Base character with life points, strength, agility, a backpack and three equipment slots, plus
 * the combat numbers derived from them. Strength sets carrying capacity through WEIGHT_CHART and
 * an attack bonus through STRENGTH_MODIFIER_CHART, while agility sets a defence bonus through
 * AGILITY_MODIFIER_CHART. Each chart is indexed by the stat minus one, and values past the end are
 * held at the last entry. DoAttack and DoDefend combine these values with the equipped weapon,
 * armor and shield.
 */
using System;

namespace MazeGame.Engine.Entity {
    public class GameCharacter {
        /// <summary>
        /// Capacity by strength, indexed by strength minus one. Its 29 entries start at 6, and any
        /// strength of 29 or more gets 933.
        /// </summary>
        public static int[] WEIGHT_CHART = {6, 13, 20, 26, 33, 40, 46, 53, 60, 66, 
                                          76, 86, 100, 116, 133, 153, 173, 200, 233,
                                          266, 306, 346, 400, 466, 533, 613, 693, 800, 933};

        /// <summary>
        /// Indexed by strength minus one. StrengthModifier caps any strength above 46 at the last
        /// entry, 18.
        /// </summary>
        public static int[] STRENGTH_MODIFIER_CHART = {-5, -4, -4, -3, -3, -2, -2, -1, -1, 0, 
                                                         0, 1, 1, 2, 2, 3, 3, 4, 4, 6, 
                                                         6, 6, 6, 6, 6, 8, 8, 8, 8, 10, 
                                                         10, 10, 10, 10, 10, 12, 12, 12, 12, 12, 
                                                         15, 15, 15, 17, 17, 18};

        /// <summary>
        /// Agility modifier by agility minus one. There are 32 entries, so any agility above 32
        /// stays at the last entry, 11.
        /// </summary>
        public static int[] AGILITY_MODIFIER_CHART = {-5, -5, -5, -3, -3, -2, -2, -1, -1, 0,
                                                         0, 1, 1, 2, 2, 3, 3, 4, 4, 6,
                                                         6, 6, 6, 6, 6, 8, 8, 8, 8, 8,
                                                         8, 11};

        private String name;
        private Location currentLocation;
        private Inventory backpack;
        private Armor armor;
        private Shield shield;
        private Weapon weapon;
        private int lifePoints;
        private int strength;
        private int agility;
        private int capacity;

        /// <summary>
        /// Rolls the weapon's damage range, both ends included, and adds StrengthModifier. With no
        /// weapon only the modifier remains, which is -5 at strength 1.
        /// </summary>
        public int DoAttack() {
            int value = 0;
            if (weapon != null) {
                value += new Dice(weapon.MinDamage, weapon.MaxDamage).roll();
            }
            return value + StrengthModifier;
        }

        /// <summary>
        /// Sums the armor and shield bonuses and adds AgilityModifier: Leather (2), a Buckler (1)
        /// and agility 15 (2) give 5.
        /// </summary>
        public int DoDefend() {
            int value = 0;
            if (armor != null) {
                value += armor.Bonus;
            }
            if (shield != null) {
                value += shield.Bonus;
            }

            return value + AgilityModifier;
        }

        /// <summary>
        /// The agility setter keeps agility at 1 or more, so the index is never negative; agility
        /// 15 reads index 14, which is 2.
        /// </summary>
        public int AgilityModifier {
            get {
                if (agility - 1 >= AGILITY_MODIFIER_CHART.Length) {
                    return AGILITY_MODIFIER_CHART[AGILITY_MODIFIER_CHART.Length - 1];
                }
                else {
                    return AGILITY_MODIFIER_CHART[agility - 1];
                }
            }
        }

        public int StrengthModifier {
            get {
                if ((strength - 1) > STRENGTH_MODIFIER_CHART.Length - 1)
                    return STRENGTH_MODIFIER_CHART[STRENGTH_MODIFIER_CHART.Length - 1];
                else
                    return STRENGTH_MODIFIER_CHART[strength - 1];
            }
        }

        public int Capacity { get { return capacity; } }

        public string Name { get { return name; } set { name = value; } }
        public Inventory Backpack { get { return backpack; } set { backpack = value; } }
        public Location CurrentLocation { get { return currentLocation; } set { currentLocation = value; } }

        /// <summary>
        /// Strength goes through its property so that capacity is computed at once (strength 15
        /// gives 133). Agility is set as a plain field because it has no derived value.
        /// </summary>
        public GameCharacter(String name) {
            this.name = name;
            backpack = new Inventory();
            lifePoints = 20;
            Strength = 15;
            agility = 15;
            armor = null;
            shield = null;
            weapon = null;
        }

        public int LifePoints { get { return lifePoints; } set { lifePoints = value; } }
        public int Strength { 
            get { return strength; } 
            // Capacity has no setter of its own, so this is the only place it changes; assigning
            // the strength field directly would leave capacity stale.
            set { 
                strength = value;
                if (strength < 1)
                    strength = 1;
                if (strength > WEIGHT_CHART.Length - 1)
                    capacity = WEIGHT_CHART[WEIGHT_CHART.Length - 1];
                else
                    capacity = WEIGHT_CHART[strength - 1];
            }
        }
        public int Agility { 
            get { return agility; } 
            set { 
                agility = value;
                if (agility < 1)
                    agility = 1;
            }
        }

        public Armor Armor {
            get { return armor; }
            set { armor = value; }
        }
        public Shield Shield {
            get { return shield; }
            set { shield = value; }
        }
        public Weapon Weapon {
            get { return weapon; }
            set { weapon = value; }
        }
    }
}
