/*
 * Runs each player command through the Game helpers and checks the result. Play takes a player and
 * a typed line and returns a CommandResponse, whose Message, FinishedTurn and FinishedGame the
 * tests check. The tests then look at the player, the backpack and the current location to see
 * what the command changed. InMaze gives a player in Block 1 beside the black smith, and Fight
 * gives a player already in a fight with a chosen foe, so most tests start from one of these.
 * Several tests chain moves, so each later step relies on the block the earlier steps reached.
 */
using MazeGame.Engine.Control;
using MazeGame.Engine.Entity;
using Xunit;
using static MazeGame.Tests.Game;

namespace MazeGame.Tests
{
    /// <summary>
    /// One test a job, each typed through CommandHandler.ProcessTurn.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Searching for a newline, the word and an opening bracket means each word must start its
        /// own line and be followed by its usage list, so a word that only appears inside another
        /// entry does not count.
        /// </summary>
        [Fact]
        public void CommandListsEveryRegisteredCommand()
        {
            string help = Play(new PlayerCharacter("Tester"), "command").Message;

            // Every registered word but "command" itself, which the prompt names.
            foreach (string name in new[] { "go", "quit", "inventory", "get", "drop", "look", "armor",
                "weapon", "shield", "combat", "forsale", "purchase", "sell", "speak", "status",
                "persuade", "map", "escape", "type" })
                Assert.Contains("\n" + name + " (", help);
            // One full entry is checked word for word, which pins the layout of name, usage list
            // and description.
            Assert.Contains("forsale (forsale weapons, forsale armors, forsale shields) = Displays items for sale.", help);
        }

        [Fact]
        public void LookNamesTheBlackSmithAndTheFourExitsOfBlock1()
        {
            // The player returned by InMaze is expected to start in Block 1 with the black smith
            // present.
            string report = Play(InMaze(), "look").Message;

            Assert.Contains("You realized you are in Block 1", report);
            Assert.Contains("Black Smith, he's a black smith your room mate", report);
            // The exits must appear in this order, one per line, so the report lists them in a
            // fixed order.
            Assert.Contains("You can go UP.\nYou can go LEFT.\nYou can go RIGHT.\nYou can go DOWN.", report);
        }

        [Fact]
        public void MapPrintsThePrisonMap()
        {
            string map = Play(new PlayerCharacter("Tester"), "map").Message;

            // The map text keeps its leading comment marks, so it is printed as stored and not
            // redrawn.
            Assert.StartsWith("// Prison map\n", map);
            Assert.Contains("// |   6   |   2   |   1   |   4   |   8   |", map);
        }

        [Fact]
        public void GoMovesUntilHostilesStartAFight()
        {
            PlayerCharacter thePlayer = InMaze();

            // A bare go and an unknown direction both leave the turn unfinished and the player in
            // place, so a wrong command costs no turn.
            CommandResponse nowhere = Play(thePlayer, "go");
            Assert.Equal("Where do you want to go?", nowhere.Message);
            Assert.False(nowhere.FinishedTurn);
            CommandResponse wall = Play(thePlayer, "go NORTH");
            Assert.Equal("Can't find an exit there", wall.Message);
            Assert.False(wall.FinishedTurn);
            Assert.Equal("Block 1", thePlayer.CurrentLocation.Label);

            // From Block 1, UP leads to Block 3, which has no hostiles, so the combat state stays
            // passive.
            Assert.True(Play(thePlayer, "go UP").FinishedTurn);
            Assert.Equal("Block 3", thePlayer.CurrentLocation.Label);
            Assert.Equal(CombatState.Passive, thePlayer.CombatState);

            // A second UP leads to Block 7, where hostiles start a fight on entry.
            Assert.Contains("A hostile party exists", Play(thePlayer, "go UP").Message);
            Assert.Equal("Block 7", thePlayer.CurrentLocation.Label);
            Assert.Equal(CombatState.Active, thePlayer.CombatState);

            // While the fight is active, movement is refused and the player stays in Block 7.
            Assert.StartsWith("You cannot move", Play(thePlayer, "go DOWN").Message);
            Assert.Equal("Block 7", thePlayer.CurrentLocation.Label);
        }

