// Stand-in for the XNA Framework 3.1's gamer services (Microsoft.Xna.Framework.GamerServices), for
// running the game on Mono: there is no Guide overlay, the one save device is picked at once, and
// the marketplace answers that the game is not bought.
using System;
using System.Threading.Tasks;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    public static class Guide
    {
        private static bool simulateTrialMode = true;

        /// <summary>
        /// The marketplace's purchase check. Nothing is bought here, so it is true unless a test's
        /// own code sets SimulateTrialMode to false.
        /// </summary>
        public static bool IsTrialMode { get { return simulateTrialMode; } }

        public static bool SimulateTrialMode
        {
            get { return simulateTrialMode; }
            set { simulateTrialMode = value; }
        }

        public static bool IsVisible { get { return false; } }

        public static IAsyncResult BeginShowStorageDeviceSelector(AsyncCallback callback, object state)
        {
            TaskCompletionSource<StorageDevice> selection = new TaskCompletionSource<StorageDevice>(state);
            selection.SetResult(new StorageDevice());
            callback(selection.Task);
            return selection.Task;
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return ((Task<StorageDevice>)result).Result;
        }
    }
}
