/*
 * Empty base class that many of the DTO types here derive from.
 */
namespace KVKK.Objects.Domain
{
    public class KVKKDTO
    {
    }
}
