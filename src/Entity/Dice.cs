using System;
using System.Threading;

namespace MazeGame.Engine.Entity {
    public class Dice {
        private int minValue;
        private int maxValue;

        public Dice(int min, int max) {
            minValue = min;
            maxValue = max;
        }

        /// <summary>
        /// Rolls from min to max, both included: Dice(1,4) gives 1 to 4.
        /// </summary>
        public int roll() {
            // A new Random is seeded from the clock on each call. The sleep spaces out
            // back-to-back rolls so they do not share a seed and repeat the same value.
            Random random = new Random();
            Thread.Sleep(50);
            // This also changes maxValue for every later roll of this Dice. Equal min and max
            // return min.
            if (minValue > maxValue)
                maxValue = minValue;
            return random.Next(minValue, maxValue + 1);
        }
    }
}
