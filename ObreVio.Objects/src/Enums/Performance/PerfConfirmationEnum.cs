using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    /// <summary>
    /// Values run in approval order from 0 to 4; the Turkish comments name each stage.
    /// </summary>
    public enum PerfConfirmationEnum
    {
        //Hedefler Tanımlanıyor !!!
        TargetsDefining = 0,
        //Onay Aşamasında
        Waiting = 1,
        //Personel Tarafından Onaylandı!!!
        ConfirmedbyEmployee = 2,
        //Bir Üst Amir Tarafından Onaylandı!!!
        ConfirmedbySupervisor = 3,
        //Son Onay
        LastConfirmation = 4,
    }
}