        [Fact]
        public void GetTakesBackADroppedItemWithinCapacity()
        {
            PlayerCharacter thePlayer = InMaze();
            // The dagger is put straight into the backpack so the drop has something to move.
            thePlayer.Backpack.AddItem(Weapon.CreateWeapon("Dagger"));

            Assert.Equal("The item has been dropped in the floor.", Play(thePlayer, "drop Dagger").Message);
            Assert.Null(thePlayer.Backpack.GetItem("Dagger"));
            Assert.NotNull(thePlayer.CurrentLocation.GroundItems.GetItem("Dagger"));

            Assert.Equal("The item has been placed in the back pack.", Play(thePlayer, "get Dagger").Message);
            Assert.NotNull(thePlayer.Backpack.GetItem("Dagger"));
            Assert.Null(thePlayer.CurrentLocation.GroundItems.GetItem("Dagger"));

            // Strength 1 gives a capacity of 6, per RuleTests, so the Greatclub must stay on the
            // ground and the backpack must not change.
            thePlayer.Strength = 1;
            thePlayer.CurrentLocation.GroundItems.AddItem(Weapon.CreateWeapon("Greatclub"));
            Assert.StartsWith("You have reached the maximum capacity", Play(thePlayer, "get Greatclub").Message);
            Assert.NotNull(thePlayer.CurrentLocation.GroundItems.GetItem("Greatclub"));
            Assert.Null(thePlayer.Backpack.GetItem("Greatclub"));
        }

        [Fact]
        public void InventoryListsTheBackpackByLabelAndCount()
        {
            PlayerCharacter thePlayer = new PlayerCharacter("Tester");
            // Two daggers fall into one group, which is listed once with a count and a plural
            // label.
            thePlayer.Backpack.AddItem(Weapon.CreateWeapon("Dagger"));
            thePlayer.Backpack.AddItem(Weapon.CreateWeapon("Dagger"));
            thePlayer.Backpack.AddItem(Shield.CreateShield("Buckler"));

            // Groups are listed in the order they were first added, each ending with a space, so
            // the string ends with a trailing space.
            Assert.Equal("Available items :: <2 Daggers> <1 Buckler> ", Play(thePlayer, "inventory").Message);
        }

        [Fact]
        public void ArmorWeaponAndShieldEquipAndPutTheOldOneBack()
        {
            PlayerCharacter thePlayer = new PlayerCharacter("Tester");
            // Each slot starts filled so the test can check that the old item goes back into the
            // backpack.
            thePlayer.Armor = Armor.CreateArmor("Padded");
            thePlayer.Weapon = Weapon.CreateWeapon("Dagger");
            thePlayer.Shield = Shield.CreateShield("Buckler");
            thePlayer.Backpack.AddItem(Armor.CreateArmor("Leather"));
            thePlayer.Backpack.AddItem(Weapon.CreateWeapon("Longsword"));
            thePlayer.Backpack.AddItem(Shield.CreateShield("SmallSteelShield"));

            Assert.Equal("Armor is now equipped.", Play(thePlayer, "armor Leather").Message);
            Assert.Equal("Weapon is now equipped.", Play(thePlayer, "weapon Longsword").Message);
            Assert.Equal("Shield is now equipped.", Play(thePlayer, "shield SmallSteelShield").Message);

            // The label of another kind of item changes nothing.
            string before = thePlayer.Backpack.ToString();
            Assert.Equal("The armor cannot be found in your back pack.", Play(thePlayer, "armor Dagger").Message);
            Assert.Equal("The weapon cannot be found in your back pack.", Play(thePlayer, "weapon Buckler").Message);
            Assert.Equal("The shield cannot be found in your back pack.", Play(thePlayer, "shield Padded").Message);
            Assert.Equal(before, thePlayer.Backpack.ToString());

            Assert.Equal("Leather", thePlayer.Armor.Label);
            Assert.Equal("Longsword", thePlayer.Weapon.Label);
            Assert.Equal("SmallSteelShield", thePlayer.Shield.Label);
            // Once swapped, the new items leave the backpack and the old ones take their place.
            foreach (string label in new[] { "Leather", "Longsword", "SmallSteelShield" })
                Assert.Null(thePlayer.Backpack.GetItem(label));
            foreach (string label in new[] { "Padded", "Dagger", "Buckler" })
                Assert.NotNull(thePlayer.Backpack.GetItem(label));
        }

