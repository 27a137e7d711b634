using System.Collections.Generic;
using System.Linq;
using MazeGame.Engine.Boundary;
using MazeGame.Engine.Entity;

namespace MazeGame
{
    /// <summary>
    /// Builds the fixed 21-block prison maze, its exits, the blacksmith and the eleven guards and
    /// allies; block 1 is always the start.
    /// </summary>
    class MazeData : IMazeData
    {
        /// <summary>
        /// Holds the blocks in creation order, so index i is "Block i+1".
        /// </summary>
        private List<Location> locations;

        /// <summary>
        /// Creates our maze
        /// </summary>
        public MazeData()
        {
            // create out maze
            Location[] myMaze = new Location[21];
            // One entry per block, in block order; the array must hold at least 21 entries or the
            // loop below throws on the index.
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

            // Labels are 1-based: index 0 becomes "Block 1", index 18 becomes "Block 19", the gate
            // block that TypeCommand checks for by label.
            for (int i = 0; i < myMaze.Length; i++)
                myMaze[i] = new Location(descriptions[i], "Block " + (i + 1));

            // These aliases only name the array slots for the exit wiring below; the names do not
            // match the descriptions, so go by the index.
            Location myLaboratory = myMaze[0];
            Location myOffice = myMaze[1];
            Location myGallery = myMaze[2];
            Location myRehearsalRoom = myMaze[3];
            Location myLoadingDock = myMaze[4];
            Location myAuditorium = myMaze[5];
            Location myDiningHall = myMaze[6];
            Location myLockerRoom = myMaze[7];
            Location myResidenceHall = myMaze[8];
            Location myCommonRoom = myMaze[9];
            Location myDrinkingLounge = myMaze[10];
            Location myLibrary = myMaze[11];
            Location myStudyLounge = myMaze[12];
            Location myComputerLab = myMaze[13];
            Location myOlympicPool = myMaze[14];
            Location myRaquetClubLounge = myMaze[15];
            Location myWeightRoom = myMaze[16];
            Location myLawn = myMaze[17];
            Location myOutside = myMaze[18];
            Location myParkingLot = myMaze[19];
            Location myFitnessCenter = myMaze[20];

            // create exits
            Exit laboratoryExit1 = new Exit("Exit to block 1", myMaze[0]);
            // Exit objects are shared: several blocks point at the same Exit instance, so it must
            // not hold any state tied to one side.
            Exit officeExit2 = new Exit("Exit to block 2", myMaze[1]);
            Exit galleryExit3 = new Exit("Exit to block 3", myMaze[2]);
            Exit rehearsalRoomExit4 = new Exit("Exit to block 4", myMaze[3]);
            Exit loadingDockExit5 = new Exit("Exit to block 5", myMaze[4]);
            Exit auditoriumExit6 = new Exit("Exit to block 6", myMaze[5]);
            Exit diningHallExit7 = new Exit("Exit to block 7", myMaze[6]);
            Exit lockerRoomExit8 = new Exit("Exit to block 8", myMaze[7]);
            Exit residenceHallExit9 = new Exit("Exit to block 9", myMaze[8]);
            Exit commonRoomExit10 = new Exit("Exit to block 10", myMaze[9]);
            Exit drinkingLoungeExit11 = new Exit("Exit to block 11", myMaze[10]);
            Exit libraryExit12 = new Exit("Exit to block 12", myMaze[11]);
            Exit studyLoungeExit13 = new Exit("Exit to block 13", myMaze[12]);
            Exit computerLabExit14 = new Exit("Exit to block 14", myMaze[13]);
            Exit olympicPoolExit15 = new Exit("Exit to block 15", myMaze[14]);
            Exit raquetClubLoungeExit16 = new Exit("Exit to block 16", myMaze[15]);
            Exit weightRoomExit17 = new Exit("Exit to block 17", myMaze[16]);
            Exit lawnExit18 = new Exit("Exit to block 18", myMaze[17]);
            Exit outsideExit19 = new Exit("Exit to block 19", myMaze[18]);
            Exit parkingLotExit20 = new Exit("Exit to block 20", myMaze[19]);
            Exit fitnessCenterExit21 = new Exit("Exit to block 21", myMaze[20]);

            // assign exits to their appropriate locations          
            myLaboratory.AddExit("UP", galleryExit3);
            myLaboratory.AddExit("LEFT", officeExit2);
            myLaboratory.AddExit("RIGHT", rehearsalRoomExit4);
            myLaboratory.AddExit("DOWN", loadingDockExit5);
            
            myOffice.AddExit("LEFT", auditoriumExit6);
            myOffice.AddExit("RIGHT", laboratoryExit1);

            myGallery.AddExit("UP", diningHallExit7);
            myGallery.AddExit("DOWN", laboratoryExit1);

            myRehearsalRoom.AddExit("LEFT", laboratoryExit1);
            myRehearsalRoom.AddExit("RIGHT", lockerRoomExit8);

            myLoadingDock.AddExit("UP", laboratoryExit1);
            myLoadingDock.AddExit("DOWN", residenceHallExit9);

            myAuditorium.AddExit("UP", commonRoomExit10);
            myAuditorium.AddExit("RIGHT", officeExit2);
            myAuditorium.AddExit("DOWN", fitnessCenterExit21);

            myDiningHall.AddExit("LEFT", lawnExit18);
            myDiningHall.AddExit("RIGHT", drinkingLoungeExit11);
            myDiningHall.AddExit("DOWN", galleryExit3);

            myLockerRoom.AddExit("UP", outsideExit19);
            myLockerRoom.AddExit("LEFT", rehearsalRoomExit4);
            myLockerRoom.AddExit("DOWN", libraryExit12);

            myResidenceHall.AddExit("UP", loadingDockExit5);
            myResidenceHall.AddExit("LEFT", studyLoungeExit13);
            myResidenceHall.AddExit("RIGHT", parkingLotExit20);

            myCommonRoom.AddExit("UP", computerLabExit14);
            myCommonRoom.AddExit("DOWN", auditoriumExit6);

            myDrinkingLounge.AddExit("LEFT", diningHallExit7);
            myDrinkingLounge.AddExit("RIGHT", olympicPoolExit15);

            myLibrary.AddExit("UP", lockerRoomExit8);
            myLibrary.AddExit("DOWN", raquetClubLoungeExit16);

            myStudyLounge.AddExit("LEFT", weightRoomExit17);
            myStudyLounge.AddExit("RIGHT", residenceHallExit9);

            myComputerLab.AddExit("RIGHT", lawnExit18);
            myComputerLab.AddExit("DOWN", commonRoomExit10);

            myOlympicPool.AddExit("LEFT", drinkingLoungeExit11);
            myOlympicPool.AddExit("DOWN", outsideExit19);

            myRaquetClubLounge.AddExit("UP", libraryExit12);
            myRaquetClubLounge.AddExit("LEFT", parkingLotExit20);

            myWeightRoom.AddExit("UP", fitnessCenterExit21);
            myWeightRoom.AddExit("RIGHT", studyLoungeExit13);

            myLawn.AddExit("LEFT", raquetClubLoungeExit16);
            myLawn.AddExit("RIGHT", diningHallExit7);

            myOutside.AddExit("UP", olympicPoolExit15);
            myOutside.AddExit("DOWN", lockerRoomExit8);

            myParkingLot.AddExit("LEFT", residenceHallExit9);
            myParkingLot.AddExit("RIGHT", raquetClubLoungeExit16);

            myFitnessCenter.AddExit("UP", auditoriumExit6);
            myFitnessCenter.AddExit("DOWN", weightRoomExit17);
        
            // Copied in block order so GetStartUp's index 0 is block 1.
            locations = new List<Location>();
            foreach (Location l in myMaze)
                locations.Add(l);
     
            // black smith at bed room
            myLaboratory.GameCharacters.Add(new BlackSmith());

            // Only the chart keys are kept, so the charts must be initialized before this
            // constructor runs (Program does this first).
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

            // Eleven of each item, one per guard name below; fewer would make a Dequeue throw on
            // an empty queue.
            for (int i = 0; i < 11; i++)
            {
                
                // The dice range is 0..Count-1, assuming roll is inclusive at both ends, so every
                // chart entry can be picked; an empty chart breaks this.
                weapons.Enqueue(Weapon.CreateWeapon(weaponList[ new Dice(0, weaponList.Count - 1).roll() ]));
                armors.Enqueue(Armor.CreateArmor(armorList[new Dice(0, armorList.Count - 1).roll()]));
                shields.Enqueue(Shield.CreateShield(shieldList[new Dice(0, shieldList.Count - 1).roll()]));
            }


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
            // Guards are handed out in queue order, so the name order decides who is placed where
            // and who becomes an ally.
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
                // Strength and agility are each rolled from 10 to 20, assuming inclusive dice.
                npc.Strength = new Dice(10, 20).roll();
                npc.Agility = new Dice(10, 20).roll();
            }
           
