using System;

namespace Intel.DAL.Builders
{
    /// <summary>
    /// Abstract class that represents a logical address.  TArgAddrs are perceived 
    /// to be the ouput of tranlsation.
    /// </summary>
    [Serializable]
    public abstract class TargAddr
    {

        private const Int16 DEFAULT_BASE_DECIMAL = 10;
        private const Int16 BASE_BINARY = 2;
        private const Int16 BASE_HEXADECIMAL = 16;

        public UInt64 Offset { get; set; }

        public abstract override string ToString();

        public virtual EAccessType AccessType { get; set; }

        /// <summary>
        /// Address type denotes what type of address the TargAddr is, i.e.
        /// Physical/Virtual.
        /// </summary>
        public EAddressType AddressType { get; protected set; }

        /// <summary>
        /// Removes prefixes like 0x, 0y.
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static string _StripPrefix(string strValue, Int32 defaultBase)
        {
            String strStripped = strValue;

            // Strings of two characters or fewer are returned unchanged, so a bare "0x" is left
            // for Convert to reject.
            if (!String.IsNullOrEmpty(strValue) && strValue.Length > 2)
            {
                Boolean bHaveValidPrefix = false;

                Char cZero = strValue[0];
                Char cOtherChar = strValue[1];

                // Check for 0.
                if (cZero == '0')
                {
                    // Now check for Y/y (bin) or X/x (hex).
                    if ("yY".IndexOf(cOtherChar) != -1)
                    {
                        bHaveValidPrefix = true;
                    }
                    else if ("bB".IndexOf(cOtherChar) != -1 && defaultBase != BASE_HEXADECIMAL)
                    {
                        bHaveValidPrefix = true;

                        // Need to make sure clients don't pass in 0bForHexADecimal
                        // When the Prefix is 0b we need to check that the rest of
                        // the string is not Octal/Decimal/Hex.
                        for (int i = 2; i < strValue.Length; ++i)
                        {
                            // A "0b" prefix is kept when any digit other than 0 or 1 follows,
                            // because "0b" then reads as the start of a hex number such as "0b12"
                            // and 'b' is a real digit.
                            if ("23456789abcdefABCDEF".IndexOf(strValue[i]) != -1)
                            {
                                //strValue is Hex, so the 0b needs to be stripped out too.
                                bHaveValidPrefix = false;
                                break;
                            }
                        }
                    }
                    else if ("xX".IndexOf(cOtherChar) != -1)
                    {
                        bHaveValidPrefix = true;
                    }
                }


                if (bHaveValidPrefix)
                {
                    // Only the two prefix characters are removed; no whitespace or suffix is
                    // touched here.
                    strStripped = strValue.Substring(2);
                }

            }

            return strStripped;
        }

