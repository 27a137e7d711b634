using MazeGame.Engine.Control;
using System.Collections.Generic;

namespace MazeGame.Engine.Boundary
{
    public interface IMazeClient
    {
        /// <summary>
        /// Sends a message to the game client console.
        /// </summary>
        /// <param name="clientMessage">the message to be printed.</param>
        void GameMessage(string clientMessage);

        /// <summary>
        /// Gets the command from the game client.
        /// </summary>
        /// <returns>The text typed by the user.</returns>
        List<string> GetCommand();

        /// <summary>
        /// Shows the question to the user and returns the text they type in reply.
        /// </summary>
        string GetReply(string question);
    }

}
