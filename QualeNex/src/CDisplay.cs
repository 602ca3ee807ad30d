/*
 * Wraps the Windows Forms message box in one shared object: callers get it through Instance to ask
 * a yes/no question or report an error, and each call blocks until the user closes the box.
 */
namespace QualeNex
{
    using System.Windows.Forms;

    public class CDisplay
    {
        /// <summary>
        /// Stays null until Instance is first read; from then on every read returns this same
        /// object.
        /// </summary>
        private static CDisplay m_instance;

        public static CDisplay Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new CDisplay();
                }

                return m_instance;
            }
        }

        private CDisplay()
        {
        }

        public bool askUser(string p_question)
        {
            DialogResult answer = MessageBox.Show(p_question, ConstantMessages.QUESTIONCAPTION
                , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            return (answer == DialogResult.Yes);
        }

        public void showError(string p_errorMessage)
        {
            MessageBox.Show(p_errorMessage, ConstantMessages.ERRORCAPTION
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
