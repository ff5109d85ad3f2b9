/*
 * Outcome of a conversion log or entry, with Ok fixed at 0 and Falha at 1.
 */
namespace JalviVan.Conversor.Model.Enum
{
    public enum EnumStatusConversao
    {
        Ok = 0,
        Falha = 1
    }
}
