/*
 * A GameCharacter with a hostility flag and dialog text. It starts friendly with empty dialog, and
 * GoCommand reads the flag when the player arrives.
 */
using System;

namespace MazeGame.Engine.Entity {
    public class NonPlayerCharacter : GameCharacter {
        private bool isHostile;
        private String dialog;

        public NonPlayerCharacter(String name) : base(name) {
            isHostile = false;
            dialog = "";
        }

        public bool IsHostile { get { return isHostile; } set { isHostile = value; } }
        public String Dialog { get { return dialog; } set { dialog = value; } }
    }
}
