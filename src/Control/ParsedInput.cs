/*
 * Holds the command word and the argument list produced from one line of input.
 */
using System;
using System.Collections.Generic;

namespace MazeGame.Engine.Control {
    public class ParsedInput {
        private String command;
        private List<String> arguments;

        public String Command {
            get {
                return command;
            }
            set {
                command = value;
            }
        }

        public List<String> Arguments {
            get {
                return arguments;
            }
            set {
                arguments = value;
            }
        }

        /// <summary>
        /// Starts with an empty list and the word "default". That word is not among
        /// CommandHandler's registered words, so CommandHandler would answer it as not a valid
        /// command.
        /// </summary>
        public ParsedInput() {
            arguments = new List<string>();
            command = "default";
        }

        public ParsedInput(string command, List<string> arguments) {
            this.command = command;
            this.arguments = arguments;
        }
    }
}
