#region NameSpaces

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace PalestraFTP
{
    public partial class frmExcluir : Form
    {
        #region Atributos

        private readonly frmPrincipal _frmPrincipal;

        #endregion

        #region Construtor

        public frmExcluir(frmPrincipal pfrmPrincipal)
        {
            InitializeComponent();
            _frmPrincipal = pfrmPrincipal;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Lists the dates of the lectures on the site between the two dates.
        /// </summary>
        private void pesquisar()
        {
            this.Cursor = Cursors.WaitCursor;
            clsPalestra _objPal = new clsPalestra(_frmPrincipal.Config);
            List<DateTime> _lstDatas = _objPal.listarPalestra(dtpInicial.Value.Date, dtpFinal.Value.Date);
            chlPalestra.Items.Clear();
            foreach (DateTime _dtmData in _lstDatas)
                chlPalestra.Items.Add(_dtmData);
            this.Cursor = Cursors.Default;

            if (_lstDatas.Count == 0)
                MessageBox.Show("Não existem palestras no site para o período informado", "Exclusão de palestra", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            this.pesquisar();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (chlPalestra.CheckedItems.Count == 0)
            {
                MessageBox.Show("Não foi selecionada nenhuma palestra para exclusão", "Exclusão de palestra", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (MessageBox.Show("Deseja excluir as palestras selecionadas do site ?", "Exclusão de palestra", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            List<DateTime> _lstDatas = new List<DateTime>();
            foreach (DateTime _dtmData in chlPalestra.CheckedItems)
                _lstDatas.Add(_dtmData);

            _frmPrincipal.Barra.Value = 0;
            _frmPrincipal.Barra.Minimum = 0;
            _frmPrincipal.Barra.Maximum = _lstDatas.Count;

            clsPalestra _objPal = new clsPalestra(_frmPrincipal.Config);
            _objPal.Excluindo += new clsPalestra.OnExcluindo(objPal_Excluindo);
            if (_objPal.excluirPalestra(_lstDatas))
                MessageBox.Show("Palestras foram excluídas do site", "Exclusão de palestra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Ocorreram problemas ao excluir as palestras", "Exclusão de palestra", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            _frmPrincipal.Barra.Value = 0;
            _frmPrincipal.BarraMsg.Text = "Excluindo palestras";
            this.pesquisar();
        }

        void objPal_Excluindo(DateTime DataExclusao)
        {
            _frmPrincipal.BarraMsg.Text = String.Format("Excluindo a palestra do dia {0:dd/MM/yyyy}", DataExclusao);
            _frmPrincipal.Barra.Increment(1);
            Application.DoEvents();
        }

        #endregion
    }
}
