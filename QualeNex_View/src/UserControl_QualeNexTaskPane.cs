/*
 * Shows the questions as a tree that refresh clears and rebuilds whenever the question list
 * changes, or any question's answers, items, children or properties change. One selected question
 * is shared by the tree, the property grid and SelectedQuestionChanged. A click in the tree goes
 * through m_treeView_AfterSelect, which maps an answer or item node to its question and calls
 * setSelectedQuestion only when that question differs. setSelectedQuestion sets the field before
 * moving the tree's selection, so the AfterSelect this raises finds no change and does not call
 * back in.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PelviZo;

namespace QualeNex_View
{
    /// <summary>
    /// Task pane of the add-in: the questions in a tree (children under their parent, answers and
    /// items under their question), the "Add to end" choice, and a property grid on the selected
    /// question whose edits reach the document through the question's PropertyChanged.
    /// </summary>
    public class UserControl_QualeNexTaskPane : UserControl
    {
        public delegate void SelectedQuestionChangedDelegate(EQuestion p_selectedQuestion);

        /// <summary>
        /// Raised whenever the selected question changes, from the tree or from setSelectedQuestion.
        /// </summary>
        public event SelectedQuestionChangedDelegate SelectedQuestionChanged;

        private ObservableCollection<EQuestion> m_questions;
        private EQuestion m_selectedQuestion;
        private TreeView m_treeView;
        private CheckBox m_checkBoxAddToEnd;
        private PropertyGrid m_propertyGrid;

        public UserControl_QualeNexTaskPane(ObservableCollection<EQuestion> p_questions)
        {
            m_questions = p_questions;
            m_treeView = new TreeView();
            m_treeView.Dock = DockStyle.Fill;
            // Keeps the selected node highlighted while focus is in the property grid or the check
            // box.
            m_treeView.HideSelection = false;
            m_treeView.AfterSelect += new TreeViewEventHandler(m_treeView_AfterSelect);
            m_propertyGrid = new PropertyGrid();
            m_propertyGrid.Dock = DockStyle.Bottom;
            m_propertyGrid.Height = 320;
            m_checkBoxAddToEnd = new CheckBox();
            m_checkBoxAddToEnd.Text = "Add to end";
            m_checkBoxAddToEnd.Dock = DockStyle.Top;
            // WinForms docks the last-added control first, so the check box takes the top and the
            // grid the bottom 320 pixels. The tree, added first, fills whatever space is left.
            Controls.Add(m_treeView);
            Controls.Add(m_propertyGrid);
            Controls.Add(m_checkBoxAddToEnd);
            // Only the top-level list is watched here; refresh hooks the nested collections and
            // the questions themselves.
            m_questions.CollectionChanged += new NotifyCollectionChangedEventHandler(Collection_Changed);
            refresh();
        }

        public bool AddToEnd
        {
            get { return m_checkBoxAddToEnd.Checked; }
            set { m_checkBoxAddToEnd.Checked = value; }
        }

        public EQuestion SelectedQuestion
        {
            get { return m_selectedQuestion; }
        }

        /// <summary>
        /// p_question may be null. findNode then gives null, so the tree and grid show nothing
        /// selected, and the event is still raised with null.
        /// </summary>
        public void setSelectedQuestion(EQuestion p_question)
        {
            m_selectedQuestion = p_question;
            m_propertyGrid.SelectedObject = p_question;
            m_treeView.SelectedNode = findNode(m_treeView.Nodes, p_question);
            if (SelectedQuestionChanged != null)
            {
                SelectedQuestionChanged(p_question);
            }
        }

        private void m_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // An answer or an item selects its question.
            EQuestion l_question = e.Node.Tag as EQuestion;
            // Node tags are set by addQuestionNodes to an EQuestion, EAnswer or EItem; a tag of
            // any other kind leaves l_question null and clears the selection.
            if (e.Node.Tag is EAnswer)
            {
                l_question = ((EAnswer)e.Node.Tag).Question;
            }
            else if (e.Node.Tag is EItem)
            {
                l_question = ((EItem)e.Node.Tag).Question;
            }
            // Moving between a question and its own answers or items keeps the same question, so
            // the grid is not reset and no event is raised.
            if (l_question != m_selectedQuestion)
            {
                setSelectedQuestion(l_question);
            }
        }

        private void Collection_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            refresh();
        }

        /// <summary>
        /// Any property change, such as an edit made in the grid, rebuilds the whole tree so that
        /// captions and types stay current. The selection survives because findNode finds the same
        /// question object again.
        /// </summary>
        private void Question_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            refresh();
        }

        /// <summary>
        /// Rebuilds the tree and listens to every question, and to its answers, items and children,
        /// so that any change shows; a selected question that left the tree is no longer selected.
        /// The rebuild alone selects nothing: the tree's own selections meanwhile are not heard.
        /// </summary>
        private void refresh()
        {
            m_treeView.AfterSelect -= m_treeView_AfterSelect;
            m_treeView.BeginUpdate();
            m_treeView.Nodes.Clear();
            addQuestionNodes(m_treeView.Nodes, m_questions);
            m_treeView.ExpandAll();
            TreeNode l_selectedNode = findNode(m_treeView.Nodes, m_selectedQuestion);
            // Clearing the selection here raises no SelectedQuestionChanged; only
            // setSelectedQuestion raises it.
            if (l_selectedNode == null)
            {
                m_selectedQuestion = null;
                m_propertyGrid.SelectedObject = null;
            }
            m_treeView.SelectedNode = l_selectedNode;
            m_treeView.EndUpdate();
            m_treeView.AfterSelect += m_treeView_AfterSelect;
        }

        private void addQuestionNodes(TreeNodeCollection p_nodes, ObservableCollection<EQuestion> p_questions)
        {
            // Siblings are shown by ascending Order; OrderBy is stable, so siblings with equal
            // Order keep their collection order. A question with caption "Age" and Type NUMERIC
            // reads "Age (NUMERIC)".
            foreach (EQuestion l_question in p_questions.OrderBy(l_sibling => l_sibling.Order))
            {
                TreeNode l_node = p_nodes.Add(l_question.LongCaption + " (" + l_question.Type + ")");
                l_node.Tag = l_question;
                // refresh runs on every change and walks every question again, so removing the
                // handler before adding it keeps exactly one handler per question. Removing a
                // handler that was never added does nothing.
                l_question.PropertyChanged -= Question_PropertyChanged;
                l_question.PropertyChanged += Question_PropertyChanged;
                if (l_question.Answers != null)
                {
                    l_question.Answers.CollectionChanged -= Collection_Changed;
                    l_question.Answers.CollectionChanged += Collection_Changed;
                    foreach (EAnswer l_answer in l_question.Answers)
                    {
                        l_node.Nodes.Add(l_answer.AnswerText).Tag = l_answer;
                    }
                }
                if (l_question.Items != null)
                {
                    l_question.Items.CollectionChanged -= Collection_Changed;
                    l_question.Items.CollectionChanged += Collection_Changed;
                    foreach (EItem l_item in l_question.Items)
                    {
                        l_node.Nodes.Add("Item: " + l_item.ItemText).Tag = l_item;
                    }
                }
                // Child questions come after the question's answers and items, and are ordered by
                // Order within their own level.
                if (l_question.Childrens != null)
                {
                    l_question.Childrens.CollectionChanged -= Collection_Changed;
                    l_question.Childrens.CollectionChanged += Collection_Changed;
                    addQuestionNodes(l_node.Nodes, l_question.Childrens);
                }
            }
        }

        /// <summary>
        /// Searches depth-first in tree order and compares Tag by reference, so answer and item
        /// nodes never match and a null question matches nothing. Returns null when the question is
        /// not in the tree.
        /// </summary>
        private TreeNode findNode(TreeNodeCollection p_nodes, EQuestion p_question)
        {
            foreach (TreeNode l_node in p_nodes)
            {
                if (p_question != null && l_node.Tag == p_question)
                {
                    return l_node;
                }
                TreeNode l_found = findNode(l_node.Nodes, p_question);
                if (l_found != null)
                {
                    return l_found;
                }
            }
            return null;
        }
    }
}