        /// <summary>
        /// This method is used to Determine BaseBit based on the string's Prefix.
        /// If the string begins with the prefix: 
        ///      0y, base will be 2  -->binary
        ///      0b, base will be 2 
        ///          But if the string contains a-f or A-F, then base will be 16 --> hex
        ///          Under a defaultBase of 16, 0b is not a prefix but hex digits.
        /// If the string begins with the prefix:
        ///      0x, base will be 16 --> hex
        /// Should the string not begin with a 0, the base used will be the 
        /// defaultBase.
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="defaultBase"></param>
        /// <returns></returns>
        public static Int32 DetermineBaseFromPrefix(string strValue, Int32 defaultBase)
        {
            Int32 resultBase = defaultBase;

            // Null, empty or one-character input returns defaultBase unchanged.
            if (!String.IsNullOrEmpty(strValue) && strValue.Length > 1)
            {
                Char cZero = strValue[0];
                Char cOtherChar = strValue[1];

                // Check for 0.
                if (cZero == '0')
                {
                    // Now check for "yY" (bin) or "xX" (hex).
                    if ("yY".IndexOf(cOtherChar) != -1)
                    {
                        resultBase = BASE_BINARY;
                    }
                    else if ("bB".IndexOf(cOtherChar) != -1 && defaultBase != BASE_HEXADECIMAL)
                     {
                        resultBase = BASE_BINARY;

                        // When the Prefix is 0b we need to check if the rest of
                        // the string might be binary or hex. 
                        for (int i = 2; i < strValue.Length; ++i)
                        {
                            // This list must match the one in _StripPrefix; if they differ, the
                            // base chosen and the text converted disagree and "0b" is either left
                            // in or removed in the wrong cases.
                            if ("23456789abcdefABCDEF".IndexOf(strValue[i]) != -1)
                            {
                                resultBase = BASE_HEXADECIMAL; 
                                break;
                            }
                        }
                    }
                    else if ("xX".IndexOf(cOtherChar) != -1)
                    {
                        resultBase = BASE_HEXADECIMAL;
                    }
                    else
                    {
                        // Now check if the first char was a 0, second was not hex, but rest of string might be.
                        for (int i = 2; i < strValue.Length; ++i)
                        {
                            // A leading 0 followed by a non-prefix character switches to hex only
                            // when a letter a-f appears from the third character on; "0123" keeps
                            // the default base, while "09ab" becomes hex.
                            if ("abcdefABCDEF".IndexOf(strValue[i]) != -1)
                            {
                                resultBase = BASE_HEXADECIMAL;
                                break;
                            }
                        }
                    }
                }
            }

            // Return resultBase.
            return resultBase;
        }

        /// <summary>
        /// 64-bit conversion that takes into account the prefix in the caller 
        /// provided string.
        /// </summary>
        /// <param name="strNumber"></param>
        /// <param name="numberBase"></param>
        /// <returns></returns>
        public static UInt64 ToUInt64(string strNumber, Int32 numberBase)
        {
            // Disregard passed in Base if string has Prefix.
            Int32 baseFromPrefix = DetermineBaseFromPrefix(strNumber, numberBase);
            // Strip out the Prefix for conversion to satisfy .Net.
            strNumber = _StripPrefix(strNumber, numberBase);
            // Convert.ToUInt64 accepts only bases 2, 8, 10 and 16, and throws FormatException on
            // digits invalid for the chosen base and OverflowException above UInt64.MaxValue.
            return Convert.ToUInt64(strNumber, baseFromPrefix);
        }

