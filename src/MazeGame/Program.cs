/*
 * Entry point: fills the equipment charts, builds the maze and the console client, and runs one
 * game through the DungeonMaster.
 */
using System;
using MazeGame.Engine.Control;
using MazeGame.Engine.Entity;

namespace MazeGame
{
    class Program
    {
        static void Main(string[] args)
        {
            // The charts must be filled before MazeData is constructed, because its constructor
            // reads their keys to equip characters.
            Weapon.InitializeWeaponChart();
            Armor.InitializeArmorChart();
            Shield.InitializeShieldChart();


            MazeData mazeData = new MazeData();
            MazeClient mazeClient = new MazeClient();
            DungeonMaster dm = new DungeonMaster(mazeData, mazeClient);
            dm.RunGame();

            // Waits for one more input line after the game ends, which keeps the console open.
            Console.In.ReadLine();
        }
    }
}
