/*
 * Routes the ribbon's button clicks into a shared ControllerFacade, so the ribbon holds no survey
 * logic of its own. Each click handler ignores its sender and event arguments and makes exactly
 * one facade call, with no return value checked and no state kept between clicks. The facade
 * reference, stored in m_controllerFacade, is the only state the handlers share.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using Button = Microsoft.Office.Tools.Ribbon.RibbonButton;
using Menu = System.Windows.Controls.Menu;
using System.Windows.Media.Animation;


namespace QualeNex
{
    public partial class Ribbon_QualeNex
    {
        /// <summary>
        /// Must be assigned before any button is clicked; every click handler below calls through
        /// it with no null check, so an unset facade makes a click throw.
        /// </summary>
        public ControllerFacade ControllerFacade 
        {
            get { return m_controllerFacade; }
            // Stores any value, null included, with no check. Handlers read the property on every
            // click rather than caching it, so a replacement facade takes effect from the next
            // click onward.
            set { m_controllerFacade = value; }
        }

        /// <summary>
        /// Each handler only forwards to the facade; the markup work and selection checks all
        /// happen there.
        /// </summary>
        private void button_questionOpen_Click(object sender, RibbonControlEventArgs e)
        {
            // Each handler reads the property afresh, so a null assigned after start-up makes the
            // next click throw rather than do nothing.
            ControllerFacade.createOpen();
        }

        private void button_questionNumeric_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.createNumeric();
        }

        private void button_questionDate_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.createDate();
        }

        private void button_questionSingle_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.createSingle();
        }

        private void button_questionAnswer_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.createAnswer();
        }

        /// <summary>
        /// The loop variants call their own facade methods instead of passing a flag to the plain
        /// ones, so one button maps to one facade method.
        /// </summary>
        private void button_loopQuestionSingle_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.createLoopSingle();
        }

        private void button_loopAnswer_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.createLoopAnswer();
        }

        private void button_loopItem_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.createLoopItem();
        }

        private void button_openDesign_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.openDesign();
        }

        private void button_chapter_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.createChapter();
        }

        private void button_multipleQuestion_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.createMultiple();
        }

        private void button_loopQuestionMultiple_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.createLoopMultiple();
        }
        
        /// <summary>
        /// The settings call goes through the same facade as the create calls, so it also needs the
        /// facade assigned first.
        /// </summary>
        private void button_settings_Click(object sender, RibbonControlEventArgs e)
        {
            ControllerFacade.showSettings();
        }

        private void button_expandCaption_Click(object sender, RibbonControlEventArgs e)
        {
            // The last handler follows the same one-call pattern, and any exception from the
            // facade passes straight back to the ribbon event.
            ControllerFacade.expandCaption();
        }

    }
}