        public static TargAddr FromString(string strAddr)
        {
            string strTail;
            string[] arrStrings;
            UInt16 u2Base = (UInt16)DEFAULT_BASE_DECIMAL;

            // Grab the tail end of the address so we can fish out the letter at
            // the end.
            strTail = strAddr.Substring(strAddr.Length - 1);

            // Suffix checks run before the colon split, so "0x10:0x2000P" reaches the physical
            // branch and then fails to convert because the colon is still in the text.
            if (strTail.ToUpper() == "L")
            {
                // TrimEnd removes every trailing 'l'/'L', not just one, so "0x100LL" parses the
                // same as "0x100L".
                strAddr = strAddr.TrimEnd(new char[] { 'l', 'L' });
                strAddr = strAddr.Trim();

                // Suffixed forms default to base 10, so "1000P" is decimal 1000 (0x3E8) while
                // "0x1000P" is hex 4096; only a prefix switches the base.
                return new TargAddrLinear(TargAddr.ToUInt64(strAddr, DEFAULT_BASE_DECIMAL));
            }
            else if (strTail.ToUpper() == "P")
            {
                strAddr = strAddr.TrimEnd(new char[] { 'p', 'P' });
                strAddr = strAddr.Trim();

                return new TargAddrPhysical(TargAddr.ToUInt64(strAddr, DEFAULT_BASE_DECIMAL));
            }
            else if (strAddr.Length > 3 && strAddr.Substring(strAddr.Length - 3).ToUpper() == "GPA")
            {
                // Only the last three characters are removed, unlike the L and P branches which
                // trim repeated suffix letters.
                strAddr = strAddr.Substring(0, strAddr.Length - 3);
                strAddr = strAddr.Trim();

                return new TargAddrGuestPhysical(TargAddr.ToUInt64(strAddr, DEFAULT_BASE_DECIMAL));
            }

            // Colon-separated forms are segmented virtual addresses: two fields are
            // selector:offset and three are LDT:selector:offset; four or more fall through to the
            // one-field branch and fail to convert.
            arrStrings = strAddr.Split(new Char[]{ ':' });

            if (arrStrings.Length > 0)
            {
                // The base is taken from the first field only and then passed as the default for
                // every field; a field with its own prefix still overrides it, so "0x10:2000"
                // reads the offset 2000 as hex 0x2000.
                u2Base = (UInt16)DetermineBaseFromPrefix(arrStrings[0], u2Base);
            }

            if (arrStrings.Length == 2)
            {
                string strSegSelector = arrStrings[0];
                string strOffset = arrStrings[1];

                // The selector is parsed as 64 bits and cast to ushort without a checked context,
                // so values above 0xFFFF are silently truncated, e.g. 0x12345 becomes 0x2345.
                UInt64 u8SegSelector = TargAddr.ToUInt64( strSegSelector, u2Base );
                UInt64 u8Offset = TargAddr.ToUInt64( strOffset, u2Base );

                return new TargAddr2FldVirtual( (ushort)u8SegSelector, u8Offset );
            }
            else if (arrStrings.Length == 3)
            {
                string strLDTSelector = arrStrings[0];
                string strSegSelector = arrStrings[1];
                string strOffset = arrStrings[2];

                // Both selectors are truncated to 16 bits by the casts below, the same way as in
                // the two-field case.
                UInt64 u8LDTSelector = TargAddr.ToUInt64( strLDTSelector, u2Base );
                UInt64 u8SegSelector = TargAddr.ToUInt64( strSegSelector, u2Base );
                UInt64 u8Offset = TargAddr.ToUInt64( strOffset, u2Base );

                return new TargAddr3FldVirtual((ushort) u8LDTSelector, 
                    (ushort)u8SegSelector, u8Offset);
            }
            else
            {
                // An address with no suffix and no colons becomes a code-side virtual address,
                // parsed as decimal unless it carries a prefix.
                return new TargAddr1FldCodeVirtual(TargAddr.ToUInt64( strAddr, DEFAULT_BASE_DECIMAL ));
            }
        }

        protected TargAddr()
        {
        }
    }

    /// <summary>
    /// TargAddrLinear 
    /// </summary>
    [Serializable]
    public class TargAddrLinear : TargAddr
    {
        public override string ToString()
        {
            // The offset is always written as 16 hex digits with a 0x prefix plus a suffix, so
            // FromString reads the output back as the same kind of address.
            return string.Format("0x{0:X16}", Offset) + "L";
        }

        public TargAddrLinear(UInt64 LinAddrOffset)
            : base()
        {
            Offset = LinAddrOffset;
            AddressType = EAddressType.TargAddrLinear;
        }
    }
    /// <summary>
    /// TargAddrPhysical, 
    /// </summary>
    [Serializable]
    public class TargAddrPhysical : TargAddr
    {
        public override string ToString()
        {
            return string.Format("0x{0:X16}", Offset) + "P";
        }

        public TargAddrPhysical(UInt64 phyAddrOffset)
            : base()
        {
            Offset = phyAddrOffset;
            AddressType = EAddressType.TargAddrPhysical;
        }
    }

    [Serializable]
    public class TargAddrGuestPhysical : TargAddr
    {
        public override string ToString()
        {
            return string.Format("0x{0:X16}", Offset) + "gpa";
        }
        
        public TargAddrGuestPhysical(UInt64 offset)
            : base()
        {
            Offset = offset;
            AddressType = EAddressType.TargAddrGuestPhysical;
        }
    }

