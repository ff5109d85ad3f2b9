/*
 * Registration types, numbered in steps of ten from 10 to 60 instead of the default sequence.
 */
namespace JalviVan.Conversor.Model.Enum
{
    /// <summary>
    /// Tipos de cadastros
    /// </summary>
    public enum EnumTpCadastro
    {
        Funcionario = 10,
        Representante = 20,
        Cliente = 30,
        Fornecedor = 40,
        Transportadora = 50,
        ClientePotencial = 60,
    }
}
