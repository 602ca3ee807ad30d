using System;
using PelviZo;

namespace QualeNex
{
	#region ControllerFacade

	/// <summary>
	/// Exposed to COM with an AutoDual class interface, so the ribbon and other Office callers can
	/// reach these methods. Reordering or removing public methods changes the dual interface layout
	/// that late- or early-bound callers see.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class ControllerFacade
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ControllerFacade"/> class.
		/// </summary>
		public ControllerFacade()
		{

		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The controller the add-in created at start.
		/// </summary>
		private Controller CurrentController
		{
			get { return SyvonixAddIn.CurrentController; }
		}

		/// <summary>
		/// Creates the new item and show the pane.
		/// </summary>
		/// <param name="p_itemType">Type of the item.</param>
		private void createItem(ItemType p_itemType)
		{
			// The item must be created before the pane is shown, so the pane opens on the new item
			// rather than the previous selection.
			CurrentController.createItem(p_itemType);
			CurrentController.showSyvonixTaskPane();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates the open question.
		/// </summary>
		public void createOpen()
		{
			createItem(ItemType.OPEN);
		}

		/// <summary>
		/// Creates the numeric.
		/// </summary>
		public void createNumeric()
		{
			createItem(ItemType.NUMERIC);
		}

		/// <summary>
		/// Creates the date.
		/// </summary>
		public void createDate()
		{
			createItem(ItemType.DATE);
		}

		/// <summary>
		/// Creates the single.
		/// </summary>
		public void createSingle()
		{
			createItem(ItemType.SINGLE);
		}

		/// <summary>
		/// Creates the multiple.
		/// </summary>
		public void createMultiple()
		{
			createItem(ItemType.MULTIPLE);
		}
		/// <summary>
		/// Creates the answer.
		/// </summary>
		public void createAnswer()
		{
			createItem(ItemType.ANSWER);
		}

		/// <summary>
		/// Creates the loop single.
		/// </summary>
		public void createLoopSingle()
		{
			createItem(ItemType.LOOP_SINGLE);
		}

		/// <summary>
		/// Creates the loop multiple.
		/// </summary>
		public void createLoopMultiple()
		{
			createItem(ItemType.LOOP_MULTIPLE);
		}

		/// <summary>
		/// Creates the loop answer.
		/// </summary>
		public void createLoopAnswer()
		{
			// LOOPANSWER has no underscore, unlike LOOP_SINGLE and LOOP_MULTIPLE; the enum member
			// is used as it stands.
			createItem(ItemType.LOOPANSWER);
		}

		/// <summary>
		/// Creates the loop item.
		/// </summary>
		public void createLoopItem()
		{
			// The ribbon labels this button "Grid item" but it creates ItemType.ITEM.
			createItem(ItemType.ITEM);
		}
		/// <summary>
		/// Creates the chapter.
		/// </summary>
		public void createChapter()
		{
			createItem(ItemType.CHAPTER);
		}

		/// <summary>
		/// Opens the design.
		/// </summary>
		public void openDesign()
		{
			// Passing null asks the controller to generate the XML with no explicit target; the
			// ribbon's save dialog is not used here.
			CurrentController.generateXML(null);
		}

		/// <summary>
		/// Saves the objects.
		/// </summary>
		public void saveObjects()
		{
			CurrentController.saveObjects();
		}

		/// <summary>
		/// Shows the settings.
		/// </summary>
		public void showSettings()
		{
			CurrentController.showSettings();
		}

		/// <summary>
		/// Expands the caption.
		/// </summary>
		public void expandCaption()
		{
			CurrentController.expandCaption();
		}

		#endregion
	}

	#endregion
}