    /// <summary>
    /// Parent class of TargAddr2FldVirtual and TargAddr3FldVirtual.
    /// </summary>
    [Serializable]
    public abstract class TargAddrVirtual: TargAddr
    {
        protected TargAddrVirtual()
        {
        }
    }

    /// <summary>
    /// 2FldVirtual Address.  Has a segment selector and an offset.
    /// </summary>
    [Serializable]
    public class TargAddr2FldVirtual : TargAddrVirtual
    {
        public virtual UInt16 SegSelector { get; set; }

        public override string ToString()
        {
            // Only the offset carries 0x; when FromString reads this back, the selector's prefix
            // sets hex for the offset field too.
            return String.Format("0x{0:X}:{1:X16}", SegSelector, Offset);
        }

        public TargAddr2FldVirtual(UInt16 segSel, UInt64 offset)
            : base()
        {
            Offset = offset;
            SegSelector = segSel;
            AddressType = EAddressType.TargAddr2FldVirtual;
        }
    }

    /// <summary>
    /// 3FldVirtualAddress.  Has an LDT, segment selector and offset.
    /// </summary>
    [Serializable]
    public class TargAddr3FldVirtual : TargAddrVirtual
    {
        public virtual UInt16 SegSelector { get; set; }

        /// <summary>
        /// LDT = Local Descriptor Table
        /// </summary>
        public UInt16 LdtSelector { get; set; }

        public override string ToString()
        {
            // As in the two-field form, the leading 0x on the LDT selector makes every field parse
            // as hex when the string is read back.
            return String.Format("0x{0:X}:{1:X}:{2:X16}", LdtSelector, SegSelector, Offset);
        }

        public TargAddr3FldVirtual(UInt16 ldtSel, UInt16 segSel, UInt64 offset)
            : base()
        {
            Offset = offset;
            LdtSelector = ldtSel;
            SegSelector = segSel;
            AddressType = EAddressType.TargAddr3FldVirtual;
        }
    }

    /// <summary>
    /// TargAddr1FldCodeVirtual - 
    /// </summary>
    [Serializable]
    public class TargAddr1FldCodeVirtual : TargAddrVirtual
    {

        /// <summary>
        /// The getter is fixed to InstSide and there is no setter override, so setting AccessType
        /// stores into the base property while reads still return InstSide.
        /// </summary>
        public override EAccessType AccessType
        {
            get
            {
                return EAccessType.InstSide;
            }
        }

        public override string ToString()
        {
            // This output has no suffix or colon, so FromString turns it back into a code-side
            // virtual address.
            return String.Format("0x{0:X16}", Offset);
        }

        public TargAddr1FldCodeVirtual(UInt64 offset)
            : base()
        {
            Offset = offset;
            AddressType = EAddressType.TargAddr1FldCodeVirtual;
        }
    }

    /// <summary>
    ///  TargAddr1FldDataVirtual -
    /// </summary>
    [Serializable]
    public class TargAddr1FldDataVirtual : TargAddrVirtual
    {
        /// <summary>
        /// The getter is fixed to DataSide; a value assigned through the base setter is never
        /// returned.
        /// </summary>
        public override EAccessType AccessType
        {
            get
            {
                return EAccessType.DataSide;
            }
        }

        public override string ToString()
        {
            // FromString turns this text into a code-side address rather than a data-side one,
            // because the text has no marker for the access type.
            return String.Format("0x{0:X16}", Offset);
        }

        public TargAddr1FldDataVirtual(UInt64 offset)
            : base()
        {
            Offset = offset;
            AddressType = EAddressType.TargAddr1FldDataVirtual;
        }
    }

    /// <summary>
    ///  TargAddr1FldStackVirtual -
    /// </summary>
    [Serializable]
    public class TargAddr1FldStackVirtual : TargAddrVirtual
    {
        /// <summary>
        /// The getter is fixed to StackSide; a value assigned through the base setter is never
        /// returned.
        /// </summary>
        public override EAccessType AccessType
        {
            get
            {
                return EAccessType.StackSide;
            }
        }

