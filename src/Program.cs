namespace Flatland
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (FlatlandGame game = new FlatlandGame())
            {
                game.Run();
            }
        }
    }
#endif
}
