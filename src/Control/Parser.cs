/*
 * Splits the client's word list into one command word and the remaining argument words.
 */
using System.Collections.Generic;

namespace MazeGame.Engine.Control
{
    public class Parser
    {
        private List<string> dropWords;
        private List<string> validCommands;

        public Parser(List<string> validCommands)
        {
            dropWords = new List<string>(new string[]{
                "in", "an", "and", "the", "this", "to", "at"
            });

            this.validCommands = validCommands;
        }

        public ParsedInput Parse(List<string> rawInput)
        {
            ParsedInput parsedInput = new ParsedInput();

            foreach (string word in rawInput)
            {
                // Matching is exact and case-sensitive; if several command words appear, the last
                // one wins.
                if (validCommands.Contains(word))
                {
                    parsedInput.Command = word;
                    continue;
                }

                // Example: get the sword yields command get and argument sword, since the filler
                // word is dropped.
                if (!dropWords.Contains(word))
                {
                    parsedInput.Arguments.Add(word);
                }
            }

            return parsedInput;
        }
    }
}
