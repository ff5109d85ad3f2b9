/*
 * Lists where a conversion's data comes from. SysPDV is the only member.
 */
namespace JalviVan.Conversor.Model.Enum
{
    public enum EnumOrigemConversao
    {
        SysPDV
    }
}
