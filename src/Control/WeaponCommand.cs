/*
 * Equips a weapon from the backpack by name and returns any weapon already held to the backpack.
 */
using MazeGame.Engine.Entity;

namespace MazeGame.Engine.Control
{
    class WeaponCommand : Command
    {
        public override CommandResponse Execute(ParsedInput userInput, PlayerCharacter thePlayer)
        {
            if (userInput.Arguments.Count == 0)
                return new CommandResponse("Incomplete arguments.");

            string weaponName = userInput.Arguments[0];

            Item item = thePlayer.Backpack.GetItem(weaponName);

            // The is-check fails for a null lookup as well as for an item that is not a weapon, so
            // both cases get the same reply.
            if (!(item is Weapon))
                return new CommandResponse("The weapon cannot be found in your back pack.");

            // The held weapon is stored in the backpack before the new one is removed and
            // equipped.
            if (thePlayer.Weapon != null)
                thePlayer.Backpack.AddItem(thePlayer.Weapon);

            Weapon wp = (Weapon)thePlayer.Backpack.RemoveItem(weaponName);
            thePlayer.Weapon = wp;

            return new CommandResponse("Weapon is now equipped.");
        }
    }
}
