/*
 * Checks how Tools.CompareVersion ranks versions against AppContext.DEF_VALID_VER_NUM: a lower one
 * is OLD, an equal one EQUAL, a higher one NEW, and a malformed one ERROR.
 */
using CommonTools;
using Xunit;

namespace xe325Appli.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void CompareVersionDecidesTheSettingsReset()
        {
            Assert.Equal(Tools.COMP_VER.OLD, Tools.CompareVersion("0.06.9.9", AppContext.DEF_VALID_VER_NUM));
            Assert.Equal(Tools.COMP_VER.EQUAL, Tools.CompareVersion("0.07.0.0", AppContext.DEF_VALID_VER_NUM));
            // A two-part string is still parsed and ranks above the four-part reference.
            Assert.Equal(Tools.COMP_VER.NEW, Tools.CompareVersion("1.0", AppContext.DEF_VALID_VER_NUM));
            // Five parts is more than the comparison accepts, so it yields ERROR.
            Assert.Equal(Tools.COMP_VER.ERROR, Tools.CompareVersion("1.2.3.4.5", AppContext.DEF_VALID_VER_NUM));
        }
    }
}
