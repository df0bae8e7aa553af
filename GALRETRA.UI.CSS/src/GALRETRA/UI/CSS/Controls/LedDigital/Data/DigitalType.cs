/*
 * Segment bitmask for a seven-segment LED digit. Each single segment is its own power of two from
 * 1 to 512, so digits are built by ORing segments and tested by ANDing them. The enum has no Flags
 * attribute, so ToString prints a name only for exact member values and a plain number otherwise.
 * The digit values _0 to _9 never use DotSegment or either colon segment, and each dotted variant
 * is its digit plus DotSegment.
 */
namespace GALRETRA.UI.CSS.Controls.LedDigital.Data
{
    internal enum DigitalType
    {
        /// <summary>
        /// No segment lit; ANDing with any segment gives zero.
        /// </summary>
        None = 0,

        BottomColonSegment = 1,

        BottomLeftSegment = 2,

        BottomRightSegment = 4,

        BottomSegment = 8,

        DotSegment = 16,

        MiddleSegment = 32,

        TopColonSegment = 64,

        TopLeftSegment = 128,

        TopRightSegment = 256,

        TopSegment = 512,

        /// <summary>
        /// The six outer segments: 8+4+2+512+256+128 = 910, which is _8 without MiddleSegment (32).
        /// </summary>
        _0 = BottomSegment | BottomRightSegment | BottomLeftSegment | TopSegment | TopRightSegment | TopLeftSegment,

        /// <summary>
        /// Only the two right-hand segments: 4 + 256 = 260.
        /// </summary>
        _1 = BottomRightSegment | TopRightSegment,

        _2 = BottomSegment | BottomLeftSegment | TopSegment | TopRightSegment | MiddleSegment,

        _3 = BottomSegment | BottomRightSegment | TopSegment | TopRightSegment | MiddleSegment,

        _4 = BottomRightSegment | TopLeftSegment | TopRightSegment | MiddleSegment,

        _5 = BottomSegment | BottomRightSegment | TopSegment | TopLeftSegment | MiddleSegment,

        _6 = BottomSegment | BottomRightSegment | BottomLeftSegment | TopSegment | TopLeftSegment | MiddleSegment,

        _7 = BottomRightSegment | TopSegment | TopRightSegment,

        /// <summary>
        /// Every digit segment lit: 910 | 32 = 942; the dot and colon bits stay clear.
        /// </summary>
        _8 = BottomSegment | BottomRightSegment | BottomLeftSegment | TopSegment | TopRightSegment | TopLeftSegment | MiddleSegment,

        _9 = BottomSegment | BottomRightSegment | TopSegment | TopRightSegment | TopLeftSegment | MiddleSegment,

        /// <summary>
        /// No digit uses bit 16, so each OR adds exactly 16; for example, _1_ = 260 | 16 = 276.
        /// </summary>
        _0_ = _0 | DotSegment,

        _1_ = _1 | DotSegment,

        _2_ = _2 | DotSegment,

        _3_ = _3 | DotSegment,

        _4_ = _4 | DotSegment,

        _5_ = _5 | DotSegment,

        _6_ = _6 | DotSegment,

        _7_ = _7 | DotSegment,

        _8_ = _8 | DotSegment,

        _9_ = _9 | DotSegment,
    }
}
