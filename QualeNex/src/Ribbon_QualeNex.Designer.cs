namespace QualeNex
{
    partial class Ribbon_QualeNex : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerNonUserCode()]
        public Ribbon_QualeNex()
            : base(Globals.Factory.GetRibbonFactory())
        {
            this.InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ribbon_QualeNex));
            this.tab_syvonix = this.Factory.CreateRibbonTab();
            this.group_question = this.Factory.CreateRibbonGroup();
            this.button_questionSingle = this.Factory.CreateRibbonButton();
            this.button_multipleQuestion = this.Factory.CreateRibbonButton();
            this.button_questionNumeric = this.Factory.CreateRibbonButton();
            this.button_questionOpen = this.Factory.CreateRibbonButton();
            this.button_questionDate = this.Factory.CreateRibbonButton();
            this.button_loopQuestionSingle = this.Factory.CreateRibbonButton();
            this.button_loopQuestionMultiple = this.Factory.CreateRibbonButton();
            this.button_chapter = this.Factory.CreateRibbonButton();
            this.button_expandCaption = this.Factory.CreateRibbonButton();
            this.group_loop = this.Factory.CreateRibbonGroup();
            this.button_questionAnswer = this.Factory.CreateRibbonButton();
            this.button_loopItem = this.Factory.CreateRibbonButton();
            this.button_loopAnswer = this.Factory.CreateRibbonButton();
            this.group_syvonix = this.Factory.CreateRibbonGroup();
            this.button_openDesign = this.Factory.CreateRibbonButton();
            this.group_extras = this.Factory.CreateRibbonGroup();
            this.button_settings = this.Factory.CreateRibbonButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tab_syvonix.SuspendLayout();
            this.group_question.SuspendLayout();
            this.group_loop.SuspendLayout();
            this.group_syvonix.SuspendLayout();
            this.group_extras.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_syvonix
            // 
            this.tab_syvonix.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab_syvonix.Groups.Add(this.group_question);
            this.tab_syvonix.Groups.Add(this.group_loop);
            this.tab_syvonix.Groups.Add(this.group_syvonix);
            this.tab_syvonix.Groups.Add(this.group_extras);
            this.tab_syvonix.Label = "Qualenex";
            this.tab_syvonix.Name = "tab_syvonix";
            // 
            // group_question
            // 
            this.group_question.Items.Add(this.button_questionSingle);
            this.group_question.Items.Add(this.button_multipleQuestion);
            this.group_question.Items.Add(this.button_questionNumeric);
            this.group_question.Items.Add(this.button_questionOpen);
            this.group_question.Items.Add(this.button_questionDate);
            this.group_question.Items.Add(this.button_loopQuestionSingle);
            this.group_question.Items.Add(this.button_loopQuestionMultiple);
            this.group_question.Items.Add(this.button_chapter);
            this.group_question.Items.Add(this.button_expandCaption);
            this.group_question.Label = "Question Type";
            this.group_question.Name = "group_question";
            // 
            // button_questionSingle
            // 
            this.button_questionSingle.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_questionSingle.Image = global::QualeNex.Properties.Resources.qt_closed_32px;
            this.button_questionSingle.KeyTip = "1";
            this.button_questionSingle.Label = "Single";
            this.button_questionSingle.Name = "button_questionSingle";
            this.button_questionSingle.ShowImage = true;
            this.button_questionSingle.SuperTip = "Markup the text of the selected paragraph as a single question. (CTRL + q + s)";
            this.button_questionSingle.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_questionSingle_Click);
            // 
            // button_multipleQuestion
            // 
            this.button_multipleQuestion.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_multipleQuestion.Image = global::QualeNex.Properties.Resources.qt_multiple_32px;
            this.button_multipleQuestion.Label = "Multiple";
            this.button_multipleQuestion.Name = "button_multipleQuestion";
            this.button_multipleQuestion.ShowImage = true;
            this.button_multipleQuestion.SuperTip = "Markup the text of the selected paragraph as a multiple question. (CTRL + q + m)" +
    "";
            this.button_multipleQuestion.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_multipleQuestion_Click);
            // 
            // button_questionNumeric
            // 
            this.button_questionNumeric.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_questionNumeric.Image = global::QualeNex.Properties.Resources.qt_numeric_32px;
            this.button_questionNumeric.Label = "Numeric";
            this.button_questionNumeric.Name = "button_questionNumeric";
            this.button_questionNumeric.ShowImage = true;
            this.button_questionNumeric.SuperTip = "Markup the text of the selected paragraph as a numeric question. (CTRL + q + n)";
            this.button_questionNumeric.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_questionNumeric_Click);
            // 
            // button_questionOpen
            // 
            this.button_questionOpen.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_questionOpen.Description = "Markup the text of the selected paragraph as an open question.";
            this.button_questionOpen.Image = global::QualeNex.Properties.Resources.qt_open_32px;
            this.button_questionOpen.Label = "Open";
            this.button_questionOpen.Name = "button_questionOpen";
            this.button_questionOpen.ShowImage = true;
            this.button_questionOpen.SuperTip = "Markup the text of the selected paragraph as an open question. (CTRL + q + o)";
            this.button_questionOpen.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_questionOpen_Click);
            // 
            // button_questionDate
            // 
            this.button_questionDate.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_questionDate.Image = global::QualeNex.Properties.Resources.qt_date_32px;
            this.button_questionDate.Label = "Date";
            this.button_questionDate.Name = "button_questionDate";
            this.button_questionDate.ShowImage = true;
            this.button_questionDate.SuperTip = "Markup the text of the selected paragraph as a date question. (CTRL + q + d)";
            this.button_questionDate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_questionDate_Click);
            // 
            // button_loopQuestionSingle
            // 
            this.button_loopQuestionSingle.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_loopQuestionSingle.Image = global::QualeNex.Properties.Resources.qt_single_loop_32px;
            this.button_loopQuestionSingle.Label = "Loop - Single";
            this.button_loopQuestionSingle.Name = "button_loopQuestionSingle";
            this.button_loopQuestionSingle.ShowImage = true;
            this.button_loopQuestionSingle.SuperTip = "Markup the text of the selected paragraph as a loop single question. (CTRL + l + " +
    "s)";
            this.button_loopQuestionSingle.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_loopQuestionSingle_Click);
            // 
            // button_loopQuestionMultiple
            // 
            this.button_loopQuestionMultiple.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_loopQuestionMultiple.Image = global::QualeNex.Properties.Resources.qt_multi_loop_32px;
            this.button_loopQuestionMultiple.Label = "Loop - Multiple";
            this.button_loopQuestionMultiple.Name = "button_loopQuestionMultiple";
            this.button_loopQuestionMultiple.ShowImage = true;
            this.button_loopQuestionMultiple.SuperTip = "Markup the text of the selected paragraph as a loop multiple question.  (CTRL + l" +
    " + m)";
            this.button_loopQuestionMultiple.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_loopQuestionMultiple_Click);
            // 
            // button_chapter
            // 
            this.button_chapter.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_chapter.Image = ((System.Drawing.Image)(resources.GetObject("button_chapter.Image")));
            this.button_chapter.Label = "Chapter";
            this.button_chapter.Name = "button_chapter";
            this.button_chapter.ShowImage = true;
            this.button_chapter.SuperTip = "Markup the text of the selected paragraph as a chapter. (CTRL + q + c)";
            this.button_chapter.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_chapter_Click);
            // 
            // button_expandCaption
            // 
            this.button_expandCaption.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_expandCaption.Image = global::QualeNex.Properties.Resources.qt_expand_32px_off;
            this.button_expandCaption.Label = "Expand Caption";
            this.button_expandCaption.Name = "button_expandCaption";
            this.button_expandCaption.ShowImage = true;
            this.button_expandCaption.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_expandCaption_Click);
            // 
            // group_loop
            // 
            this.group_loop.Items.Add(this.button_questionAnswer);
            this.group_loop.Items.Add(this.button_loopItem);
            this.group_loop.Items.Add(this.button_loopAnswer);
            this.group_loop.Label = "Assign Answer";
            this.group_loop.Name = "group_loop";
            // 
            // button_questionAnswer
            // 
            this.button_questionAnswer.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_questionAnswer.Image = global::QualeNex.Properties.Resources.qt_answers_32px;
            this.button_questionAnswer.Label = "Answer";
            this.button_questionAnswer.Name = "button_questionAnswer";
            this.button_questionAnswer.ShowImage = true;
            this.button_questionAnswer.SuperTip = "Markup the selected text as answer(s). (CTRL + q + a)";
            this.button_questionAnswer.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_questionAnswer_Click);
            // 
            // button_loopItem
            // 
            this.button_loopItem.Image = global::QualeNex.Properties.Resources.qt_loop_items_16px;
            this.button_loopItem.Label = "Grid Item";
            this.button_loopItem.Name = "button_loopItem";
            this.button_loopItem.ShowImage = true;
            this.button_loopItem.SuperTip = "Markup the selected text as grid item(s). (CTRL + l + i)";
            this.button_loopItem.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_loopItem_Click);
            // 
            // button_loopAnswer
            // 
            this.button_loopAnswer.Image = global::QualeNex.Properties.Resources.qt_loop_answers_16px;
            this.button_loopAnswer.Label = "Grid Answer";
            this.button_loopAnswer.Name = "button_loopAnswer";
            this.button_loopAnswer.ShowImage = true;
            this.button_loopAnswer.SuperTip = "Markup the selected text as grid answer(s). (CTRL + l + a)";
            this.button_loopAnswer.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_loopAnswer_Click);
            // 
            // group_syvonix
            // 
            this.group_syvonix.Items.Add(this.button_openDesign);
            this.group_syvonix.Label = "Design";
            this.group_syvonix.Name = "group_syvonix";
            // 
            // button_openDesign
            // 
            this.button_openDesign.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_openDesign.Image = global::QualeNex.Properties.Resources.qt_export_32px;
            this.button_openDesign.Label = "Open in askiadesign";
            this.button_openDesign.Name = "button_openDesign";
            this.button_openDesign.ShowImage = true;
            this.button_openDesign.SuperTip = "Import and open the captured survey in syvonix design.";
            this.button_openDesign.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_openDesign_Click);
            // 
            // group_extras
            // 
            this.group_extras.Items.Add(this.button_settings);
            this.group_extras.Label = "Extras";
            this.group_extras.Name = "group_extras";
            // 
            // button_settings
            // 
            this.button_settings.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_settings.Image = global::QualeNex.Properties.Resources.qt_settings_32px;
            this.button_settings.Label = "Settings";
            this.button_settings.Name = "button_settings";
            this.button_settings.ShowImage = true;
            this.button_settings.SuperTip = "Specify user\'s settings.";
            this.button_settings.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_settings_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "XML files|*.xml";
            // 
            // Ribbon_QualeNex
            // 
            this.Name = "Ribbon_QualeNex";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.tab_syvonix);
            this.tab_syvonix.ResumeLayout(false);
            this.tab_syvonix.PerformLayout();
            this.group_question.ResumeLayout(false);
            this.group_question.PerformLayout();
            this.group_loop.ResumeLayout(false);
            this.group_loop.PerformLayout();
            this.group_syvonix.ResumeLayout(false);
            this.group_syvonix.PerformLayout();
            this.group_extras.ResumeLayout(false);
            this.group_extras.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
