/*
 * Debit feature value kinds: MultipleChoice is 0 and FreeText is 1.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums
{
    public enum DebitFeatureValueTypeEnum
    {

        MultipleChoice = 0,

        FreeText = 1

    }
}
