/*
 * Declares the ribbon's fields: a facade that forwards commands to the add-in's controller, one
 * tab, four groups with their buttons, and a save-file dialog.
 */
namespace QualeNex
{
    public partial class Ribbon_QualeNex : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
		/// <summary>
		/// Facade whose create methods add an item of the matching ItemType and then show the task
		/// pane. It reads the add-in's current controller on every call rather than keeping its own
		/// reference.
		/// </summary>
		private ControllerFacade m_controllerFacade;

		internal Microsoft.Office.Tools.Ribbon.RibbonTab tab_syvonix;
		internal Microsoft.Office.Tools.Ribbon.RibbonGroup group_question;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_questionNumeric;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_questionDate;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_questionSingle;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_questionOpen;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_questionAnswer;
		internal Microsoft.Office.Tools.Ribbon.RibbonGroup group_loop;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_loopQuestionSingle;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_loopAnswer;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_loopItem;
		internal Microsoft.Office.Tools.Ribbon.RibbonGroup group_syvonix;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_openDesign;
		/// <summary>
		/// Windows Forms dialog, private unlike the ribbon controls, which are internal.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_chapter;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_loopQuestionMultiple;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_multipleQuestion;
		internal Microsoft.Office.Tools.Ribbon.RibbonGroup group_extras;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_settings;
		internal Microsoft.Office.Tools.Ribbon.RibbonButton button_expandCaption;
	}
}
