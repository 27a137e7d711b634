/*
 * Console implementation of the game's client interface: it writes messages as lines, prompts for
 * input and returns the raw replies.
 */
using System;
using System.Collections.Generic;
using MazeGame.Engine.Boundary;
using MazeGame.Engine.Entity;

namespace MazeGame
{
    class MazeClient : IMazeClient
    {
        public void GameMessage(string message)
        {
            Console.Out.WriteLine(message);
        }

        public List<string> GetCommand()
        {
            Console.Out.Write("Command (type command to show available commands): ");
            string command = Console.ReadLine();
            // Split with no arguments breaks on whitespace, so "drop sword" gives two entries, and
            // repeated spaces leave empty entries in the list.
            return new List<String>(command.Split());
        }

        public string GetReply(string statement)
        {
            Console.Write(statement);
            return Console.ReadLine();
        }
    }
}
