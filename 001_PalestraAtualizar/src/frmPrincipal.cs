/*
 * Replaces the PalestraFTP executable and its .pdb file, both in this program's folder, with
 * copies downloaded over FTP, then starts the new executable. Five seconds after the window
 * appears, the timer tick handles each extension in turn. It moves the current file aside as a
 * "(copia)" backup, downloads the new file and puts it in place. If the user cancels or an error
 * occurs, the pending backup is restored and errors are logged. The application exits in every
 * case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace PalestraAtualizar {
    public partial class frmPrincipal : Form {
        /// <summary>
        /// The leading backslash lets this be appended straight to a folder path. For example,
        /// "C:\app" gives "C:\app\PalestraFTP.exe" and the user profile gives
        /// "...\PalestraFTP\erro".
        /// </summary>
        const string APP_NOME= @"\PalestraFTP";

        /// <summary>
        /// Each download appends ".exe" or ".pdb" to this address. Its file-name part also names
        /// the temporary local file.
        /// </summary>
        string _strArquivo;
        string _strUsuarioFTP;
        string _strSenhaFTP;
        /// <summary>
        /// Set by the cancel button and read inside the download loop and after each download,
        /// where it stops the remaining work.
        /// </summary>
        bool _blnCancelar;

        public frmPrincipal(string pstrArquivo, string pstrUsuarioFTP, string pstrSenhaFTP) {
            InitializeComponent();

            _strArquivo= pstrArquivo;
            _strUsuarioFTP= pstrUsuarioFTP;
            _strSenhaFTP= pstrSenhaFTP;
        }

        /// <summary>
        /// Together with Shown, this starts the 5000 ms countdown only after the window is visible.
        /// </summary>
        private void frmPrincipal_Load(object sender, EventArgs e) {
            tmrAtualizar.Enabled= false;
        }

        private void frmPrincipal_Shown(object sender, EventArgs e) {
            tmrAtualizar.Enabled= true;
        }

        /// <summary>
        /// Efetua a gravação de um erro
        /// </summary>
        private void gravarLog(Exception pobjErro) {
            // Each entry holds the time, source, message and stack trace, ending with a 150-dash
            // separator. Entries are appended to one file per day named "erro" plus yyyyMMdd.
            StringBuilder objTexto= new StringBuilder();

            objTexto.AppendFormat("Data.....: {0:HH:mm:ss}", DateTime.Now);
            objTexto.AppendLine();
            objTexto.AppendFormat("Origem...: {0}", pobjErro.Source);
            objTexto.AppendLine();
            objTexto.AppendFormat("Descrição: {0}", pobjErro.Message);
            objTexto.AppendLine();
            objTexto.AppendLine();
            objTexto.AppendLine("Detalhe");
            objTexto.AppendLine("=========");
            objTexto.AppendLine();
            // Splitting on '\n' and trimming each line drops the trailing '\r' and the indentation
            // of every stack frame.
            string[] arrDetalhe= pobjErro.StackTrace.Split(new char[] { '\n' });
            foreach (string strDetalhe in arrDetalhe)
                objTexto.AppendLine(strDetalhe.Trim());

            objTexto.Append(new string('-', 150));
            objTexto.AppendLine();

            DirectoryInfo objDir= new DirectoryInfo(Environment.GetEnvironmentVariable("USERPROFILE") + APP_NOME + @"\erro");
            if (!objDir.Exists)
                objDir.Create();

            FileStream objFs= new FileStream(String.Format(@"{0}\erro{1:yyyyMMdd}.log", objDir.FullName, DateTime.Now), FileMode.Append, FileAccess.Write);
            StreamWriter objStr= new StreamWriter(objFs);
            objStr.WriteLine(objTexto.ToString());
            objStr.Close();
        }

        /// <summary>
        /// Given "C:\app\PalestraFTP.exe", this returns "C:\app\PalestraFTP(copia).exe". It deletes
        /// any older backup first and removes the original, and the caller keeps the returned path
        /// so it can restore it.
        /// </summary>
        private string fazerCopia(string pstrArquivo) {
            string strR= Path.GetDirectoryName(pstrArquivo) + @"\";
            strR+= Path.GetFileNameWithoutExtension(pstrArquivo);
            strR+= "(copia)";
            strR+= Path.GetExtension(pstrArquivo);

            if (File.Exists(strR))
                File.Delete(strR);

            File.Copy(pstrArquivo, strR, true);
            File.Delete(pstrArquivo);
            return strR;
        }

        /// <summary>
        /// Cuts the name at its last '(' to undo fazerCopia, so "PalestraFTP(copia).exe" becomes
        /// "PalestraFTP.exe" again. An empty path means nothing is pending.
        /// </summary>
        private void restaurarCopia(string pstrArquivo) {
            if (pstrArquivo.Trim() != string.Empty) {
                string strR= Path.GetDirectoryName(pstrArquivo) + @"\";
                strR+= Path.GetFileNameWithoutExtension(pstrArquivo);

                int intPosicao= strR.LastIndexOf("(");
                strR= strR.Remove(intPosicao);

                strR+= Path.GetExtension(pstrArquivo);
                File.Copy(pstrArquivo, strR, true);
                File.Delete(pstrArquivo);
            }
        }

        /// <summary>
        /// Answering No, which is the default button, sets the flag back to false.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e) {
            _blnCancelar= MessageBox.Show("Você deseja cancelar o processo de atualização ?", "Atualizando", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        private void tmrAtualizar_Tick(object sender, EventArgs e) {
            // The timer is switched off first so the update runs only once.
            tmrAtualizar.Enabled= false;
            Application.DoEvents();

            string strDir= Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string strArquivoCopiado= string.Empty;

            try {
                string[] arrExtensao= new string[2] { ".exe", ".pdb" };
                bool blnOK= true;

                // One file is finished completely before the next starts. If the run stops on the
                // .pdb, the .exe already replaced stays replaced.
                foreach (string strExtensao in arrExtensao) {
                    strArquivoCopiado= fazerCopia(strDir + APP_NOME + strExtensao);

                    FtpWebRequest objFtpReq= (FtpWebRequest)WebRequest.Create(_strArquivo + strExtensao);
                    objFtpReq.Credentials= new NetworkCredential(_strUsuarioFTP, _strSenhaFTP);
                    objFtpReq.KeepAlive= false;
                    objFtpReq.UseBinary= true;

                    string strArquivo= strDir + @"\" + Path.GetFileName(_strArquivo) + strExtensao;

                    objFtpReq.Method= WebRequestMethods.Ftp.DownloadFile;

                    using (Stream objStreamDownload= objFtpReq.GetResponse().GetResponseStream())
                    using (FileStream objFsDownload= new FileStream(strArquivo, FileMode.Create, FileAccess.Write)) {
                        // Copies 2048-byte chunks until Read returns 0.
                        byte[] objBuffer= new byte[2048];
                        int intTamanho= objStreamDownload.Read(objBuffer, 0, objBuffer.Length);
                        while (intTamanho > 0) {
                            objFsDownload.Write(objBuffer, 0, intTamanho);
                            intTamanho= objStreamDownload.Read(objBuffer, 0, objBuffer.Length);
                            if (_blnCancelar)
                                break;
                        }
                        objFsDownload.Close();

                        objStreamDownload.Flush();
                        objStreamDownload.Close();
                    }

                    Application.DoEvents();

                    // On success the backup is deleted. On cancel it is restored. Either way the
                    // path is cleared, so the catch blocks do not restore it a second time.
                    if (!_blnCancelar) {
                        File.Move(strArquivo, strDir + APP_NOME + strExtensao);
                        File.Delete(strArquivoCopiado);
                        strArquivoCopiado= string.Empty;
                    } else {
                        restaurarCopia(strArquivoCopiado);
                        strArquivoCopiado= string.Empty;
                        blnOK= false;
                        break;
                    }
                }

                if (blnOK) {
                    MessageBox.Show("Atulização feita com sucesso", "Atualizando", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Runs only when both files were replaced.
                    Process.Start(Path.Combine(strDir, "PalestraFTP.exe"));
                } else
                    MessageBox.Show("Atulização foi cancelada", "Atualizando", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            } catch (WebException objErro) {
                // Restores whichever backup is still pending before logging the error and telling
                // the user.
                restaurarCopia(strArquivoCopiado);
                gravarLog(objErro);
                MessageBox.Show("Ocorreu um erro na comunicação com o servidor", "Atualizando", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } catch (IOException objErro) {
                restaurarCopia(strArquivoCopiado);
                gravarLog(objErro);
                MessageBox.Show("Ocorreu um erro na transferência da aplicação", "Atualizando", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } catch (Exception objErro) {
                restaurarCopia(strArquivoCopiado);
                gravarLog(objErro);
                MessageBox.Show("Ocorreu um erro na aplicação", "Atualizando", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                // Exits whatever the outcome, so each launch updates at most once.
                Application.Exit();
            }
        }
    }
}
