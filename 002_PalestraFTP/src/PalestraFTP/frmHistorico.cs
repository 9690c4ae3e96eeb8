#region NameSpaces

using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

#endregion

namespace PalestraFTP
{
    public partial class frmHistorico : Form
    {
        #region Construtor

        public frmHistorico()
        {
            InitializeComponent();
        }

        #endregion

        #region Métodos

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            this.txtHistorico.Clear();
            clsHistorico _objHistorico = new clsHistorico();
            DataTable _tbLog = _objHistorico.listar(dtpInicial.Value.Date, dtpFinal.Value.Date);
            this.grdHistorico.DataSource = _tbLog;
            this.grdHistorico.Columns["Dia"].DefaultCellStyle.Format = "dd/MM/yyyy";
            this.grdHistorico.Columns["Horario"].DefaultCellStyle.Format = "HH:mm:ss";
            this.grdHistorico.Columns["Arquivo"].Visible = false;

            if (_tbLog.Rows.Count == 0)
                MessageBox.Show("Não existe histórico de envio para o período informado", "Histórico", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void grdHistorico_SelectionChanged(object sender, EventArgs e)
        {
            // Shows the text of the log file of the chosen row.
            if (this.grdHistorico.CurrentRow != null)
                this.txtHistorico.Text = File.ReadAllText(this.grdHistorico.CurrentRow.Cells["Arquivo"].Value.ToString());
        }

        #endregion
    }
}
