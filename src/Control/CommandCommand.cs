/*
 * Returns a fixed help text that lists each command name with a usage example and a short
 * description.
 */
namespace MazeGame.Engine.Control
{
    class CommandCommand : Command
    {
        /// <summary>
        /// Neither the input nor the player is read. The text is written by hand and not built from
        /// the Parser's validCommands, so it must be kept in step with them manually.
        /// </summary>
        public override CommandResponse Execute(ParsedInput userInput, MazeGame.Engine.Entity.PlayerCharacter thePlayer)
        {
            string response = "";
            // This header explains the line format: name, then a usage example in parentheses,
            // then the description after the equals sign.
            response += "CommandName (usage example) = description\n";
            response += "armor (armor armorLabel) = Wears an armor from the back pack.\n";
            // CombatCommand refuses to run while the player's CombatState is Passive, so this
            // command works only once a fight has started.
            response += "combat (combat) = Player party attacks an enemy party in the current location.\n";
            response += "drop (drop itemLabel) = Drops an item from the back pack into the floor.\n";
            response += "escape (escape) = Flee from a battle.\n";
            response += "forsale (forsale weapons, forsale armors, forsale shields) = Displays items for sale.\n";
            // GetCommand refuses the pickup when it would push backpack weight past the player's
            // Capacity.
            response += "get (get itemLabel) = Get an item from the floor into the backpack.\n";
            response += "go (go UP, go DOWN, go LEFT, go RIGHT) = The player moves a direction.\n";
            response += "inventory (inventory) = Display the contents of the backpack.\n";
            response += "look (look) = Describes the current location.\n";
            response += "map (map) = Display the description of the map.\n";
            response += "persuade (persuade) = Makes a party join the player party.\n";
            response += "purchase (purchase itemLabel) = Buy an item from the blacksmith.\n";
            response += "quit (quit) = Terminates the game.\n";
            response += "sell (sell itemLabel) = Sells an item to the blacksmith.\n";
            response += "shield (shield shieldLabel) = Wears a shield from the backpack.\n";
            response += "speak (speak) = Player talks to the characters in the current location.\n";
            response += "status (status) = Displays the status of the player.\n";
            response += "type (type password) = Let the user type a password to open a door.\n";
            response += "weapon (weapon weaponLabel) = Wears a weapon from the backpack.\n";
            return new CommandResponse(response);
        }
    }
}
