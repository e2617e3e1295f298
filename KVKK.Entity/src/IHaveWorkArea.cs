/*
 * Declares a string work area property; PermissionEntity is its shown implementer.
 */
namespace KVKK.Entity
{
    public interface IHaveWorkArea
    {
        string WorkArea { get; set; }
    }
}