        public override string ToString()
        {
            // As with the data-side form, FromString reads this text back as a code-side address.
            return String.Format("0x{0:X16}", Offset);
        }


        public TargAddr1FldStackVirtual(UInt64 offset)
            : base()
        {
            Offset = offset;
            AddressType = EAddressType.TargAddr1FldStackVirtual;
        }
    }

    public enum EAccessRule
    {
        CacheCoherent,
        CacheOnly,
        UnCached
    }

    ///
    /// Type list for <arg> ltype=" type="EAccessType"
    ///
    public enum EAccessType
    {
        /// <summary>
        /// Auto is zero, so it is the default access type for any address class that does not
        /// override AccessType.
        /// </summary>
        Auto = 0,
        DataSide,
        InstSide,
        StackSide,
    }

    ///
    /// Type list for <arg> ltype=" type="EAccessWidth"
    ///
    public enum EAccessWidth
    {
        /// <summary>
        /// Each member's value is its width in bits, for example Dword = 32, which is 4 bytes.
        /// </summary>
        Byte = 8,
        Word = 16,
        Dword = 32,
        Qword = 64,
        DQword = 128,
    }

    /// <summary>
    /// English list for <retval> ltype=" type="EAddressType"
    /// Includes TargAddr1FldCodeVirtual for Code and TargAddr1FldDataVirtual
    /// for Data.
    /// </summary>
    public enum EAddressType
    {
        TargAddrLinear,
        TargAddrPhysical,
        TargAddrGuestPhysical,
        TargAddr2FldVirtual,
        TargAddr3FldVirtual,
        TargAddr1FldCodeVirtual,
        TargAddr1FldDataVirtual,
        TargAddr1FldStackVirtual
    }

    ///
    /// Type list for <retval> ltype=" type="EMemoryOperation"
    ///
    public enum EMemoryOperation
    {
        Read = 0, Write = 1,
    }

    public enum EMemoryType
    {
        Memory,
        IO
    }

    public enum EOperationType
    {
        Memory,
        IO,
        VM,
        VMCSPtr,
        Invd,
        WbInvd,
        Misc,
    }

    public enum EPageSize
    {
        /// <summary>
        /// Page4KB is zero, so it is the default value of an uninitialised field of this type.
        /// </summary>
        Page4KB = 0,
        Page4MB,
        Page2MB,
        Page1GB,
        Page4KBor2MB,
        Invalid
    }

    public enum ETemporality
    {
        Temporal,
        NonTemporal,
        RequestNonTemporal
    }

    /**
     * @interface IBuilderMemAddr
     * @brief The IBuilderMemAddr interface is the entry point for performing memory accesses.
     * @see Intel.DAL.Builders.IBuilderMemAddr
     */
    public interface IBuilderMemAddr
    {
        /*------------------------------
         * Address Translation Methods
         ------------------------------*/
        /**
         * @method	TranslateTo( EAddressType destAddrType, TargAddr sourceAddr )
         * @brief	Use item <param name="destAddrType"> to specify the address type that the source address item <param name="sourceAddr"> should be
         *			translated to
         * @return	void 
         */
        void TranslateTo(Intel.DAL.Builders.EAddressType destAddrType, Intel.DAL.Builders.TargAddr sourceAddress);

        /*------------------------------
         * Memory Ceiling Method
         ------------------------------*/
        /**
         * @method	MemCeiling(startAddress)
         * @brief	Searches downward in the memory space to find the top of the hole that contains
         the address <arg>startAddress</arg>, and returns it in <retval>sceiling</retval>.
         * @return	void 
         */
        void MemCeiling(Intel.DAL.Builders.TargAddr startAddress);


        /*------------------------------
         * Memory Access Methods
         ------------------------------*/

        /**
         * @method	MemRead( memoryAddress, u4ByteCount )
         * @brief	Reads <arg>u4ByteCount</arg> bytes from item <param name="memoryAddress">.
         * <br>
         * <p>This method is overloaded.</p>
         * @return	void 
         */
        void MemRead(Intel.DAL.Builders.TargAddr memoryAddress, uint u4ByteCount);

