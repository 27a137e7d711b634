/*
 * Holds the player's own state on top of GameCharacter: gold, combat state and the party that
 * combat draws targets from.
 */
namespace MazeGame.Engine.Entity
{
    public class PlayerCharacter : GameCharacter
    {
        private int goldPoints;
        private CombatState combatState;
        private Party party;

        public PlayerCharacter(string name)
            : base(name)
        {
            this.goldPoints = 100;
            this.combatState = CombatState.Passive;
            // A new player starts with 100 gold and a passive state, and is the first member of
            // its own party, so combat code can pick the player as a target among party members.
            this.party = new Party();
            this.party.NPCs.Add(this);
        }

        public Party Party
        {
            get { return party; }
            set { party = value; }
        }

        public CombatState CombatState
        {
            get { return combatState; }
            set { combatState = value; }
        }

        public int GoldPoints
        {
            get { return goldPoints; }
            set { goldPoints = value; }
        }
    }
}