        [Fact]
        public void ForSaleListsEachChartOnlyBesideTheBlackSmith()
        {
            PlayerCharacter thePlayer = InMaze();

            string weapons = Play(thePlayer, "forsale weapons").Message;
            Assert.StartsWith("WEAPONS FOR SALE", weapons);
            // Each chart line reads label, then value, then damage, then weight, as the dagger's
            // weight of 2 in RuleTests confirms.
            Assert.Contains("Dagger = 1,1d4,2\n", weapons);
            Assert.Contains("TwoBladedSword = 100,2d8,15\n", weapons);
            Assert.Contains("FullPlate = 1500,8,50\n", Play(thePlayer, "forsale armors").Message);
            Assert.Contains("LargeSteelShield = 20,2,15\n", Play(thePlayer, "forsale shields").Message);
            // Only weapons, armors and shields are valid chart names.
            Assert.Equal("Invalid arguments.", Play(thePlayer, "forsale potions").Message);

            // UP leads to Block 3, where there is no blacksmith, so the same request is refused.
            Play(thePlayer, "go UP");
            Assert.Equal("There are no blacksmith around.", Play(thePlayer, "forsale weapons").Message);
        }

        [Fact]
        public void PurchasePaysForANewItemAndRefusesWhatCannotBeHad()
        {
            PlayerCharacter thePlayer = InMaze();

            // The starting gold is 100, so the drop to 85 means the Longsword cost 15.
            Assert.Equal("You have successfully purchased the item.", Play(thePlayer, "purchase Longsword").Message);
            Assert.Equal(85, thePlayer.GoldPoints);
            Assert.NotNull(thePlayer.Backpack.GetItem("Longsword"));

            // Strength 1 gives a capacity of 6, and the Longsword already weighs 4, which leaves
            // no room for a Greatclub.
            thePlayer.Strength = 1;
            string before = thePlayer.Backpack.ToString();
            // FullPlate costs 1500, more than the 85 gold left, so the gold check refuses it.
            Assert.StartsWith("You do not have much gold points", Play(thePlayer, "purchase FullPlate").Message);
            Assert.Equal("You cannot carry more weight anymore.", Play(thePlayer, "purchase Greatclub").Message);
            // Potion is in none of the charts, so it cannot be found.
            Assert.Equal("The item you are looking for cannot be found.", Play(thePlayer, "purchase Potion").Message);
            // None of the refused purchases may take gold or add to the backpack.
            Assert.Equal(85, thePlayer.GoldPoints);
            Assert.Equal(before, thePlayer.Backpack.ToString());
        }

        [Fact]
        public void SellPaysEightyPercentRoundedDown()
        {
            PlayerCharacter thePlayer = InMaze();
            thePlayer.Backpack.AddItem(Weapon.CreateWeapon("Scythe"));

            Assert.Equal("You have successfully sold the item.", Play(thePlayer, "sell Scythe").Message);
            // The player gained 14 over the starting 100, which is 80 percent of the Scythe's
            // value with the fraction cut off.
            Assert.Equal(114, thePlayer.GoldPoints);
            Assert.Null(thePlayer.Backpack.GetItem("Scythe"));
        }

        [Fact]
        public void SpeakPrintsEachDialogueOrSaysNobodyIsAround()
        {
            PlayerCharacter thePlayer = InMaze();
            // One step LEFT from Block 1 reaches a block with no one to speak to.
            Play(thePlayer, "go LEFT");
            Assert.Equal("There is nobody around.", Play(thePlayer, "speak").Message);

            Play(thePlayer, "go LEFT");
            // The path LEFT, LEFT, UP from Block 1 reaches the block of a friendly character who
            // has a line of dialogue.
            Play(thePlayer, "go UP");
            Assert.Equal("Oscar Arnulfo Simon: Hi, let me join your quest to escape this prison.\n",
                Play(thePlayer, "speak").Message);
        }

        [Fact]
        public void PersuadeTakesAFriendlyCharacterIntoTheParty()
        {
            PlayerCharacter thePlayer = InMaze();
            Play(thePlayer, "go LEFT");
            Play(thePlayer, "go LEFT");
            Play(thePlayer, "go UP");

            Assert.Equal("Oscar Arnulfo Simon has joined your party.\n", Play(thePlayer, "persuade").Message);
            // The count of 2 is the player plus the recruit, because the party list also holds the
            // player. The recruit is removed from the block.
            Assert.Equal(2, thePlayer.Party.NPCs.Count);
            Assert.Empty(thePlayer.CurrentLocation.GameCharacters);
        }

