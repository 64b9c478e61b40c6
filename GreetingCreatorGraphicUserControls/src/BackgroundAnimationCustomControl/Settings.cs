namespace GreetingCreatorGraphicUserControls.BackgroundAnimationCustomControl {
    /// <summary>
    /// A public accessable class.
    /// This class only holds a couple of static properties.
    /// Cannot be instanciated.
    /// </summary>
    public static class Settings {
        /// <summary>
        /// The speed per secund in pixels.
        /// </summary>
        public static int MaxPixelSecund = 100;
        
        /// <summary>
        /// The speed per secund in pixels.
        /// </summary>
        public static int MinPixelSecund = 60;
    }
}
