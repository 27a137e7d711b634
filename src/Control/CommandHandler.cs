/*
 * Maps command words to command objects and runs one of them per turn. The constructor fills the
 * table first and only then builds the parser from its keys, so the parser knows exactly the
 * registered words. ProcessTurn parses the raw input, looks up the command word and calls that
 * command's Execute with the player, returning its response.
 */
using System;
using System.Collections.Generic;

namespace MazeGame.Engine.Control {
    public class CommandHandler {
        private Dictionary<String, MazeGame.Engine.Control.Command> availableCommands;
        private Parser theParser;

        public CommandHandler() {
            availableCommands = new Dictionary<string, Command>();
            SetupCommands();
            theParser = new Parser(new List<String>(availableCommands.Keys));
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each word can be registered only once, and a
        /// new command needs an entry here to be reachable.
        /// </summary>
        private void SetupCommands() {
            availableCommands.Add("go", new GoCommand());
            availableCommands.Add("quit", new QuitCommand());
            availableCommands.Add("inventory", new InventoryCommand());
            availableCommands.Add("get", new GetCommand());
            availableCommands.Add("drop", new DropCommand());
            availableCommands.Add("look", new LookCommand());
            availableCommands.Add("armor", new ArmorCommand());
            availableCommands.Add("weapon", new WeaponCommand());
            availableCommands.Add("shield", new ShieldCommand());
            availableCommands.Add("combat", new CombatCommand());
            availableCommands.Add("forsale", new ForSaleCommand());
            availableCommands.Add("purchase", new PurchaseCommand());
            availableCommands.Add("sell", new SellCommand());
            availableCommands.Add("speak", new SpeakCommand());
            availableCommands.Add("status", new StatusCommand());
            availableCommands.Add("persuade", new PersuadeCommand());
            availableCommands.Add("map", new MapCommand());
            availableCommands.Add("escape", new EscapeCommand());
            availableCommands.Add("command", new CommandCommand());
            availableCommands.Add("type", new TypeCommand());
        }

        public CommandResponse ProcessTurn(List<String> userInput, MazeGame.Engine.Entity.PlayerCharacter thePlayer) {
            ParsedInput parsedInput = theParser.Parse(userInput);
            try {
                // An unknown word makes the indexer throw KeyNotFoundException. The try also spans
                // Execute, so the same exception escaping a command gets the same reply.
                Command theCommand = availableCommands[parsedInput.Command];
                return theCommand.Execute(parsedInput, thePlayer);
            }
            catch (KeyNotFoundException) {
                return new CommandResponse("Not a valid command");
            }
        }
    }
}