        /**
         * @method	MemRead( memoryAddress, numAccess, accessWidth )
         * @brief	Reads <arg>numAccess</arg> number of items of type accessWidth, from item <param name="memoryAddress">.
         * <br>
         * <p>This method is overloaded.</p>
         * @return	void 
         */
        void MemRead(Intel.DAL.Builders.TargAddr memoryAddress, uint u4NumAccess, Intel.DAL.Builders.EAccessWidth eAccessWidth);

        /**
         * @method	MemRead( memoryAddress, numAccess, accessWidth, eAccessRule, eTemporality, filterBPs )
         * @brief	Reads <arg>numAccess</arg> number of items of type accessWidth, from item <param name="memoryAddress"> according to specified eAccessRule,
         *		eTemporality and filterBPs
         * <br>
         * <p>This method is overloaded.</p>
         * @return	void 
         */
        void MemRead(Intel.DAL.Builders.TargAddr memoryAddress, uint u4NumAccess, Intel.DAL.Builders.EAccessWidth eAccessWidth, Intel.DAL.Builders.EAccessRule eAccessRule, Intel.DAL.Builders.ETemporality eTemporality, bool bfilterBPs);

        /**
         * @method	Read( TargetStatePackage )
         * @brief	Uses the TargetStatePackage item to read locations from memory.
         * <br>
         * @return	void
         */

        void Read(Intel.DAL.Services.TargetState.TargetStatePackage TargetStatePackage);

        /**
         * @method	MemWrite( memoryAddress, bdWriteData )
         * @brief	Writes bdWriteData to memoryAddress.
         * <br>
         * <p>This method is overloaded.</p>
         * @return	void 
         */
        [Intel.DAL.Builders.Private.LogicalBuilders.SchemaGenerationFlags(true, false)]
        void MemWrite(Intel.DAL.Builders.TargAddr memoryAddress, Intel.DAL.Common.BinaryUtilities.BitData bdWriteData);

        /**
         * @method	MemWrite( memoryAddress, bdWriteData, eAccessWidth )
         * @brief	Writes bdWriteData to memoryAddress using eAccessWidth wide accesses.
         * <br>
         * <p>This method is overloaded.</p>
         * @return	void 
         */
        [Intel.DAL.Builders.Private.LogicalBuilders.SchemaGenerationFlags(true, false)]
        void MemWrite(Intel.DAL.Builders.TargAddr memoryAddress, Intel.DAL.Common.BinaryUtilities.BitData bdWriteData, Intel.DAL.Builders.EAccessWidth eAccessWidth);

        /**
         * @method	MemWrite( memoryAddress, bdWriteData, eAccessWidth, eAccessRule, eTemporality, filterBPs )
         * @brief	Writes bdWriteData to memoryAddress according to specified eAccessRule,
         *		eTemporality and filterBPs
         * <br>
         * <p>This method is overloaded.</p>
         * @return	void 
         */
        [Intel.DAL.Builders.Private.LogicalBuilders.SchemaGenerationFlags(true, false)]
        void MemWrite(Intel.DAL.Builders.TargAddr memoryAddress, Intel.DAL.Common.BinaryUtilities.BitData bdWriteData, Intel.DAL.Builders.EAccessWidth eAccessWidth, Intel.DAL.Builders.EAccessRule eAccessRule, Intel.DAL.Builders.ETemporality eTemporality, bool bfilterBPs);

        /**
         * @method	Write( TargetStatePackage, bdWriteData )
         * @brief	Uses the TargetStatePackage item to write a value to memory.
         * <br>
         * @return	void
         */
        [Intel.DAL.Builders.Private.LogicalBuilders.SchemaGenerationFlags(true, false)]
        void Write(Intel.DAL.Services.TargetState.TargetStatePackage TargetStatePackage, Intel.DAL.Common.BinaryUtilities.BitData bdWriteData);

