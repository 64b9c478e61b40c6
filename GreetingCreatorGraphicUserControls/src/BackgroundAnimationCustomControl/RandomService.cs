namespace GreetingCreatorGraphicUserControls.BackgroundAnimationCustomControl {
    using System;
    
    /// <summary>
    ///     A class that returns a couple of diffrent random numbers.
    /// Cannot be  instanciated.
    /// </summary>
    public static class RandomService {
        /// <summary>
        ///     The shared random number generator.
        /// </summary>
        private static readonly global::System.Random _random = new global::System.Random();
        
        /// <summary>
        ///     Return a whole random number from min (included) to max (excluded).
        /// </summary>
        /// <param name="minValue">The smallest integer allowed to be returned.</param>
        /// <param name="maxValue">The exclusive upper bound of the returned integer.</param>
        public static int RandomNumber(int minValue, int maxValue) {
            // maxValue is exclusive and equal bounds return minValue. If minValue is greater than
            // maxValue, Random.Next throws ArgumentOutOfRangeException.
            return _random.Next(minValue, maxValue);
        }
        
        /// <summary>
        ///     Get a randomw number for setting the center axel for the rotation.
        ///     Uses range 0 - 80.
        /// </summary>
        public static int GetRandomCenterX() {
            int minValue = 0;
            int maxValue = 80;
            // Returns 0 to 79; 80 is never returned.
            return _random.Next(minValue, maxValue);
        }
        
        /// <summary>
        ///     Get a randomw number for setting the angle for the rotation.
        ///     Uses range 5 - 820.
        /// </summary>
        public static int GetRandomAngle() {
            int minValue = 5;
            int maxValue = 820;
            // Returns 5 to 819 degrees, so an item may turn more than twice around.
            return _random.Next(minValue, maxValue);
        }
        
        /// <summary>
        ///     Get a number for for scaling the item that is to be minimized.
        ///     Uses range 0,060 to 0,200
        /// </summary>
        public static double GetValidRandomObjectScaleSize() {
            int minValue = 60;
            int maxValue = 200;
            // Pads to three digits, e.g. 60 gives "060", so "0.060" parses to 0.06 and 199 gives
            // 0.199. The result lies between 0.06 and 0.199.
            string digits = _random.Next(minValue, maxValue).ToString("#000");
            double returnValue;
            double.TryParse("0." + digits, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out returnValue);
            return returnValue;
        }
        
        internal static double RandomDuration(double minDuration, double maxDuration) {
            // Both bounds are rounded to whole numbers and the upper one is exclusive, so the
            // result is whole seconds. Example: 4.3 to 7.17 becomes 4 to 7 and yields 4, 5 or 6.
            return double.Parse(System.Convert.ToString(RandomService.RandomNumber(System.Convert.ToInt32(minDuration), System.Convert.ToInt32(maxDuration))) + ".0", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
