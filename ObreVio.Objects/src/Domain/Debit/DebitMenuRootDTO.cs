/*
 * Holds which tab the debit menu view has selected.
 */
namespace ObreVio.Objects.Domain.Debit
{

    public class DebitMenuRootDTO : IHRDTO
    {
        public int SelectedTabIndex { get; set; }
    }
}
