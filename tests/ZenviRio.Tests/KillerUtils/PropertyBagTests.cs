using KillerUtils.ETW;
using Xunit;

namespace ZenviRio.Tests.KillerUtils
{
    public class PropertyBagTests
    {
        [Fact]
        public void TypedReadsConvertNumbersAndFailOnMissingOrUnconvertibleValues()
        {
            // As IntelligenceEvents_UX_Data fills it: database columns as long, JSON numbers as int.
            var bag = new PropertyBag { { "EventType", 30L }, { "UP", 2500000 }, { "Name", "home" }, { "IsLPV6", true } };
            Assert.True(bag.TryGetValue("UP", out long up));
            Assert.Equal(2500000L, up);
            Assert.True(bag.TryGetValue<int>("EventType", out int type));
            Assert.Equal(30, type);
            Assert.True(bag.TryGetValue<bool>("IsLPV6", out bool v6) && v6);
            Assert.False(bag.TryGetValue<long>("Name", out long name));
            Assert.Equal(0L, name);
            Assert.False(bag.TryGetValue("Missing", out string missing));
            Assert.Null(missing);
        }
    }
}
