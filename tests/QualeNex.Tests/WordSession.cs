using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;
using PelviZo;
using QualeNex_View;
using Xunit;

// WinForms under Mono wants one thing at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QualeNex.Tests
{
    /// <summary>
    /// Word with the add-in loaded on a document, as WordHost starts it, and what a user does there.
    /// Every message box shown meanwhile is answered with Answer and its text kept in Messages.
    /// </summary>
    internal class WordSession
    {
        private static readonly FieldInfo s_messageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public readonly Microsoft.Office.Interop.Word.Application Application = new Microsoft.Office.Interop.Word.Application();
        public readonly ApplicationFactory Factory = new ApplicationFactory();
        public readonly List<string> Messages = new List<string>();
        public readonly Microsoft.Office.Interop.Word.Document Document;
        public DialogResult Answer = DialogResult.Yes;
        public AddInBase AddIn;

        private WordSession(string p_path)
        {
            Document = Application.Documents.Open(p_path);
            run(() => AddIn = AddInBase.load(typeof(ControllerFacade).Assembly, Factory, Application));
            // WordHost shows the pane in its window, so the pane has a window handle, as here.
            Pane.CreateControl();
        }

        /// <summary>
        /// A new document, a paragraph a line, opened as WordHost opens its sample.
        /// </summary>
        public static WordSession create(params string[] p_paragraphs)
        {
            string l_path = Path.Combine(Path.GetTempPath(), "qualenex-" + Guid.NewGuid() + ".txt");
            File.WriteAllLines(l_path, p_paragraphs);
            return new WordSession(l_path);
        }

        public static WordSession open(string p_path)
        {
            return new WordSession(p_path);
        }

        public CustomTaskPane TaskPane => Factory.CustomTaskPanes.Single();
        public UserControl_QualeNexTaskPane Pane => (UserControl_QualeNexTaskPane)TaskPane.Control;
        public TreeView Tree => Pane.Controls.OfType<TreeView>().Single();
        public Ribbon_QualeNex Ribbon => Factory.GetRibbonFactory().Ribbons.OfType<Ribbon_QualeNex>().Single();

        /// <summary>
        /// The questions the pane shows at its top level, in its order.
        /// </summary>
        public List<EQuestion> Questions => Tree.Nodes.Cast<TreeNode>().Select(l_node => (EQuestion)l_node.Tag).ToList();

        public void select(string p_text)
        {
            int l_start = Document.Content.Text.IndexOf(p_text, StringComparison.Ordinal);
            Assert.True(l_start >= 0, p_text);
            Application.Selection.SetRange(l_start, l_start + p_text.Length);
        }

        public string SelectedText => Application.Selection.Range.Text;

        /// <summary>
        /// Presses a ribbon button of the Qualenex tab, found by its name in the designer.
        /// </summary>
        public void press(string p_buttonName)
        {
            RibbonButton l_button = Ribbon.Tabs.SelectMany(l_tab => l_tab.Groups).SelectMany(l_group => l_group.Items)
                .OfType<RibbonButton>().Single(l_candidate => l_candidate.Name == p_buttonName);
            run(l_button.PerformClick);
        }

        /// <summary>
        /// Marks the paragraph holding p_text with the button and gives back the pane's question.
        /// </summary>
        public EQuestion mark(string p_text, string p_buttonName)
        {
            select(p_text);
            press(p_buttonName);
            return Pane.SelectedQuestion;
        }

        public void run(Action p_action)
        {
            using (Timer l_timer = new Timer())
            {
                HashSet<Form> l_answered = new HashSet<Form>();
                l_timer.Interval = 20;
                l_timer.Tick += (p_sender, p_event) =>
                {
                    foreach (Form l_form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(l_open => l_open.GetType().DeclaringType == typeof(MessageBox)).ToList())
                    {
                        if (l_answered.Add(l_form))
                        {
                            Messages.Add((string)s_messageText.GetValue(l_form));
                            l_form.DialogResult = Answer;
                        }
                    }
                };
                l_timer.Start();
                p_action();
            }
        }
    }
}