        [Fact]
        public void CombatKillsAndLootsTheFoeOrEndsTheGame()
        {
            PlayerCharacter idle = new PlayerCharacter("Tester");
            idle.CurrentLocation = new Location("Cell", "Cell");
            // A player not in a fight cannot use combat, even if it is standing in a location.
            Assert.Equal("You cannot attack without triggering a fight.", Play(idle, "combat").Message);

            // The unarmed player attacks for 2; Padded and Buckler give 2 and agility 1 gives -5.
            NonPlayerCharacter weak = new NonPlayerCharacter("Guard");
            weak.Agility = 1;
            weak.LifePoints = 4;
            weak.Armor = Armor.CreateArmor("Padded");
            weak.Shield = Shield.CreateShield("Buckler");
            weak.Weapon = Weapon.CreateWeapon("Dagger");
            // Fight sets up a fight with the foe, and one combat command must be enough for the
            // unarmed player's 2 to kill it.
            PlayerCharacter thePlayer = Fight(weak, out _);
            CommandResponse won = Play(thePlayer, "combat");
            Assert.Contains("Defensive character status: DEAD", won.Message);
            Assert.Empty(thePlayer.CurrentLocation.GameCharacters);
            // The gain of 21 is the worth of the looted Padded, Buckler and Dagger, added to the
            // starting 100 gold.
            Assert.Equal(100 + 5 + 15 + 1, thePlayer.GoldPoints);
            Assert.Equal(CombatState.Passive, thePlayer.CombatState);
            // Winning ends the fight but not the game.
            Assert.False(won.FinishedGame);

            // Agility 32 stops the player's 2; the foe's 20 + 2 against the player's 2 leaves 0.
            NonPlayerCharacter strong = new NonPlayerCharacter("Guard");
            strong.Agility = 32;
            strong.Weapon = FixedWeapon(20);
            // A fixed weapon of 20 gives a known hit, so the player's 20 life points drop to
            // exactly 0.
            thePlayer = Fight(strong, out _);
            CommandResponse lost = Play(thePlayer, "combat");
            Assert.Equal(0, thePlayer.LifePoints);
            Assert.Contains("YOUR GAME CHARACTER IS DEAD", lost.Message);
            Assert.True(lost.FinishedGame);

            // Agility 32 stops every blow but the foe's 2 against the ally's agility 1, so the ally
            // dies and leaves the party.
            NonPlayerCharacter tough = new NonPlayerCharacter("Guard");
            tough.Agility = 32;
            thePlayer = Fight(tough, out _);
            // With agility 32 the player cannot be hit, so the foe's blows can only land on the
            // ally.
            thePlayer.Agility = 32;
            NonPlayerCharacter ally = new NonPlayerCharacter("Ally");
            ally.Agility = 1;
            ally.LifePoints = 1;
            thePlayer.Party.NPCs.Add(ally);
            // Combat rolls dice, so rounds repeat until the ally's life falls below 0, with 40
            // rounds as an upper bound. Only the ally leaves the party, and the player stays in
            // it.
            for (int i = 0; i < 40 && ally.LifePoints >= 0; i++)
                Play(thePlayer, "combat");
            Assert.DoesNotContain(ally, thePlayer.Party.NPCs);
            Assert.Contains(thePlayer, thePlayer.Party.NPCs);
        }

