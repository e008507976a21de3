/*
 * Checks how a key action mapping table decides whether a key applies. Each mapping names a key,
 * an action, the state bits that must be absent and present, and the modifier keys that must not
 * or must be held. The table answers either by key or by action for a given state. States are
 * passed as long bit masks, so St values combine with OR.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Xunit;

namespace Tests
{
    public class KeyActionMappingsTests
    {
        private enum Act { Next, Close }
        [Flags] private enum St { None = 0, Active = 1, Open = 2 }

        private class Mapping : KeyActionMappingBase
        {
            public Mapping(Keys key, Act act, St disallowed, St required, SpecialKeys noKeys, SpecialKeys keys)
                : base(key, act, (long)disallowed, (long)required, noKeys, keys) { }
        }

        private class Mappings : KeyActionMappingsBase
        {
            public Mappings() : base(2) { }
            public override void LoadDefaultMappings()
            {
                // Right maps to Next only when Active is set, Open is clear and Alt is not held;
                // Shift is not named, so holding it still matches.
                this.Add(new Mapping(Keys.Right, Act.Next, St.Open, St.Active, SpecialKeys.Alt, SpecialKeys.None));
                this.Add(new Mapping(Keys.Escape, Act.Close, St.None, St.Open, SpecialKeys.None, SpecialKeys.None));
            }
        }

        [Fact]
        public void AKeyMapsOnlyInItsStatesWithItsModifiers()
        {
            Mappings mappings = new Mappings();
            Assert.True(mappings.IsKeyMapped(Keys.Right, (long)St.Active));
            Assert.True(mappings.IsKeyMapped(Keys.Right | Keys.Shift, (long)St.Active));
            Assert.False(mappings.IsKeyMapped(Keys.Right | Keys.Alt, (long)St.Active));
            // Active|Open is 3, and the Open bit is disallowed, so the Right mapping fails even
            // though Active is present.
            Assert.False(mappings.IsKeyMapped(Keys.Right, (long)(St.Active | St.Open)));
            Assert.False(mappings.IsKeyMapped(Keys.Right, (long)St.None));

            // Close requires Open, so the Open state (2) allows it while Active alone (1) does
            // not.
            Assert.True(mappings.IsActionAllowed(Act.Close, (long)St.Open));
            Assert.False(mappings.IsActionAllowed(Act.Close, (long)St.Active));
            Assert.Equal(2, mappings.Count);
        }
    }
}
