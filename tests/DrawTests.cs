/*
 * Checks that drawing a cxGroup held as a cxObject reaches each added part exactly once, using a
 * part subclass whose Draw only counts its calls.
 */
using Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A group held as a cxObject draws each of its parts.
    /// </summary>
    public class DrawTests
    {
        class CountedPart : cxObjectPart
        {
            public int Drawn;

            public override void Draw()
            {
                Drawn++;
            }
        }

        [Fact]
        public void GroupHeldAsObjectDrawsEachPartOnce()
        {
            var group = new cxGroup(new SingleGroup());
            CountedPart left = new CountedPart(), right = new CountedPart();
            group.Objects.Add(left);
            group.Objects.Add(right);

            cxObject node = group;
            node.Draw();

            // A tuple compares both counts at once, so a part that is drawn twice or skipped fails
            // the test.
            Assert.Equal((1, 1), (left.Drawn, right.Drawn));
        }
    }
}