        /*-------------------
         * I/O Access Methods
         --------------------*/

        /**
         * @method	IORead(u4PortAddress, eAccessWidth)
         * @brief	Reads <arg>eAccessWidth</arg> wide data from port <arg>u4PortAddress</arg>.
         *                  <br>
         * @return	void 
         */
        void IORead(uint u4PortAddress, Intel.DAL.Builders.EAccessWidth eAccessWidth);

        /**
         * @method	IOWrite(u4PortAddress, eAccessWidth, bdWriteData)
         * @brief	Writes <arg>bdWriteData</arg>, a <arg>eAccessWidth</arg> entity, 
         *              to port address <arg>u4PortAddress</arg>.
         *              <br>
         * @return	void 
         */
        [Intel.DAL.Builders.Private.LogicalBuilders.SchemaGenerationFlags(true, false)]
        void IOWrite(uint u4PortAddress, Intel.DAL.Builders.EAccessWidth eAccessWidth, Intel.DAL.Common.BinaryUtilities.BitData bdWriteData);

        /**
        * @method	VMRead( u2VMCSIndex )
        * @brief	Reads <arg>u2VMCSIndex</arg> WORD from the VMCS.
        *                  <br>
        * @return	void 
        */
        void VMRead(Intel.DAL.Common.BinaryUtilities.BitData u2VMCSIndex);

        /**
         * @method	VMWrite( u2VMCSIndex, bdWriteValue )
         * @brief	Writes <arg>bdWriteValue</arg> to the <arg>u2VMCSIndex</arg> field of the VMCS.
         *                  <br>
         * @return	void 
         */
        [Intel.DAL.Builders.Private.LogicalBuilders.SchemaGenerationFlags(true, false)]
        void VMWrite(Intel.DAL.Common.BinaryUtilities.BitData u2VMCSIndex, Intel.DAL.Common.BinaryUtilities.BitData bdWriteValue);

        /**
         * @method	ReadVMCSPointer( vmcsPointer )
         * @brief	Retrieves the physical address of the stored VMCS, which was specified by item <param name="vmcsPointer">.
         *                  <br>
         * @return	void 
         */
        void ReadVMCSPointer(System.String vmcsPointer);

        /*-----------------------------------
         * INVD/WBINVD Instructions Methods
         ------------------------------------*/

        /**
         * @method	Invalidate( WriteBack )
         * @brief	Invalidates (flushes) the processor's internal caches and issues a special-function bus cycle that directs external caches to also 
         *      be invalidated (flushed). Data held in internal caches is not written back to main memory. The exception to this is that item bit 2 
         *      of the CPUID feature flags, writeback/no-writeback, determines whether the data is then to be written back, before the cache is 
         *      evaluated in this operation. <br> <br> After executing this instruction, the processor does not wait for the external caches to 
         *      complete their flushing operation before proceeding with instruction execution. It is the responsibility of hardware to respond to 
         *      the cache flush signal.<br>
        * <br>
         * @return	void 
         */
        [Intel.DAL.Builders.Private.LogicalBuilders.SchemaGenerationFlags(true, false)]
        void Invalidate(bool bWriteback);

        /*-------------------------------
         * External Debugger Port Methods
         --------------------------------*/

        void EDbgRead(TargAddr address);

        [Intel.DAL.Builders.Private.LogicalBuilders.SchemaGenerationFlags(true, false)]
        void EDbgWrite(TargAddr address, Intel.DAL.Common.BinaryUtilities.BitData bdWriteValue);

        /*--------------------
         * SGX-supported Methods
         ---------------------*/

        void GetEPCM(Intel.DAL.Builders.TargAddr address);

        void GetSECS(Intel.DAL.Builders.TargAddr address);

        void GetTCS(Intel.DAL.Builders.TargAddr address);

        void GetSSA(Intel.DAL.Builders.TargAddr address);

        void SetDebugOptin(TargAddr address);

    }
}