        [Fact]
        public void EscapeEitherFleesOrLetsTheHostilesAttack()
        {
            PlayerCharacter idle = new PlayerCharacter("Tester");
            // Escape needs an active fight, and a fresh player is not in one.
            Assert.Equal("You're not running from someone.", Play(idle, "escape").Message);

            // Escaping is random, so up to 60 fresh fights are tried until both outcomes have been
            // seen.
            bool fled = false, attacked = false;
            for (int i = 0; i < 60 && !(fled && attacked); i++)
            {
                NonPlayerCharacter foe = new NonPlayerCharacter("Guard");
                foe.Weapon = FixedWeapon(5);
                PlayerCharacter thePlayer = Fight(foe, out Location start);
                string message = Play(thePlayer, "escape").Message;
                // A successful escape leaves the player in the location that Fight reported
                // through start. Any other location means the escape failed.
                if (thePlayer.CurrentLocation == start)
                {
                    fled = true;
                    Assert.StartsWith("You have flee", message);
                    Assert.Equal(CombatState.Passive, thePlayer.CombatState);
                    // A clean escape costs no life points, so the player keeps all 20.
                    Assert.Equal(20, thePlayer.LifePoints);
                }
                else
                {
                    attacked = true;
                    Assert.StartsWith("Your party was not able to escape and was attacked.", message);
                    Assert.Contains("Offensive: Guard\nDefensive: Tester\n", message);
                    // The foe's fixed weapon of 5 takes the player from 20 to 15, and the fight
                    // stays active.
                    Assert.Equal(15, thePlayer.LifePoints);
                    Assert.Equal(CombatState.Active, thePlayer.CombatState);
                }
            }
            Assert.True(fled && attacked);

            // An ally that a failed escape kills leaves the party.
            NonPlayerCharacter ally = new NonPlayerCharacter("Ally");
            ally.Agility = 1;
            ally.LifePoints = 1;
            PlayerCharacter withAlly = null;
            // The same ally joins a new fight each round until a failed escape kills it, with 60
            // rounds as an upper bound.
            for (int i = 0; i < 60 && ally.LifePoints >= 0; i++)
            {
                withAlly = Fight(new NonPlayerCharacter("Guard"), out _);
                withAlly.Party.NPCs.Add(ally);
                Play(withAlly, "escape");
            }
            Assert.DoesNotContain(ally, withAlly.Party.NPCs);
            Assert.Contains(withAlly, withAlly.Party.NPCs);
        }

        [Fact]
        public void StatusReportsHealthEquipmentWeightGoldAndParty()
        {
            PlayerCharacter thePlayer = new PlayerCharacter("Tester");
            thePlayer.Armor = Armor.CreateArmor("Padded");
            thePlayer.Weapon = Weapon.CreateWeapon("Dagger");
            thePlayer.Backpack.AddItem(Weapon.CreateWeapon("Longsword"));

            // Health is out of 20, and the weight of 4 matches the Longsword in the backpack, so
            // the worn Padded and Dagger add nothing to it. The party count of 1 is the player
            // alone.
            Assert.Equal("Status Report\n--------------------------------\nHealth: 20/20\nArmor: Padded\nShield: None\n" +
                "Weapon: Dagger\nTotal Weight: 4/133\nGold Point: 100\nNumber of people in party: 1\n",
                Play(thePlayer, "status").Message);
        }

        [Fact]
        public void TypeOpensTheGateOfBlock19WithThePasswordOnly()
        {
            MazeData maze = new MazeData();
            PlayerCharacter thePlayer = new PlayerCharacter("Tester");
            thePlayer.CurrentLocation = maze.GetStartUp();
            // The start location has no door, so the password is refused without ending the game.
            CommandResponse noDoor = Play(thePlayer, "type OPENSESAME");
            Assert.Equal("There's no door where to type the pasword.", noDoor.Message);
            Assert.False(noDoor.FinishedGame);

            // The maze list starts at index 0, so index 18 is Block 19.
            thePlayer.CurrentLocation = maze.GetMaze()[18];
            // The password check is case-sensitive, so the lowercase form is refused.
            CommandResponse wrong = Play(thePlayer, "type opensesame");
            Assert.Equal("The password is invalid.", wrong.Message);
            Assert.False(wrong.FinishedGame);
            Assert.True(Play(thePlayer, "type OPENSESAME").FinishedGame);
        }

        [Fact]
        public void QuitEndsTheGame()
        {
            CommandResponse response = Play(new PlayerCharacter("Tester"), "quit");

            Assert.True(response.FinishedGame);
            Assert.StartsWith("Thank you for playing", response.Message);
        }

        [Fact]
        public void AnUnknownOrEmptyCommandIsNotValid()
        {
            // Both an unknown word and an empty line give the same reply.
            Assert.Equal("Not a valid command", Play(new PlayerCharacter("Tester"), "dance").Message);
            Assert.Equal("Not a valid command", Play(new PlayerCharacter("Tester"), "").Message);
        }
    }
}
