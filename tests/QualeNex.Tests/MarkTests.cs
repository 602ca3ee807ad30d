/*
 * Drives the ribbon's marking buttons through a WordSession: selecting text, pressing a button and
 * checking the questions it makes, where they go in the list, their answers and loop items, the
 * messages asked and how the pane and Word's selection follow each other. WordSession.Answer sets
 * the reply given to a question message, and Messages records each message shown, in order.
 */
using System.Linq;
using System.Windows.Forms;
using PelviZo;
using Xunit;

namespace QualeNex.Tests
{
    public class MarkTests
    {
        [Fact]
        public void eachQuestionButtonMarksItsParagraphAsThatType()
        {
            // Paragraphs and buttons pair up by index: the button at each index marks the
            // paragraph at the same index.
            string[] l_paragraphs = { "Which is your favourite colour?", "Which sports do you play?", "How old are you?", "Any other comments?",
                "When were you born?", "Rate each shop:", "Rate each product:", "About you" };
            string[] l_buttons = { "button_questionSingle", "button_multipleQuestion", "button_questionNumeric", "button_questionOpen",
                "button_questionDate", "button_loopQuestionSingle", "button_loopQuestionMultiple", "button_chapter" };
            WordSession l_word = WordSession.create(l_paragraphs);

            // A selection inside the paragraph gives the shortcut; the title is the paragraph.
            l_word.mark("Which is your", l_buttons[0]);
            // Starts at 1, the first paragraph being marked from a part of its text above.
            for (int l_index = 1; l_index < l_paragraphs.Length; l_index++)
            {
                l_word.mark(l_paragraphs[l_index], l_buttons[l_index]);
            }

            Assert.Equal(new[] { QuestionType.SINGLE_QUESTION, QuestionType.MULTIPLE_QUESTION, QuestionType.NUMERIC_QUESTION, QuestionType.OPEN_QUESTION,
                QuestionType.DATE_QUESTION, QuestionType.LOOP_SINGLE_QUESTION, QuestionType.LOOP_MULTIPLE_QUESTION, QuestionType.CHAPTER_QUESTION },
                l_word.Questions.Select(l_question => l_question.Type).ToArray());
            Assert.Equal(l_paragraphs, l_word.Questions.Select(l_question => l_question.LongCaption));
            // Part of a paragraph selected gives that part as the shortcut; the whole paragraph
            // gives all of it.
            Assert.Equal("Which is your", l_word.Questions[0].Shortcut);
            Assert.Equal("About you", l_word.Questions[7].Shortcut);
            // Orders count up from 2 in marking order.
            Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 8, 9 }, l_word.Questions.Select(l_question => l_question.Order));
            // Before any save a question is held by a bookmark named "bookmark" plus its Id,
            // spanning the paragraph and its mark.
            Assert.Equal("How old are you?\r", l_word.Document.Bookmarks["bookmark" + l_word.Questions[2].Id].Range.Text);
            // The question marked last is the one selected in the pane.
            Assert.Same(l_word.Questions[7], l_word.Pane.SelectedQuestion);
            Assert.Empty(l_word.Messages);
        }

        [Fact]
        public void anEmptySelectionMarksNothing()
        {
            WordSession l_word = WordSession.create("How old are you?");
            // A collapsed selection at position 4, inside the paragraph but covering no text.
            l_word.Application.Selection.SetRange(4, 4);

            l_word.press("button_questionSingle");

            Assert.Empty(l_word.Questions);
            Assert.Empty(l_word.Document.Bookmarks);
        }

        [Fact]
        public void addToEndDecidesWhereANewQuestionGoes()
        {
            WordSession l_word = WordSession.create("First?", "Second?", "Third?", "Inserted?", "Last?");
            EQuestion l_first = l_word.mark("First?", "button_questionSingle");
            l_word.mark("Second?", "button_questionSingle");
            l_word.mark("Third?", "button_questionSingle");

            // With "Add to end" off, the new question follows the one selected in the pane.
            l_word.Tree.SelectedNode = l_word.Tree.Nodes[0];
            Assert.Same(l_first, l_word.Pane.SelectedQuestion);
            // Goes in right after the selected First?, ahead of the others.
            l_word.mark("Inserted?", "button_questionSingle");
            Assert.Equal(new[] { "First?", "Inserted?", "Second?", "Third?" }, l_word.Questions.Select(l_question => l_question.LongCaption));

            // With Add to end on, the selected node no longer matters and the new question goes
            // last.
            l_word.Pane.AddToEnd = true;
            l_word.Tree.SelectedNode = l_word.Tree.Nodes[0];
            l_word.mark("Last?", "button_questionSingle");
            Assert.Equal(new[] { "First?", "Inserted?", "Second?", "Third?", "Last?" }, l_word.Questions.Select(l_question => l_question.LongCaption));
            // All five orders stay distinct after the insertion in the middle.
            Assert.Equal(5, l_word.Questions.Select(l_question => l_question.Order).Distinct().Count());
        }

        [Fact]
        public void answersAreSplitOnSeparatorsTrimmedAndCapMaxResponses()
        {
            // Paragraph marks and tabs both split answers, and spaces around each are trimmed:
            // four answers from three paragraphs.
            WordSession l_word = WordSession.create("Which is your favourite colour?", "Red", "  Green  ", "Blue\tYellow");
            EQuestion l_question = l_word.mark("Which is your favourite colour?", "button_questionSingle");

            l_word.select("Red\r  Green  \rBlue\tYellow");
            l_word.press("button_questionAnswer");

            Assert.Equal(new[] { "Red", "Green", "Blue", "Yellow" }, l_question.Answers.Select(l_answer => l_answer.AnswerText));
            Assert.All(l_question.Answers, l_answer => Assert.Same(l_question, l_answer.Question));
            // Four answers, capped by the default of the resources.
            Assert.Equal(1, l_question.MaxResponseNumber);
            // The question's node holds one child per answer.
            Assert.Equal(4, l_word.Tree.Nodes[0].Nodes.Count);
            Assert.Empty(l_word.Messages);
        }

        [Fact]
        public void answersOnAQuestionThatIsNotClosedAskToMakeItSingle()
        {
            WordSession l_word = WordSession.create("Any comments?", "Yes", "Your age?", "No");
            EQuestion l_refused = l_word.mark("Any comments?", "button_questionOpen");
            // No to the type change: the open question keeps its type and gets no answer list at
            // all, Answers staying null.
            l_word.Answer = DialogResult.No;
            l_word.select("Yes");
            l_word.press("button_questionAnswer");

            EQuestion l_accepted = l_word.mark("Your age?", "button_questionNumeric");
            // Yes turns the numeric question into a single choice one holding the answer.
            l_word.Answer = DialogResult.Yes;
            l_word.select("No");
            l_word.press("button_questionAnswer");

            // Each press asked, whatever the reply.
            Assert.Equal(new[] { ConstantMessages.CHANGEQUESTIONTYPE, ConstantMessages.CHANGEQUESTIONTYPE }, l_word.Messages);
            Assert.Equal(QuestionType.OPEN_QUESTION, l_refused.Type);
            Assert.Null(l_refused.Answers);
            Assert.Equal(QuestionType.SINGLE_QUESTION, l_accepted.Type);
            Assert.Equal("No", l_accepted.Answers.Single().AnswerText);
        }

        [Fact]
        public void answersWithNoSelectedQuestionAreRefusedAndThePaneStillLeadsTheDocument()
        {
            WordSession l_word = WordSession.create("Yes", "Your age?", "Your name?");
            l_word.select("Yes");
            // No question is marked, so the answers are refused with a message and nothing is
            // made.
            l_word.press("button_questionAnswer");

            Assert.Equal(new[] { ConstantMessages.NOASSOCIATEDQUESTION }, l_word.Messages);
            Assert.Empty(l_word.Questions);

            l_word.mark("Your age?", "button_questionNumeric");
            l_word.mark("Your name?", "button_questionOpen");
            l_word.Tree.SelectedNode = l_word.Tree.Nodes[0];
            // Selecting a node selects its question's paragraph, mark included, in Word.
            Assert.Equal("Your age?\r", l_word.SelectedText);
        }

        [Fact]
        public void gridItemsAndAnswersGoToTheLoop()
        {
            WordSession l_word = WordSession.create("Rate each shop:", "North\tSouth\tCentre", "Good\tAverage\tPoor");
            EQuestion l_loop = l_word.mark("Rate each shop:", "button_loopQuestionSingle");

            // Tab-separated cells give one item or answer each; items go to Items and answers to
            // the loop's Answers.
            l_word.select("North\tSouth\tCentre");
            l_word.press("button_loopItem");
            l_word.select("Good\tAverage\tPoor");
            l_word.press("button_loopAnswer");

            Assert.Equal(new[] { "North", "South", "Centre" }, l_loop.Items.Select(l_item => l_item.ItemText));
            Assert.Equal(new[] { "Good", "Average", "Poor" }, l_loop.Answers.Select(l_answer => l_answer.AnswerText));
            Assert.Equal(QuestionType.LOOP_SINGLE_QUESTION, l_loop.Type);
            Assert.Empty(l_word.Messages);
        }

        [Fact]
        public void gridItemsOnAQuestionThatIsNoLoopAskToMakeItALoop()
        {
            WordSession l_word = WordSession.create("Which shop?", "North\tSouth");
            EQuestion l_question = l_word.mark("Which shop?", "button_multipleQuestion");

            l_word.select("North\tSouth");
            // Items on a multiple choice question ask to make it a loop; with the session's
            // default reply it becomes a single loop holding both items.
            l_word.press("button_loopItem");

            Assert.Equal(new[] { ConstantMessages.CHANGEQUESTIONTYPELOOP }, l_word.Messages);
            Assert.Equal(QuestionType.LOOP_SINGLE_QUESTION, l_question.Type);
            Assert.Equal(2, l_question.Items.Count);
        }

        [Fact]
        public void remarkingASavedQuestionAsksToEraseItAndKeepsItsOrder()
        {
            WordSession l_word = WordSession.create("First?", "Which is your favourite colour?", "Last?");
            l_word.mark("First?", "button_questionSingle");
            EQuestion l_old = l_word.mark("Which is your favourite colour?", "button_questionSingle");
            l_word.mark("Last?", "button_questionSingle");
            ((ControllerFacade)l_word.AddIn.AutomationObject).saveObjects();

            // After the save gives each question a content control, No keeps the saved question
            // and its control untouched.
            l_word.Answer = DialogResult.No;
            // A selection inside a saved question's paragraph asks to erase the question before
            // marking again.
            l_word.mark("favourite colour", "button_multipleQuestion");
            Assert.Same(l_old, l_word.Questions[1]);
            Assert.Equal(3, l_word.Document.ContentControls.Count);

            l_word.Answer = DialogResult.Yes;
            // Yes: the new question takes the old one's place and order; it is not saved, so it
            // has no control and one fewer remains.
            EQuestion l_new = l_word.mark("favourite colour", "button_multipleQuestion");

            Assert.Equal(new[] { ConstantMessages.CONFIRMERASEPREVIOUS, ConstantMessages.CONFIRMERASEPREVIOUS }, l_word.Messages);
            Assert.Equal(new[] { "First?", "Which is your favourite colour?", "Last?" }, l_word.Questions.Select(l_question => l_question.LongCaption));
            Assert.Equal(QuestionType.MULTIPLE_QUESTION, l_word.Questions[1].Type);
            Assert.Equal(l_old.Order, l_new.Order);
            Assert.Equal(2, l_word.Document.ContentControls.Count);
        }

        [Fact]
        public void thePaneAndTheDocumentFollowEachOther()
        {
            WordSession l_word = WordSession.create("Your age?", "Your name?");
            EQuestion l_age = l_word.mark("Your age?", "button_questionNumeric");
            EQuestion l_name = l_word.mark("Your name?", "button_questionOpen");

            // Before saving, the question's text is its bookmark's.
            l_word.Tree.SelectedNode = l_word.Tree.Nodes[0];
            Assert.Equal("Your age?\r", l_word.SelectedText);

            ((ControllerFacade)l_word.AddIn.AutomationObject).saveObjects();
            // Once saved, selecting a node selects its content control's range instead.
            l_word.Tree.SelectedNode = l_word.Tree.Nodes[1];
            Assert.Equal(l_word.Document.ContentControls.Single(l_control => l_control.ID == l_name.Id).Range.Text, l_word.SelectedText);

            // Entering a content control selects its question, and leaves the selection as it was.
            l_word.select("age");
            Assert.Same(l_age, l_word.Pane.SelectedQuestion);
            Assert.Equal("age", l_word.SelectedText);
        }
    }
}
