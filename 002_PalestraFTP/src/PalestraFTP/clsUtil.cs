using System;
using System.Text;
using System.IO;      //Stream* file*
using System.Reflection;
using System.Drawing; // Icon

namespace PalestraFTP
{
    class clsUtil
    {
        /// <summary>
        /// Registra arquivos de log quando ocorre exceção não tratada
        /// </summary>
        /// <param name="pobjErro">O erro que pode ser de qualquer 
        /// tipo de exceção derivada de System.Exception</param>
        /// 
        static public void gravarLog(Exception pobjErro)
        {
            // pobjErro must have been thrown. Otherwise StackTrace is null and the split below
            // throws.
            StringBuilder stbLog = new StringBuilder();

            //Adiciona uma linha com a data e hora do erro
            stbLog.AppendFormat("Data.....: {0:HH:mm:ss}", DateTime.Now);
            stbLog.AppendLine();

            //Adiciona a origem do erro (aplicação) 
            stbLog.AppendFormat("Origem...: {0}", pobjErro.Source);
            stbLog.AppendLine();
            //Adiciona uma linha com a descrição/mensagem do erro
            stbLog.AppendFormat("Descrição: {0}", pobjErro.Message);
            stbLog.AppendLine();

            //Adiciona uma linha e depois o texto "stack trace"
            stbLog.AppendLine();
            stbLog.AppendLine("Detalhe");
            stbLog.AppendLine("=========");
            stbLog.AppendLine();

            // obtem o caminho onde acorreu o erro (pilha de execução)
            string[] strLinha = pobjErro.StackTrace.Split('\n');

            // atualiza o caminho (para cada linha)
            foreach (string item in strLinha)
                stbLog.AppendLine(item.Trim());

            stbLog.Append(new string('-', 150));
            stbLog.AppendLine();

            // Same folder as CaminhoUsuario plus "erro". There is one file per day opened in
            // Append mode, so errors from the same day accumulate, separated by the 150-dash line.
            DirectoryInfo diretorio = new DirectoryInfo(
                Environment.GetEnvironmentVariable("USERPROFILE") + "\\PalestraFTP\\erro");

            if (!diretorio.Exists)
                diretorio.Create();

            // escreve no arquivo de log
            FileStream fs = new FileStream(string.Format("{0}\\erro{1:yyyyMMdd}.log",
                diretorio.FullName, DateTime.Now), FileMode.Append, FileAccess.Write);

            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(stbLog.ToString());
            sw.Close();
        }

        /// <summary>
        /// Converte o valor decodificando em 64 bits
        /// </summary>
        /// <param name="pstrValor">valor codificado em 64 bits</param>
        /// <returns>valor decodificado</returns>
        public static string converterDe64(string pstrValor)
        {
            byte[] bytes = Convert.FromBase64String(pstrValor);
            // The decoded bytes are read as UTF-8. Invalid Base64 throws FormatException, which
            // lerConfig does not catch.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Retorna o diretorio da aplicação
        /// </summary>
        public static string CaminhoAplicacao
        {
            // The trailing separator lets callers append a file name directly.
            get { return (Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar); }
        }

        /// <summary>
        /// Retorna o diretorio de dados do usuario
        /// </summary>
        public static string CaminhoUsuario
        {
            get { return (Environment.GetEnvironmentVariable("USERPROFILE") + "\\PalestraFTP\\"); }
        }

        /// <summary>
        /// Le os dados do arquivo palestra.cfg
        /// </summary>
        /// <param name="pstrChave">Chave a ser procurada no arquivo</param>
        /// <param name="pbln64bits">Decodificar o valor (está na codificação de 64 bits)</param>
        /// <returns>Valor da chave</returns>
        public static string lerConfig(string pstrChave, bool pbln64bits)
        {
            StreamReader sr = null;
            try
            {
                string strValor = String.Empty;

                // cria o caminho do arquivo de config (que está localizado no diretório da aplicação)
                sr = new StreamReader(CaminhoAplicacao + "palestra.cfg");

                // Peek returns -1 at end of file, which ends the loop.
                while (sr.Peek() > 0)
                {
                    string strLinha = sr.ReadLine();

                    // verifica se no conteudo da linha tem algum dado
                    if (strLinha.Contains(":"))
                    {
                        // faz o split na linha, só no primeiro ':' (o valor pode ter outros)
                        string[] strConteudo = strLinha.Split(new char[] { ':' }, 2);

                        // verifica se a chave lida, é igual a chave passada pela aplicação
                        if (strConteudo[0].Trim() == pstrChave)
                        {
                            // verifica se deve decodificar de 64bits
                            if (pbln64bits)
                                strValor = converterDe64(strConteudo[1].Trim()); // converte
                            else
                                strValor = strConteudo[1].Trim();

                            // The first matching line wins. A key that is never found yields an
                            // empty string.
                            break; // para a execução do laço para a chave passada
                        }
                    }
                }

                sr.Close(); // fecha a leitura

                // devolve o valor da chave
                return strValor;
            }
            catch (IOException err)
            {
                // Only IOException, including a missing file, is logged and replaced.
                // FormatException from a bad Base64 value passes through unchanged.
                gravarLog(err);
                throw new ApplicationException("Problema ao recuperar os dados de configuração");
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
        }
    }
}
