// Stand-in for Word itself, and the start: a small WinForms program that opens a text file as the
// document (a line a paragraph) or a .docx it saved, loads the add-in QualeNex.dll as Word does,
// shows the ribbon's groups and buttons, the document in a read-only text box whose selection is
// Word's selection, and each visible task pane docked. Save raises DocumentBeforeSave and writes
// the stand-in's .docx; Remove control and Undo act on content controls as Word's do. An
// exception from a button is shown in a message box, as Office shows an add-in's. Not Word: no
// editing, formatting or printing.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;

namespace WordHost
{
    public class Form_WordHost : Form
    {
        private readonly Microsoft.Office.Interop.Word.Application m_application = new Microsoft.Office.Interop.Word.Application();
        private readonly ApplicationFactory m_factory = new ApplicationFactory();
        private readonly Microsoft.Office.Interop.Word.Document m_document;
        private readonly TextBox m_textBox = new TextBox();
        private readonly Panel m_panePanel = new Panel();
        private readonly Label m_status = new Label();
        private bool m_selecting;

        [STAThread]
        public static void Main(string[] p_arguments)
        {
            System.Windows.Forms.Application.Run(new Form_WordHost(p_arguments.Length > 0 ? p_arguments[0] : "sample.txt"));
        }

        public Form_WordHost(string p_path)
        {
            Text = "Word (stand-in) - " + p_path;
            Size = new Size(1400, 850);
            m_document = m_application.Documents.Open(Path.GetFullPath(p_path));
            m_textBox.Multiline = true;
            m_textBox.ReadOnly = true;
            m_textBox.HideSelection = false;
            m_textBox.ScrollBars = ScrollBars.Vertical;
            m_textBox.Dock = DockStyle.Fill;
            m_textBox.Font = new System.Drawing.Font(FontFamily.GenericSerif, 12);
            m_textBox.Text = m_document.Content.Text.Replace("\r", "\n").Replace('\t', '\u2192');
            m_textBox.MouseUp += (p_sender, p_event) => selectFromTextBox();
            m_textBox.KeyUp += (p_sender, p_event) => selectFromTextBox();
            m_panePanel.Dock = DockStyle.Right;
            m_panePanel.Width = 0;
            m_status.Dock = DockStyle.Bottom;
            FlowLayoutPanel l_ribbon = new FlowLayoutPanel();
            l_ribbon.Dock = DockStyle.Top;
            l_ribbon.AutoSize = true;
            FlowLayoutPanel l_word = new FlowLayoutPanel();
            l_word.Dock = DockStyle.Top;
            l_word.AutoSize = true;
            addButton(l_word, "Save", () => save());
            addButton(l_word, "Remove control", () => removeContentControl());
            addButton(l_word, "Undo", () => m_document.Undo());
            Controls.Add(m_textBox);
            Controls.Add(m_panePanel);
            Controls.Add(l_ribbon);
            Controls.Add(l_word);
            Controls.Add(m_status);
            m_application.WindowSelectionChange += p_selection => showSelection();

            AddInBase.load(Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QualeNex.dll")), m_factory, m_application);
            foreach (RibbonTab l_tab in m_factory.GetRibbonFactory().Ribbons.SelectMany(l_ribbonBase => l_ribbonBase.Tabs))
            {
                foreach (RibbonGroup l_group in l_tab.Groups)
                {
                    GroupBox l_groupBox = new GroupBox();
                    l_groupBox.Text = l_tab.Label + " - " + l_group.Label;
                    FlowLayoutPanel l_buttons = new FlowLayoutPanel();
                    l_buttons.Location = new Point(3, 18);
                    foreach (RibbonButton l_ribbonButton in l_group.Items.OfType<RibbonButton>())
                    {
                        addButton(l_buttons, l_ribbonButton.Label, l_ribbonButton.PerformClick);
                    }
                    l_buttons.Size = l_buttons.GetPreferredSize(new Size(430, 0));
                    l_groupBox.Size = new Size(Math.Max(l_buttons.Width + 8, TextRenderer.MeasureText(l_groupBox.Text, l_groupBox.Font).Width + 20), l_buttons.Height + 24);
                    l_groupBox.Controls.Add(l_buttons);
                    l_ribbon.Controls.Add(l_groupBox);
                }
            }
            foreach (CustomTaskPane l_pane in m_factory.CustomTaskPanes)
            {
                l_pane.VisibleChanged += (p_sender, p_event) => showPanes();
            }
            showPanes();
            Shown += (p_sender, p_event) => showSelection();
        }

        private void addButton(Control p_parent, string p_label, Action p_action)
        {
            Button l_button = new Button();
            l_button.Text = p_label;
            l_button.AutoSize = true;
            l_button.Click += (p_sender, p_event) =>
            {
                try
                {
                    p_action();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString(), p_label);
                }
                showSelection();
            };
            p_parent.Controls.Add(l_button);
        }

        private void save()
        {
            m_document.SaveAs2(Path.ChangeExtension(m_document.FullName, ".docx"));
            MessageBox.Show("Saved as " + m_document.FullName, "Save");
        }

        private void removeContentControl()
        {
            Range l_selection = m_application.Selection.Range;
            ContentControl l_contentControl = l_selection.ParentContentControl ?? l_selection.ContentControls.FirstOrDefault();
            if (l_contentControl != null)
            {
                l_contentControl.Delete(false);
            }
        }

        private void showPanes()
        {
            m_panePanel.Controls.Clear();
            m_panePanel.Width = 0;
            foreach (CustomTaskPane l_pane in m_factory.CustomTaskPanes.Where(l_visible => l_visible.Visible))
            {
                GroupBox l_box = new GroupBox();
                l_box.Text = l_pane.Title;
                l_box.Dock = DockStyle.Fill;
                l_pane.Control.Dock = DockStyle.Fill;
                l_box.Controls.Add(l_pane.Control);
                m_panePanel.Controls.Add(l_box);
                m_panePanel.Width = Math.Min(l_pane.Width, 520);
            }
        }

        /// <summary>
        /// The text box shows each paragraph mark "\r" as "\n" and each tab as an arrow, as Word
        /// shows formatting marks, so its positions are the document's; under Mono its
        /// SelectionLength is off over several lines, its SelectedText is not.
        /// </summary>
        private void selectFromTextBox()
        {
            if (!m_selecting)
            {
                m_selecting = true;
                // SetRange raises WindowSelectionChange, which shows the new selection's status.
                m_application.Selection.SetRange(m_textBox.SelectionStart, m_textBox.SelectionStart + m_textBox.SelectedText.Length);
                m_selecting = false;
            }
        }

        private void showSelection()
        {
            Selection l_selection = m_application.Selection;
            ContentControl l_contentControl = l_selection.Range.ParentContentControl;
            m_status.Text = "Selection " + l_selection.Start + "-" + l_selection.End + "; content controls: " + m_document.ContentControls.Count
                + (l_contentControl != null ? "; in content control " + l_contentControl.ID : string.Empty);
            if (!m_selecting)
            {
                m_selecting = true;
                m_textBox.Select(l_selection.Start, l_selection.End - l_selection.Start);
                m_selecting = false;
            }
        }
    }
}
