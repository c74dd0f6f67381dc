// Stand-in for the Xbox LIVE services of XNA 3.1 (Microsoft.Xna.Framework.GamerServices), which
// MonoGame does not have. Guide.IsTrialMode answers true, a trial that is not paid for; only a
// test's own call to Guide.SimulateTrialMode changes the answer. GamerServicesComponent is a
// component that does nothing more.
namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        private static bool simulateTrialMode = true;

        public static bool SimulateTrialMode
        {
            get { return simulateTrialMode; }
            set { simulateTrialMode = value; }
        }

        public static bool IsTrialMode
        {
            get { return simulateTrialMode; }
        }
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
