/*
 * Shows a dialog where the user picks or types a domain and picks a category from lists the caller
 * supplies, then returns both through the Domain and Category properties. Each change to either
 * combo box rechecks whether OK may be enabled. The OK click runs the caller's validator on the
 * domain text before closing with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObriVik
{
    public partial class AddDomain : DevExpress.XtraEditors.XtraForm
    {
        #region Public types
        /// <summary>
        /// Caller-supplied check on the typed domain; returning false keeps the dialog open and
        /// shows a format message.
        /// </summary>
        public delegate bool    ValidateDomain(string strDomain);
        #endregion
        #region Public constructors
        public AddDomain(List<string>  listDomains, List<string>  listCategories, ValidateDomain delegateValidateDomain)
        {
            _delegateValidateDomain     = delegateValidateDomain;

            InitializeComponent();
            PriraRio.DevExpressControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);

            // Both lists must be non-null, and their items become the drop-down entries in the
            // same order; the validator may be null, which skips validation.
            listDomains.ForEach(item => {
                comboBoxDomains.Properties.Items.Add(item);
            });
            listCategories.ForEach(item => {
                comboBoxCategories.Properties.Items.Add(item);
            });
        }
        #endregion

        #region Private methods
        private void    TestEnableOKButton()
        {
            // OK stays disabled until both combo texts are non-empty. The categories combo hides
            // its text editor, so its text can only come from a selection.
            simpleButton_OK.Enabled     = (comboBoxCategories.Text != "" && comboBoxDomains.Text != "");
        }
        #endregion
        #region Event Handlers
        private void ComboBoxDomains_SelectedValueChanged(object sender, EventArgs e)
        {
            TestEnableOKButton();
        }
        private void comboBoxCategories_SelectedValueChanged(object sender, EventArgs e)
        {
            TestEnableOKButton();
        }

        /// <summary>
        /// Domains can be typed as well as picked, so text edits also recheck the OK button.
        /// </summary>
        private void ComboBoxDomains_TextChanged(object sender, EventArgs e)
        {
            TestEnableOKButton();
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // The OK button carries no DialogResult: the dialog closes with OK only for a valid
            // domain and otherwise stays open with the message, so the user can correct the entry.
            if (_delegateValidateDomain != null && _delegateValidateDomain(comboBoxDomains.Text) == false)
            {
                labelControl_Message.Text = Properties.Resources.strAddWebsiteBadFormat;
            }
            else
            {
                DialogResult   = DialogResult.OK;
            }
        }
        #endregion

        #region Public properties
        public string Domain
        {
            get
            {
                return comboBoxDomains.Text;
            }
        }
        public string Category
        {
            get
            {
                return comboBoxCategories.Text;
            }
        }
        #endregion

        #region Private data
        private ValidateDomain  _delegateValidateDomain;
        #endregion

        /// <summary>
        /// Any maximize is undone at once by restoring the Normal state, so the borderless dialog
        /// keeps its normal size.
        /// </summary>
        private void AddDomain_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState     = FormWindowState.Normal;
            }
        }
    }
}