            // Placement consumes all 11: 3 hostile in block 8, allies in blocks 16, 17, 10 and 21,
            // 2 hostile in block 7 and 2 in block 9.
            myLockerRoom.GameCharacters.Add(queueNPC.Dequeue());
            myLockerRoom.GameCharacters.Add(queueNPC.Dequeue());
            myLockerRoom.GameCharacters.Add(queueNPC.Dequeue());

            // Every guard starts hostile; these four are switched to friendly so PersuadeCommand
            // can recruit them.
            NonPlayerCharacter friendlyNPC1 = queueNPC.Dequeue();
            friendlyNPC1.Dialog = "Hi, let me join your quest to escape this prison.";
            friendlyNPC1.IsHostile = false;
            myRaquetClubLounge.GameCharacters.Add(friendlyNPC1);

            NonPlayerCharacter friendlyNPC2 = queueNPC.Dequeue();
            friendlyNPC2.Dialog = "Hi, let me join your quest to escape this prison.";
            friendlyNPC2.IsHostile = false;
            myWeightRoom.GameCharacters.Add(friendlyNPC2);

            myDiningHall.GameCharacters.Add(queueNPC.Dequeue());
            myDiningHall.GameCharacters.Add(queueNPC.Dequeue());

            NonPlayerCharacter friendlyNPC3 = queueNPC.Dequeue();
            friendlyNPC3.Dialog = "Hi, let me join your quest to escape this prison.";
            friendlyNPC3.IsHostile = false;
            myCommonRoom.GameCharacters.Add(friendlyNPC3);

            NonPlayerCharacter friendlyNPC4 = queueNPC.Dequeue();
            friendlyNPC4.Dialog = "Hi, let me join your quest to escape this prison.";
            friendlyNPC4.IsHostile = false;
            myFitnessCenter.GameCharacters.Add(friendlyNPC4);

            myResidenceHall.GameCharacters.Add(queueNPC.Dequeue());
            myResidenceHall.GameCharacters.Add(queueNPC.Dequeue());
            
        }

        /// <summary>
        /// Returns block 1, the player's starting cell.
        /// </summary>
        public Location GetStartUp()
        {
            return this.locations[0];
        }

        /// <summary>
        /// Returns the live list, not a copy; changes affect the maze itself.
        /// </summary>
        public List<Location> GetMaze()
        {
            return this.locations;
        }
    }
}
