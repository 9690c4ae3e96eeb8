/*
 * Entry point of an updater that opens the update window only when it receives exactly three
 * command-line arguments, which go to the form in order. Any other count shows a warning and the
 * program ends.
 */
using System;
using System.Windows.Forms;

namespace PalestraAtualizar {
    static class Program {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main(string[] arg) {
            // The three arguments are the remote file address without extension, the FTP user and
            // the FTP password, in that order.
            if (arg.Length == 3) {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmPrincipal(arg[0], arg[1], arg[2]));
            } else
                MessageBox.Show("A aplicação não poderá ser executada." + Environment.NewLine + "Não foram fornecidas as informações necessarias para executa-la."
                                        , "Atualizando"
                                        , MessageBoxButtons.OK
                                        , MessageBoxIcon.Exclamation);
        }
    }
}
