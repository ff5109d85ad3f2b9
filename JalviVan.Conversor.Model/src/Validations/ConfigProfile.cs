/*
 * Validates a ConfigModel with FluentValidation, rejecting a null, empty or whitespace Senha,
 * CanalDeLeitura or CanalDeEscrita; FTP, Usuario and the other settings are not checked here.
 */
using FluentValidation;
using JalviVan.Conversor.Model;

namespace JalviVan.Conversor.Model.Validations
{
    public class ConfigProfile : AbstractValidator<ConfigModel>
    {
        public ConfigProfile()
        {
            RuleFor(x => x.Senha).NotEmpty().WithMessage("A Senha do FTP é um campo obrigatório!");
            RuleFor(x => x.CanalDeLeitura).NotEmpty().WithMessage("O Canal de leitura do FTP é um campo obrigatório!");
            RuleFor(x => x.CanalDeEscrita).NotEmpty().WithMessage("O Canal de escrita FTP é um campo obrigatório!");
        }
    }
}
