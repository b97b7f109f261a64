/*
 * Binds each GamePadKeys value to a single keyboard key: Add overwrites any earlier binding, and
 * Get reads it back.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    class Keymap
    {
        private Dictionary<GamePadKeys, List<Keys>> bindings;

        public Keymap()
        {
            bindings = new Dictionary<GamePadKeys, List<Keys>>();
        }

        public void Add(GamePadKeys gk, Keys k)
        {
            List<Keys> setKey = new List<Keys>();
            setKey.Add(k);
            // Removing the old entry first avoids the exception that Dictionary.Add throws on a
            // duplicate key.
            if (bindings.ContainsKey(gk))
            {
                bindings.Remove(gk);
                bindings.Add(gk, setKey);
            }
            else
            {
                bindings.Add(gk, setKey);
            }
        }

        public Keys Get(GamePadKeys gk)
        {
            // Throws KeyNotFoundException for a gk that was never added.
            return bindings[gk][0];
        }
    }
}
