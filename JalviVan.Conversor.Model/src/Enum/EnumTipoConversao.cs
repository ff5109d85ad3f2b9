/*
 * Kinds of conversion, Produto and Cadastro, which take the default values 0 and 1.
 */
namespace JalviVan.Conversor.Model.Enum
{
    public enum EnumTipoConversao
    {
        Produto,
        Cadastro
    }
}
