/*
 * Checks the ascending natural comparer on mixed names: digit runs compare by value and letters
 * ignore case, so "a" names come before "IMG" names, "a9" before "a10" and "IMG2" before "IMG10".
 */
using System.Linq;
using PhotoDateTime_ToFilename.ProcessFile_2;
using Xunit;

namespace PhotoDateTime_ToFilename.Tests
{
    public class NaturalSortComparer_Test
    {
        [Fact]
        public void Digit_Runs_Compare_By_Their_Number()
        {
            string[] names = { "IMG10.jpg", "a10.jpg", "IMG2.jpg", "a9.jpg" };

            string[] sorted = names.OrderBy(x => x, new NaturalSortComparer<string>(true)).ToArray();

            Assert.Equal(new[] { "a9.jpg", "a10.jpg", "IMG2.jpg", "IMG10.jpg" }, sorted);
        }
    }
}
