/*
 * Lists product kinds; Undefined, as 0, is an unset field's default.
 */
namespace EARfit5.Models
{
    public enum ProductTypes
    {
        Undefined,
        Plugs,
        EarMuffs,
    }
}
