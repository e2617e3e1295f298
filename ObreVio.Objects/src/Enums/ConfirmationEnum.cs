using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The enum value and NDBValue carry the same letter, so both must change together.
    /// </summary>
    public enum ConfirmationEnum
    {
        [NDBValue("K")]
        Accepted = 'K',

        [NDBValue("I")]
        Rejected = 'I',

        [NDBValue("B")]
        Waiting = 'B',
        // The names the HR API uses for the same answers.
        BekliyorSupervisor = Waiting,
        Onaylandi = Accepted,
        Reddedildi = Rejected,
        // Names the web UI uses; a closed request is stored as T.
        Approved = Accepted,
        [NDBValue("T")] RequestClosed = 'T'
    }
}
