/*
 * Checks the rules the commands rely on: dice ranges, how the parser picks the command word, how
 * inventory groups are weighed and counted, how the item charts are looked up, and how strength
 * and agility map to capacity and modifiers. Each test builds its own objects, so no state is
 * shared between them.
 */
using System.Collections.Generic;
using MazeGame.Engine.Control;
using MazeGame.Engine.Entity;
using Xunit;

namespace MazeGame.Tests
{
    /// <summary>
    /// The rules that the jobs rest on, grouped by part.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void DiceRollsFromMinToMaxBothIncluded()
        {
            Dice dice = new Dice(1, 2);
            HashSet<int> rolled = new HashSet<int>();
            // Forty rolls miss one of the two faces only with a chance of 2 in 2 to the 40th, so
            // the test in practice sees both 1 and 2.
            for (int i = 0; i < 40; i++)
                rolled.Add(dice.roll());

            Assert.Equal(new HashSet<int> { 1, 2 }, rolled);
        }

        [Fact]
        public void ParserDropsFillerWordsAndKeepsTheLastCommandWord()
        {
            Parser parser = new Parser(new List<string> { "go", "look" });

            // The filler words "to" and "the" are dropped. The last known command word, look, wins
            // over go, and the words after it become the arguments with their case kept.
            ParsedInput parsed = parser.Parse(new List<string> { "go", "to", "the", "look", "UP", "At" });

            Assert.Equal("look", parsed.Command);
            Assert.Equal(new List<string> { "UP", "At" }, parsed.Arguments);
        }

        [Fact]
        public void InventoryWeighsEachGroupAndKeepsEmptiedGroups()
        {
            Inventory inventory = new Inventory();
            inventory.AddItem(Weapon.CreateWeapon("Dagger"));
            inventory.AddItem(Weapon.CreateWeapon("Dagger"));
            inventory.AddItem(Weapon.CreateWeapon("Longsword"));
            // Weight adds up per item, so two daggers of 2 and a Longsword of 4 give 8.
            Assert.Equal(2 + 2 + 4, inventory.Weight);

            Assert.NotNull(inventory.RemoveItem("Longsword"));
            // Removing the last Longsword empties its group, and a second removal finds nothing.
            Assert.Null(inventory.RemoveItem("Longsword"));
            Assert.Null(inventory.GetItem("Longsword"));
            Assert.Equal(4, inventory.Weight);
            // The emptied group is still listed with a count of 0, although GetItem no longer
            // returns an item from it.
            Assert.Equal("Available items :: <2 Daggers> <0 Longsword> ", inventory.ToString());
        }

        [Fact]
        public void ChartsParseTheirRecordsAndGiveNullForAnUnknownLabel()
        {
            Weapon weapon = Weapon.CreateWeapon("Guisarme");
            Assert.Equal((9, 2, 4, 15), (weapon.Value, weapon.MinDamage, weapon.MaxDamage, weapon.Weight));
            Armor armor = Armor.CreateArmor("Hide");
            Assert.Equal((15, 3, 25), (armor.Value, armor.Bonus, armor.Weight));
            Shield shield = Shield.CreateShield("LargeWoodenShield");
            Assert.Equal((7, 2, 10), (shield.Value, shield.Bonus, shield.Weight));

            // Each chart knows only its own kind of item, so a label from another chart gives
            // null.
            Assert.Null(Weapon.CreateWeapon("Buckler"));
            Assert.Null(Armor.CreateArmor("Dagger"));
            Assert.Null(Shield.CreateShield("Padded"));
        }

        [Fact]
        public void StrengthSetsCapacityAndTheModifierChartsAreCapped()
        {
            GameCharacter character = new GameCharacter("Tester");

            character.Strength = 10;
            Assert.Equal(66, character.Capacity);
            character.Strength = 0;
            // A strength of 0 is raised to 1, which gives a capacity of 6 and a modifier of -5.
            Assert.Equal((1, 6, -5), (character.Strength, character.Capacity, character.StrengthModifier));
            character.Strength = 100;
            // A strength of 100 gives a capacity of 933, while its modifier stops at 18.
            Assert.Equal((933, 18), (character.Capacity, character.StrengthModifier));

            character.Agility = 0;
            Assert.Equal(-5, character.AgilityModifier);
            character.Agility = 100;
            // The agility modifier runs from -5 up to a cap of 11.
            Assert.Equal(11, character.AgilityModifier);
        }
    }
}
