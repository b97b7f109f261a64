// Stand-in for the XNA Framework 3.1's media namespace (Microsoft.Xna.Framework.Media), for running
// the game on Mono: the game imports it and uses nothing in it.
namespace Microsoft.Xna.Framework.Media
{
    internal static class MediaNamespace { }
}
