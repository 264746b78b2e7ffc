/*
 * Checks that values stored with CommonService.SetConfigValue read back unchanged, that an unknown
 * key reads as an empty string, and that each value in TypeCodeDic names a member of the TypeCodes
 * enum.
 */
using System;
using MockExamClient.Modules.Common;
using Xunit;

namespace MockExamClient.Tests
{
    public class CommonServiceTests
    {
        [Fact]
        public void ConfigValueReadsBackAndMissingKeyIsEmpty()
        {
            // The random suffix keeps this key apart from values stored by other tests or earlier
            // runs.
            string key = "TestKey" + Guid.NewGuid().ToString("N");
            CommonService.SetConfigValue(key, "值1");
            CommonService.SetConfigValue("UID", "student1");

            Assert.Equal("值1", CommonService.GetConfigValue(key));
            Assert.Equal("student1", CommonService.GetConfigValue("UID"));
            Assert.Equal("", CommonService.GetConfigValue("NoSuchKey" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void EveryMenuCodeMapsToATypeCode()
        {
            foreach (string typeCode in CommonService.TypeCodeDic.Values)
            {
                // Enum.Parse throws on a string that names no member, so the test fails at the
                // first unmatched value; the parsed result is discarded.
                Enum.Parse(typeof(TypeCodes), typeCode);
            }
        }
    }
}
