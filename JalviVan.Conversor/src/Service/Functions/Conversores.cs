using AutoMapper;
using Newtonsoft.Json;
using JalviVan.Conversor.Service.Extensions;
using JalviVan.Conversor.Service.Extensions.Attributes;
using JalviVan.Conversor.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SysPDV = JalviVan.Conversor.Model.Sys;

namespace JalviVan.Conversor.Service.Functions
{
    public static class Conversores
    {
        public static class SysPdv
        {
            /// <summary>
            ///     Converter os registros do arquivo de entrada, para o tipo informado
            /// </summary>
            /// <typeparam name="T">Tipo deste registro</typeparam>
            /// <typeparam name="U">Tipo que deverá ser convertida conteúdo</typeparam>
            /// <param name="reader">Conteúdo do arquivo</param>
            /// <returns>Lista convertida</returns>
            public static ICollection<U> ObterConversao<T, U>(StreamReader reader)
            {
                try
                {
                    List<T> lista = new List<T>();

                    while (!reader.EndOfStream) lista.Add(EfetuarLeitura<T>(reader.ReadLine()));


                    // Each line is read as T, then converted to U through UseOperator; a failure on
                    // any line reaches the caller.
                    return lista.Select(x => x.UseOperator<U, T>()).ToList();
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            ///     Converter os registros do arquivo de entrada, para o tipo informado
            /// </summary>
            /// <typeparam name="U">Tipo que deverá ser convertida conteúdo</typeparam>
            /// <param name="reader">Conteúdo do arquivo</param>
            /// <returns>Lista convertida</returns>
            public static ICollection<U> ObterConversao<U>(StreamReader reader)
            {
                // Unlike the T-to-U overload, a failure here returns the records already read,
                // unconverted, rather than reaching the caller.
                List<U> lista = new List<U>();

                if (reader == null)
                    return lista;

                try
                {
                    while (!reader.EndOfStream) lista.Add(EfetuarLeitura<U>(reader.ReadLine()));


                    // Converts U to U, so the UseOperator pass still runs on every record even
                    // though the type stays the same.
                    return lista.Select(x => x.UseOperator<U, U>()).ToList();
                }
                catch
                {
                    return lista;
                }
            }

            /// <summary>
            ///     Converter os registros do arquivo de entrada, para o tipo informado
            /// </summary>
            /// <typeparam name="U">Tipo que deverá ser convertida conteúdo</typeparam>
            /// <param name="registros">Registro do arquivo</param>
            /// <returns>Lista convertida</returns>
            public static ICollection<U> ObterConversao<U>(List<String> registros, Boolean fromJson)
            {
                List<U> lista = new List<U>();

                if (registros == null)
                    return lista;

                try
                {
                    foreach (var content in registros)
                    {
                        // With fromJson each entry must be a whole JSON object; otherwise it is a
                        // fixed-width line parsed by SysParse positions.
                        if (fromJson)
                            lista.Add(JsonConvert.DeserializeObject<U>(content));
                        else
                            lista.Add(EfetuarLeitura<U>(content));
                    }


                    return lista.Select(x => x.UseOperator<U, U>()).ToList();
                }
                catch (Exception ex)
                {
                    // On failure the error is written to the console and reaches the caller, so a
                    // partial list is never taken for the whole day.
                    Console.WriteLine("Erro: " + ex.Message);
                    throw;
                }
            }

            /// <summary>
            /// Set from the length of each line just read; it is static shared state, so concurrent
            /// reads on different lines can overwrite each other's value.
            /// </summary>
            public static int LineLength { private get; set; }


            /// <summary>
            ///     Efetuar a leitura do modelo
            /// </summary>
            /// <param name="fileContent">Linha que foi lida do arquivo</param>
            /// <returns>Modelo com a conversao aplicada</returns>
            public static T EfetuarLeitura<T>(string fileContent)
            {
                LineLength = fileContent.Length;

                T convertedContent = Activator.CreateInstance<T>();

                // Properties whose SysParse end lies past the line length are skipped and keep
                // their default, so short lines are read without throwing. For example, a
                // 50-character line skips a field spanning 48 to 55.
                foreach (var item in convertedContent.GetType().GetProperties().ToList()
                    .Where(x => Attribute.IsDefined(x, typeof(SysParse)) && !(x.GetCustomAttributes(typeof(SysParse), false)
                        .Cast<SysParse>().Single().Fim > LineLength)))
                {
                    var parse = item.GetCustomAttributes(typeof(SysParse), false).Cast<SysParse>().Single();

                    // Trimmed, so padding spaces never reach the model and a field of only padding
                    // becomes an empty string.
                    var value = Partir(parse, fileContent).Trim();

                    // The trimmed string is assigned directly, so every SysParse property must be
                    // of type string or SetValue throws.
                    convertedContent.GetType().GetProperty(item.Name).SetValue(convertedContent, value);
                }

                return convertedContent;
            }
            /// <summary>
            ///     Efetuar a montagem da linha a partir do modelo
            /// </summary>
            /// <param name="model">Modelo a ser montado</param>
            /// <param name="toJson">Indica se a montagem deve ser feita em JSON</param>
            /// <returns>Linha montada</returns>
            public static String EfetuarMontagem<T>(T model, Boolean toJson = false)
            {
                if (toJson)
                    return JsonConvert.SerializeObject(model);

                StringBuilder line = new StringBuilder();

                // Fields are written in the order GetProperties returns them, not sorted by
                // Inicio, so the layout depends on declaration order matching the positions.
                foreach (var item in model.GetType().GetProperties().ToList()
                    .Where(x => Attribute.IsDefined(x, typeof(SysParse))).Select(x => model.GetType().GetProperty(x.Name)))
                {
                    if (item.GetValue(model) != null)
                    {

                        // Width is Fim minus Inicio; for example, with a width of 10 a 7-character
                        // value gives -3 and is padded, while a 12-character value gives 2 and
                        // loses its last 2 characters.
                        int diferenca = item
                            .GetValue(model).ToString().Length - (item.GetCustomAttributes(typeof(SysParse), false)
                            .Cast<SysParse>().Single().Fim
                            - item.GetCustomAttributes(typeof(SysParse), false).Cast<SysParse>().Single().Inicio);

                        if (diferenca < 0)
                        {
                            // Short values are padded on the left with the field's Separacao
                            // character, right-aligning them as numeric fields usually are.
                            line.Append(item.GetValue(model)
                                .ToString()
                                    .PadLeft(item.GetCustomAttributes(typeof(SysParse), false).Cast<SysParse>().Single().Fim - item.GetCustomAttributes(typeof(SysParse), false).Cast<SysParse>().Single().Inicio,
                                    item.GetCustomAttributes(typeof(SysParse), false).Cast<SysParse>().Single().Separacao));
                        }
                        else if (diferenca > 0)
                        {
                            line.Append(item.GetValue(model).ToString()
                            .Remove(item.GetValue(model).ToString().Length - diferenca));
                        }
                        else
                        {
                            line.Append(item.GetValue(model)
                            .ToString());
                        }
                    }
                    else
                    {
                        // A null value becomes a field made entirely of the Separacao character,
                        // so the line keeps its full width.
                        line.Append("".PadRight(item.GetCustomAttributes(typeof(SysParse), false).Cast<SysParse>().Single().Fim - item.GetCustomAttributes(typeof(SysParse), false).Cast<SysParse>().Single().Inicio,
                                    item.GetCustomAttributes(typeof(SysParse), false).Cast<SysParse>().Single().Separacao));

                    }
                }


                return line.ToString();
            }

            private static string Partir(SysParse parse, string content)
            {
                // Inicio is zero-based and Fim is exclusive, so the field covers Fim minus Inicio
                // characters.
                return content.Substring(parse.Inicio,
                    parse.Fim - parse.Inicio);
            }
        }
    }
}
