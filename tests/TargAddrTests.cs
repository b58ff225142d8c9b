/*
 * xUnit tests that pin down how TargAddr.FromString turns text into address classes and how number
 * prefixes choose a base. They also check that ToString output parses back to the same text and
 * that one-field virtual addresses keep their access side. Reflection checks which IBuilderMemAddr
 * methods carry SchemaGenerationFlags, and a final theory checks that malformed text throws.
 */
using System;
using System.Linq;
using System.Reflection;
using Intel.DAL.Builders;
using Intel.DAL.Builders.Private.LogicalBuilders;
using Xunit;

namespace Builders.Tests
{
    public class TargAddrTests
    {
        /// <summary>
        /// Without a base prefix, "1000P" is read as decimal, so the offset is 0x3E8. The part
        /// after a colon is read as hex, so "0B10" there gives 0xB10, not binary. A segment of
        /// 0x12345 prints as 0x2345, and "4096" with no suffix becomes the code-side one-field
        /// class.
        /// </summary>
        [Theory]
        [InlineData("0x1000L", typeof(TargAddrLinear), 0x1000UL, "0x0000000000001000L")]
        [InlineData("1000P", typeof(TargAddrPhysical), 1000UL, "0x00000000000003E8P")]
        [InlineData("0x2000gpa", typeof(TargAddrGuestPhysical), 0x2000UL, "0x0000000000002000gpa")]
        [InlineData("0x10:2000", typeof(TargAddr2FldVirtual), 0x2000UL, "0x10:0000000000002000")]
        [InlineData("0x10:0B10", typeof(TargAddr2FldVirtual), 0xB10UL, "0x10:0000000000000B10")]
        [InlineData("0x12345:0x10", typeof(TargAddr2FldVirtual), 0x10UL, "0x2345:0000000000000010")]
        [InlineData("1:2:3", typeof(TargAddr3FldVirtual), 3UL, "0x1:2:0000000000000003")]
        [InlineData("4096", typeof(TargAddr1FldCodeVirtual), 0x1000UL, "0x0000000000001000")]
        public void FromStringGivesEachFormItsClassAndValues(String strAddr, Type expectedType, UInt64 u8Offset, String strText)
        {
            TargAddr addr = TargAddr.FromString(strAddr);

            Assert.IsType(expectedType, addr);
            Assert.Equal(u8Offset, addr.Offset);
            Assert.Equal(strText, addr.ToString());
        }

        /// <summary>
        /// "0b12" falls back to base 16 because 2 is not a binary digit, giving 0xB12. A leading 0
        /// with default base 8 stays octal, so "0123" is 1*64+2*8+3 = 83.
        /// </summary>
        [Theory]
        [InlineData("0x1F", 10, 16, 0x1FUL)]
        [InlineData("0y101", 10, 2, 5UL)]
        [InlineData("0b101", 10, 2, 5UL)]
        [InlineData("0b12", 10, 16, 0xB12UL)]
        [InlineData("09ab", 10, 16, 0x9ABUL)]
        [InlineData("0123", 8, 8, 83UL)]
        [InlineData("777", 8, 8, 511UL)]
        public void PrefixSetsTheBase(String strNumber, Int32 defaultBase, Int32 expectedBase, UInt64 u8Expected)
        {
            Assert.Equal(expectedBase, TargAddr.DetermineBaseFromPrefix(strNumber, defaultBase));
            Assert.Equal(u8Expected, TargAddr.ToUInt64(strNumber, defaultBase));
        }

        [Fact]
        public void ToStringReadsBackAsTheSameAddress()
        {
            TargAddr[] addrs =
            {
                new TargAddrLinear(0x1000), new TargAddrPhysical(0x2000), new TargAddrGuestPhysical(0x3000),
                new TargAddr2FldVirtual(0x10, 0x4000), new TargAddr3FldVirtual(0x1, 0x2, 0x5000),
                new TargAddr1FldCodeVirtual(0x6000), new TargAddr1FldDataVirtual(0x7000), new TargAddr1FldStackVirtual(0x8000)
            };

            foreach (TargAddr addr in addrs)
            {
                TargAddr readBack = TargAddr.FromString(addr.ToString());
                // Data-side and stack-side addresses parse back as TargAddr1FldCodeVirtual, so for
                // them only the text, not the class, is compared.
                Type expectedType = addr is TargAddr1FldDataVirtual || addr is TargAddr1FldStackVirtual
                    ? typeof(TargAddr1FldCodeVirtual) : addr.GetType();

                Assert.IsType(expectedType, readBack);
                Assert.Equal(addr.ToString(), readBack.ToString());
            }
        }

        [Fact]
        public void OneFieldVirtualAddressesKeepTheirAccessSide()
        {
            TargAddr[] addrs = { new TargAddr1FldCodeVirtual(0), new TargAddr1FldDataVirtual(0), new TargAddr1FldStackVirtual(0) };
            EAccessType[] expected = { EAccessType.InstSide, EAccessType.DataSide, EAccessType.StackSide };
            TargAddr linear = new TargAddrLinear(0);

            // A linear address starts at Auto and keeps whatever side is set, while each one-field
            // virtual class below ignores being set to Auto and reports its own fixed side.
            Assert.Equal(EAccessType.Auto, linear.AccessType);
            linear.AccessType = EAccessType.DataSide;
            Assert.Equal(EAccessType.DataSide, linear.AccessType);
            for (int i = 0; i < addrs.Length; ++i)
            {
                addrs[i].AccessType = EAccessType.Auto;
                Assert.Equal(expected[i], addrs[i].AccessType);
            }
        }

        [Fact]
        public void OnlyMethodsThatChangeTheTargetCarrySchemaGenerationFlags()
        {
            // Every public IBuilderMemAddr method named here must carry the attribute, with
            // FirstFlag true and SecondFlag false, and every other method must carry none.
            String[] changing = { "MemWrite", "Write", "IOWrite", "VMWrite", "Invalidate", "EDbgWrite" };

            foreach (MethodInfo method in typeof(IBuilderMemAddr).GetMethods())
            {
                SchemaGenerationFlags flags = method.GetCustomAttribute<SchemaGenerationFlags>();

                Assert.Equal(changing.Contains(method.Name), flags != null);
                if (flags != null)
                {
                    Assert.True(flags.FirstFlag);
                    Assert.False(flags.SecondFlag);
                }
            }
        }

        /// <summary>
        /// Seventeen hex digits need 65 bits, so the second case overflows UInt64. A segment form
        /// with a suffix, and four colon-separated fields, are both rejected as format errors.
        /// </summary>
        [Theory]
        [InlineData("0xZZ", typeof(FormatException))]
        [InlineData("0x1FFFFFFFFFFFFFFFF", typeof(OverflowException))]
        [InlineData("0x10:0x2000P", typeof(FormatException))]
        [InlineData("1:2:3:4", typeof(FormatException))]
        public void BadTextThrows(String strAddr, Type expectedException)
        {
            Assert.Throws(expectedException, () => TargAddr.FromString(strAddr));
        }
    }
}
