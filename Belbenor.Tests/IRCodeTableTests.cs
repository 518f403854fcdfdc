using Xunit;

namespace Belbenor.Tests
{
    /// <summary>
    /// The Quick Click code tables, looked up through the manager that IRCodeSetting uses.
    /// </summary>
    public class IRCodeTableTests
    {
        [Fact]
        public void EachDestinationTableGivesABrandsCodes()
        {
            string[] codes;
            IRCodeManager us = new ZenmeZo.IRCode_US();
            Assert.Equal(0, us.GetPPCodeLists("TV", "ADMIRAL", out codes));
            Assert.Equal(new[] { "8002", "8009", "8014", "8104", "8121" }, codes);

            IRCodeManager eu = new IRCode_EU();
            Assert.Equal(0, eu.GetPPCodeLists("TV", "DAEWOO", out codes));
            Assert.Equal(new[] { "8067", "8074", "8119", "8120" }, codes);

            IRCodeManager jpn = new IRCode_JPN();
            Assert.Equal(0, jpn.GetPPCodeLists("TV", "TOSHIBA", out codes));
            Assert.Equal(3, codes.Length);
            int nCode;
            Assert.Equal(0, jpn.GetPPCode(0, 7, 2, out nCode));
            Assert.Equal((int)FUNCTION_INDEX.TV_TOSHIBA_3, nCode);

            Assert.Equal(-1, jpn.GetPPCodeLists("TV", "NO SUCH BRAND", out codes));
        }

        [Fact]
        public void ACategoryWithoutBrandsGivesNG()
        {
            // the JPN table has no LD (category 4): its entry holds neither a name nor brands
            IRCodeManager jpn = new IRCode_JPN();
            int count, id;
            string[] names;
            Assert.Equal(-1, jpn.GetPPCodeCount(4, 0, out count));
            Assert.Equal(-1, jpn.GetPPCodeID(4, 0, 8000, out id));
            Assert.Equal(-1, jpn.GetBrandNames(null, out names));
            Assert.Equal(-1, jpn.GetPPCodeLists(null, "SONY", out names));
        }
    }
}
