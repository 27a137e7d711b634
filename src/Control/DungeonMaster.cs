/*
 * Drives one play session. It greets the player through the client, builds the player character at
 * the data source's start location, and then loops. Each pass reads a command, hands it with the
 * player to the command handler and prints the reply, until a reply marks the game finished.
 */
using System;
using System.Collections.Generic;
using MazeGame.Engine.Boundary;
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control
{
    public class DungeonMaster
    {
        private PlayerCharacter thePlayer;
        private IMazeClient theClient;
        private IMazeData theData;
        private CommandHandler commandProcessor;

        public DungeonMaster(IMazeData theData, IMazeClient theClient)
        {
            this.theData = theData;
            this.theClient = theClient;
            this.commandProcessor = new CommandHandler();
        }

        /// <summary>
        /// The order matters, because SetupPlayer must create the player before GameLoop passes it
        /// to ProcessTurn.
        /// </summary>
        public void RunGame()
        {
            PrintWelcome();
            SetupPlayer();
            GameLoop();
        }

        private void GameLoop()
        {
            while (true)
            {

                List<String> userInput = theClient.GetCommand();
                CommandResponse response = commandProcessor.ProcessTurn(userInput, thePlayer);
                theClient.GameMessage(response.Message);
                // Only a response flagged FinishedGame ends the loop, and its message has already
                // been shown by then.
                if (response.FinishedGame)
                {
                    break;
                }


            }
        }

        private void PrintWelcome()
        {
            theClient.GameMessage("Welcome to the MazeGame! \n");
        }

        private void SetupPlayer()
        {
            string name = theClient.GetReply("What name would you like to use? >> ");
            thePlayer = new PlayerCharacter(name);
            theClient.GameMessage("Welcome " + name + "! \n");
            thePlayer.CurrentLocation = theData.GetStartUp();
            theClient.GameMessage("You find yourself " + thePlayer.CurrentLocation.ToString());
        }
    }
}
