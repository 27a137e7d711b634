using System.Collections.Generic;
using System.Runtime.CompilerServices;
using MazeGame.Engine.Control;
using MazeGame.Engine.Entity;

namespace MazeGame.Tests
{
    /// <summary>
    /// Shared set-up: the item charts, filled once per test process as Program does, and the
    /// turn as DungeonMaster plays it.
    /// </summary>
    static class Game
    {
        [ModuleInitializer]
        internal static void InitializeCharts()
        {
            Weapon.InitializeWeaponChart();
            Armor.InitializeArmorChart();
            Shield.InitializeShieldChart();
        }

        public static CommandResponse Play(PlayerCharacter thePlayer, string line)
        {
            return new CommandHandler().ProcessTurn(new List<string>(line.Split()), thePlayer);
        }

        /// <summary>
        /// A player at the start of a new MazeData world.
        /// </summary>
        public static PlayerCharacter InMaze()
        {
            PlayerCharacter thePlayer = new PlayerCharacter("Tester");
            thePlayer.CurrentLocation = new MazeData().GetStartUp();
            return thePlayer;
        }

        /// <summary>
        /// Two blocks joined RIGHT and LEFT; the player walks RIGHT into the foe's block, which
        /// starts the fight.
        /// </summary>
        public static PlayerCharacter Fight(NonPlayerCharacter foe, out Location start)
        {
            start = new Location("Start", "Start");
            Location arena = new Location("Arena", "Arena");
            start.AddExit("RIGHT", new Exit("Exit to arena", arena));
            arena.AddExit("LEFT", new Exit("Exit to start", start));
            foe.IsHostile = true;
            arena.GameCharacters.Add(foe);
            PlayerCharacter thePlayer = new PlayerCharacter("Tester");
            thePlayer.CurrentLocation = start;
            Play(thePlayer, "go RIGHT");
            return thePlayer;
        }

        /// <summary>
        /// A weapon whose damage roll is always the given amount.
        /// </summary>
        public static Weapon FixedWeapon(int damage)
        {
            Weapon weapon = new Weapon("Weapon", "Club", 1, 1);
            weapon.MinDamage = damage;
            weapon.MaxDamage = damage;
            return weapon;
        }
    }
}
