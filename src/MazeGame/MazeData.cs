/*
 * Builds the whole prison maze in memory when constructed: twenty-one locations, the exits that
 * link them, a blacksmith in the starting cell, and eleven non-player characters. Each character
 * is equipped with a random weapon, armor and shield. The random picks draw from the keys of the
 * Weapon, Armor and Shield charts, so those charts must be filled before construction, as Program
 * does. After that the object only hands out what it built: GetStartUp returns the first location
 * and GetMaze returns the list itself.
 */
using System.Collections.Generic;
using System.Linq;
using MazeGame.Engine.Boundary;
using MazeGame.Engine.Entity;

namespace MazeGame
{
    /// <summary>
    /// Serves as the game's IMazeData source, with every room, exit and character set up in the
    /// constructor.
    /// </summary>
    class MazeData : IMazeData
    {
        private List<Location> locations;

        /// <summary>
        /// Creates our maze
        /// </summary>
        public MazeData()
        {
            // create out maze
            Location[] myMaze = new Location[21];
            // Entry i becomes the description of the location labelled "Block i+1", so the array
            // must hold at least 21 entries. The gate text sits at index 18, which is the room
            // TypeCommand checks by the label "Block 19".
            string[] descriptions = {   "You are in your prison and you found a hole which you have been digging to escape. Your roommate however doesnt want to leave and you can purchase items from him.",
                                        "The hall way is empty.",
                                        "The hall way is empty.",
                                        "The hall way is empty.",
                                        "The hall way is empty.",
                                        "The hall way is empty.",
                                        "You hear like someone is walking, look around.",
                                        "You hear like someone is walking, look around.",
                                        "You hear like someone is walking, look around.",
                                        "You hear like someone is walking, look around.",
                                        "The hall way is empty.",
                                        "The hall way is empty.",
                                        "The hall way is empty.",
                                        "It seems like something is scattered in the floor.",
                                        "It seems like something is scattered in the floor. Sounds like someone is here, look around.",
                                        "It seems like something is scattered in the floor. Sounds like someone is here, look around.",
                                        "You saw a diary of a dead prisoner and read it, it seems like he attempted to escape the prison but failed, he kept on repeating the word OPENSESAME, what could this mean?.",
                                        "The hall way is empty.",
                                        "You found the gate the outside world, you need to TYPE THE PASSWORD to GET OUT.",
                                        "The hall way is empty.",
                                        "You hear like someone is walking, look around."};

            // Labels are one-based, so index 0 becomes "Block 1" and index 20 becomes "Block 21".
            for (int i = 0; i < myMaze.Length; i++)
                myMaze[i] = new Location(descriptions[i], "Block " + (i + 1));

            // These aliases name the array slots for the exit wiring below.
            Location block1 = myMaze[0];
            Location block2 = myMaze[1];
            Location block3 = myMaze[2];
            Location block4 = myMaze[3];
            Location block5 = myMaze[4];
            Location block6 = myMaze[5];
            Location block7 = myMaze[6];
            Location block8 = myMaze[7];
            Location block9 = myMaze[8];
            Location block10 = myMaze[9];
            Location block11 = myMaze[10];
            Location block12 = myMaze[11];
            Location block13 = myMaze[12];
            Location block14 = myMaze[13];
            Location block15 = myMaze[14];
            Location block16 = myMaze[15];
            Location block17 = myMaze[16];
            Location block18 = myMaze[17];
            Location block19 = myMaze[18];
            Location block20 = myMaze[19];
            Location block21 = myMaze[20];

            // create exits
            Exit exitToBlock1 = new Exit("Exit to block 1", myMaze[0]);
            // Each Exit records only a destination, so one object is shared by every room whose
            // passage leads to that block; block3 and block5 both reuse exitToBlock1, for example.
            Exit exitToBlock2 = new Exit("Exit to block 2", myMaze[1]);
            Exit exitToBlock3 = new Exit("Exit to block 3", myMaze[2]);
            Exit exitToBlock4 = new Exit("Exit to block 4", myMaze[3]);
            Exit exitToBlock5 = new Exit("Exit to block 5", myMaze[4]);
            Exit exitToBlock6 = new Exit("Exit to block 6", myMaze[5]);
            Exit exitToBlock7 = new Exit("Exit to block 7", myMaze[6]);
            Exit exitToBlock8 = new Exit("Exit to block 8", myMaze[7]);
            Exit exitToBlock9 = new Exit("Exit to block 9", myMaze[8]);
            Exit exitToBlock10 = new Exit("Exit to block 10", myMaze[9]);
            Exit exitToBlock11 = new Exit("Exit to block 11", myMaze[10]);
            Exit exitToBlock12 = new Exit("Exit to block 12", myMaze[11]);
            Exit exitToBlock13 = new Exit("Exit to block 13", myMaze[12]);
            Exit exitToBlock14 = new Exit("Exit to block 14", myMaze[13]);
            Exit exitToBlock15 = new Exit("Exit to block 15", myMaze[14]);
            Exit exitToBlock16 = new Exit("Exit to block 16", myMaze[15]);
            Exit exitToBlock17 = new Exit("Exit to block 17", myMaze[16]);
            Exit exitToBlock18 = new Exit("Exit to block 18", myMaze[17]);
            Exit exitToBlock19 = new Exit("Exit to block 19", myMaze[18]);
            Exit exitToBlock20 = new Exit("Exit to block 20", myMaze[19]);
            Exit exitToBlock21 = new Exit("Exit to block 21", myMaze[20]);

            // assign exits to their appropriate locations          
            block1.AddExit("UP", exitToBlock3);
            // Passages are one-way entries keyed by direction. A way back exists only where the
            // other room adds its own exit, as with block1 UP to block3 and block3 DOWN to block1.
            // Some passages have no return: block18 LEFT leads to block16, which has no exit back
            // to block18.
            block1.AddExit("LEFT", exitToBlock2);
            block1.AddExit("RIGHT", exitToBlock4);
            block1.AddExit("DOWN", exitToBlock5);
            
            block2.AddExit("LEFT", exitToBlock6);
            block2.AddExit("RIGHT", exitToBlock1);

            block3.AddExit("UP", exitToBlock7);
            block3.AddExit("DOWN", exitToBlock1);

            block4.AddExit("LEFT", exitToBlock1);
            block4.AddExit("RIGHT", exitToBlock8);

            block5.AddExit("UP", exitToBlock1);
            block5.AddExit("DOWN", exitToBlock9);

            block6.AddExit("UP", exitToBlock10);
            block6.AddExit("RIGHT", exitToBlock2);
            block6.AddExit("DOWN", exitToBlock21);

            block7.AddExit("LEFT", exitToBlock18);
            block7.AddExit("RIGHT", exitToBlock11);
            block7.AddExit("DOWN", exitToBlock3);

            // Block19, the gate room, is reached either from block8 going UP or from block15 going
            // DOWN.
            block8.AddExit("UP", exitToBlock19);
            block8.AddExit("LEFT", exitToBlock4);
            block8.AddExit("DOWN", exitToBlock12);

            block9.AddExit("UP", exitToBlock5);
            block9.AddExit("LEFT", exitToBlock13);
            block9.AddExit("RIGHT", exitToBlock20);

            block10.AddExit("UP", exitToBlock14);
            block10.AddExit("DOWN", exitToBlock6);

            block11.AddExit("LEFT", exitToBlock7);
            block11.AddExit("RIGHT", exitToBlock15);

            block12.AddExit("UP", exitToBlock8);
            block12.AddExit("DOWN", exitToBlock16);

            block13.AddExit("LEFT", exitToBlock17);
            block13.AddExit("RIGHT", exitToBlock9);

            block14.AddExit("RIGHT", exitToBlock18);
            block14.AddExit("DOWN", exitToBlock10);

            block15.AddExit("LEFT", exitToBlock11);
            block15.AddExit("DOWN", exitToBlock19);

            block16.AddExit("UP", exitToBlock12);
            block16.AddExit("LEFT", exitToBlock20);

            block17.AddExit("UP", exitToBlock21);
            block17.AddExit("RIGHT", exitToBlock13);

            block18.AddExit("LEFT", exitToBlock16);
            block18.AddExit("RIGHT", exitToBlock7);

            block19.AddExit("UP", exitToBlock15);
            block19.AddExit("DOWN", exitToBlock8);

            block20.AddExit("LEFT", exitToBlock9);
            block20.AddExit("RIGHT", exitToBlock16);

            block21.AddExit("UP", exitToBlock6);
            block21.AddExit("DOWN", exitToBlock17);
        
            // The list keeps array order, so index 0 is Block 1, the location GetStartUp returns.
            locations = new List<Location>();
            foreach (Location l in myMaze)
                locations.Add(l);
     
            // black smith at bed room
            block1.GameCharacters.Add(new BlackSmith());

            // Only the chart keys are collected, into plain lists so a random index can pick one.
            List<string> weaponList = new List<string>();
            List<string> armorList = new List<string>();
            List<string> shieldList = new List<string>();
            foreach (KeyValuePair<string, string> l in Weapon.WEAPON_CHART)
            {
                weaponList.Add(l.Key);
            }
            foreach (KeyValuePair<string, string> l in Armor.ARMOR_CHART)
            {
                armorList.Add(l.Key);
            }
            foreach (KeyValuePair<string, string> l in Shield.SHIELD_CHART)
            {
                shieldList.Add(l.Key);
            }

            Queue<Weapon> weapons = new Queue<Weapon>();
            Queue<Armor> armors = new Queue<Armor>();
            Queue<Shield> shields = new Queue<Shield>();

            // Eleven of each item are made, one per name below. The character loop dequeues one of
            // each per character, so these counts must match, or Dequeue would throw on an empty
            // queue.
            for (int i = 0; i < 11; i++)
            {
                
                // Each pick is an index from zero to the last key, so the same kind can come up
                // more than once.
                weapons.Enqueue(Weapon.CreateWeapon(weaponList[ new Dice(0, weaponList.Count - 1).roll() ]));
                armors.Enqueue(Armor.CreateArmor(armorList[new Dice(0, armorList.Count - 1).roll()]));
                shields.Enqueue(Shield.CreateShield(shieldList[new Dice(0, shieldList.Count - 1).roll()]));
            }


            // Eleven names give eleven characters. All start hostile with the guard dialog, and
            // four are turned friendly below as they are placed.
            string[] names = new string[11];
            names[0] = "Darren Mcdowell";
            names[1] = "Lenora Kaitlin Norton";
            names[2] = "Hazel Lynn Wiley";
            names[3] = "Armand Russel Whitney";
            names[4] = "Linda Dunn";
            names[5] = "Charlene Kirk Landry";
            names[6] = "Winston Quinn Greer";
            names[7] = "Oscar Arnulfo Simon";
            names[8] = "Serena Craig";
            names[9] = "Tamara Preston";
            names[10] = "Ward Benjamin";
            Queue<NonPlayerCharacter> queueNPC = new Queue<NonPlayerCharacter>();

            for (int i = 0; i < names.Length; i++)
            {
                NonPlayerCharacter npc = new NonPlayerCharacter(names[i]);
                npc.Dialog = "GUARDS! Somebody is going to escape the prison, capture them!";
                npc.Weapon = weapons.Dequeue();
                npc.Armor = armors.Dequeue();
                npc.Shield = shields.Dequeue();
                npc.IsHostile = true;
                queueNPC.Enqueue(npc);
                // Strength and agility are set after enqueuing, but the queue holds the same
                // object, so the values still apply to the placed character.
                npc.Strength = new Dice(10, 20).roll();
                npc.Agility = new Dice(10, 20).roll();
            }
           
            // Placement follows queue order. The first three hostile characters go to block8, and
            // the fourth and fifth become friendly in block16 and block17. The next two hostile
            // ones go to block7, the eighth and ninth become friendly in block10 and block21, and
            // the last two hostile ones go to block9, which empties the queue.
            block8.GameCharacters.Add(queueNPC.Dequeue());
            block8.GameCharacters.Add(queueNPC.Dequeue());
            block8.GameCharacters.Add(queueNPC.Dequeue());

            NonPlayerCharacter friendlyNPC1 = queueNPC.Dequeue();
            friendlyNPC1.Dialog = "Hi, let me join your quest to escape this prison.";
            friendlyNPC1.IsHostile = false;
            block16.GameCharacters.Add(friendlyNPC1);

            NonPlayerCharacter friendlyNPC2 = queueNPC.Dequeue();
            friendlyNPC2.Dialog = "Hi, let me join your quest to escape this prison.";
            friendlyNPC2.IsHostile = false;
            block17.GameCharacters.Add(friendlyNPC2);

            block7.GameCharacters.Add(queueNPC.Dequeue());
            block7.GameCharacters.Add(queueNPC.Dequeue());

            NonPlayerCharacter friendlyNPC3 = queueNPC.Dequeue();
            friendlyNPC3.Dialog = "Hi, let me join your quest to escape this prison.";
            friendlyNPC3.IsHostile = false;
            block10.GameCharacters.Add(friendlyNPC3);

            NonPlayerCharacter friendlyNPC4 = queueNPC.Dequeue();
            friendlyNPC4.Dialog = "Hi, let me join your quest to escape this prison.";
            friendlyNPC4.IsHostile = false;
            block21.GameCharacters.Add(friendlyNPC4);

            block9.GameCharacters.Add(queueNPC.Dequeue());
            block9.GameCharacters.Add(queueNPC.Dequeue());
            
        }

        /// <summary>
        /// The start is the first list entry, Block 1, where the blacksmith stands.
        /// </summary>
        public Location GetStartUp()
        {
            return this.locations[0];
        }

        public List<Location> GetMaze()
        {
            // Returns the stored list itself, so changes a caller makes to it affect this maze.
            return this.locations;
        }
    }
}
