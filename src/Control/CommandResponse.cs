/*
 * Carries a command's reply text and two flags. The one-argument constructor marks the turn
 * finished, while the two-argument one lets a command report the turn as unused, as GoCommand does
 * for bad input. FinishedGame stays false unless it is set.
 */
using System;

namespace MazeGame.Engine.Control {
    public class CommandResponse {
        private bool finishedGame;
        private bool finishedTurn;
        private String message;

        public bool FinishedGame { get { return finishedGame; } set { finishedGame = value; } }
        public bool FinishedTurn { get { return finishedTurn; } set { finishedTurn = value; } }
        public String Message { get { return message; } set { message = value; } }

        public CommandResponse(String message) {
            this.message = message;
            finishedTurn = true;
        }

        public CommandResponse(String message, bool finishedTurn) {
            this.message = message;
            this.finishedTurn = finishedTurn;
        }
    }
}
