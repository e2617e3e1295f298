/*
 * Internal and External, numbered 0 and 1, each paired with an NDBValue letter.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums
{
    public enum InternalExternalEnum
    {
        [NDBValue("I")]
        Internal = 0,

        [NDBValue("D")]
        External = 1
    }
}
