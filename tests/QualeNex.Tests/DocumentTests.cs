/*
 * Checks how marked questions live in the document once saved: each becomes a content control
 * whose Tag names a custom XML part holding the question, so saving and reopening, editing in the
 * pane, moving the control and undoing its removal all keep the question. Every test starts from
 * the same helper session.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PelviZo;
using Xunit;

namespace QualeNex.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// One single-choice question with Red and Blue as answers, saved into the document through
        /// the add-in's automation object; Green is left unanswered for the tests to use.
        /// </summary>
        private static WordSession sessionWithASavedQuestion()
        {
            WordSession l_word = WordSession.create("Your colour?", "Red", "Blue", "Green");
            l_word.mark("Your colour?", "button_questionSingle");
            l_word.select("Red\rBlue");
            l_word.press("button_questionAnswer");
            ((ControllerFacade)l_word.AddIn.AutomationObject).saveObjects();
            return l_word;
        }

        [Fact]
        public void savingThenReopeningGivesTheQuestionsBack()
        {
            WordSession l_word = sessionWithASavedQuestion();
            EQuestion l_question = l_word.Questions.Single();
            ContentControl l_contentControl = l_word.Document.ContentControls.Single();
            Assert.Equal(l_contentControl.ID, l_question.Id);
            // The control spans the paragraph with its mark, while the question's caption, checked
            // after reopening, has none.
            Assert.Equal("Your colour?\r", l_contentControl.Range.Text);
            string l_firstPartId = l_contentControl.Tag;

            // Answers and edits made since the first save are kept by the next one.
            l_word.select("Green");
            l_word.press("button_questionAnswer");
            l_question.MaxResponseNumber = 2;
            string l_path = Path.Combine(Path.GetTempPath(), "qualenex-" + Guid.NewGuid() + ".docx");
            l_word.Document.SaveAs2(l_path);
            // Saving writes a fresh part: the first part's ID no longer resolves and one part is
            // left.
            Assert.Null(l_word.Document.CustomXMLParts.SelectByID(l_firstPartId));
            Assert.Single(l_word.Document.CustomXMLParts);

            // The reopened session reads the question back from the part, with the later answer
            // and maximum.
            WordSession l_reopened = WordSession.open(l_path);

            EQuestion l_loaded = l_reopened.Questions.Single();
            Assert.Equal("Your colour?", l_loaded.LongCaption);
            Assert.Equal(QuestionType.SINGLE_QUESTION, l_loaded.Type);
            Assert.Equal(2, l_loaded.MaxResponseNumber);
            Assert.Equal(new[] { "Red", "Blue", "Green" }, l_loaded.Answers.Select(l_answer => l_answer.AnswerText));
            // Loading links each answer back to the loaded question object itself.
            Assert.All(l_loaded.Answers, l_answer => Assert.Same(l_loaded, l_answer.Question));
            Assert.Empty(l_reopened.Messages);
        }

        [Fact]
        public void aPropertyEditedInThePaneIsWrittenIntoTheQuestionsPart()
        {
            WordSession l_word = sessionWithASavedQuestion();
            // A second question, marked but not saved, so only the first question has a control
            // below.
            l_word.mark("Green", "button_questionNumeric");
            EQuestion l_question = l_word.Questions.First();
            l_word.Tree.SelectedNode = l_word.Tree.Nodes[0];
            string l_selectedText = l_word.SelectedText;

            // Each edit is written into the question's part and the tree is rebuilt, as the
            // asserts below show.
            l_question.IsAllowDontKnow = true;
            l_question.Shortcut = "colour";

            // The rebuilt tree keeps the question selected, and Word's selection stays.
            Assert.Same(l_question, l_word.Pane.SelectedQuestion);
            Assert.Same(l_question, l_word.Tree.SelectedNode.Tag);
            Assert.Equal(l_selectedText, l_word.SelectedText);
            CustomXMLPart l_part = l_word.Document.CustomXMLParts.SelectByID(l_word.Document.ContentControls.Single().Tag);
            Assert.Equal("true", l_part.SelectSingleNode("//EQuestion/IsAllowDontKnow").Text);
            Assert.Equal("colour", l_part.SelectSingleNode("//EQuestion/Shortcut").Text);
        }

        [Fact]
        public void expandCaptionMovesTheControlOverTheSelection()
        {
            WordSession l_word = sessionWithASavedQuestion();
            ContentControl l_old = l_word.Document.ContentControls.Single();

            // A selection outside the control is refused with a message and the control is left as
            // it was.
            l_word.select("Green");
            l_word.press("button_expandCaption");
            Assert.Equal(new[] { ConstantMessages.INCORRECTSELECTION }, l_word.Messages);
            Assert.Same(l_old, l_word.Document.ContentControls.Single());

            // Starts where the control starts and runs on into the next paragraph.
            l_word.select("Your colour?\rRed");
            l_word.press("button_expandCaption");

            ContentControl l_new = l_word.Document.ContentControls.Single();
            Assert.NotSame(l_old, l_new);
            // Same Tag, so the replacing control still points at the question's part.
            Assert.Equal(l_old.Tag, l_new.Tag);
            Assert.Equal("Your colour?\rRed", l_new.Range.Text);
            // Moving from outside into the widened control selects the question in the pane; no
            // further message is added.
            l_word.select("Green");
            l_word.select("Red");
            Assert.Same(l_word.Questions.Single(), l_word.Pane.SelectedQuestion);
            Assert.Single(l_word.Messages);
        }

        [Fact]
        public void removingAQuestionsControlRemovesItAndUndoBringsItBack()
        {
            WordSession l_word = sessionWithASavedQuestion();

            // Deleting the control while keeping its text drops its question; undo restores the
            // control and the question is read back from its part with both answers.
            l_word.Document.ContentControls.Single().Delete(false);
            Assert.Empty(l_word.Questions);

            l_word.Document.Undo();

            EQuestion l_back = l_word.Questions.Single();
            Assert.Equal("Your colour?", l_back.LongCaption);
            Assert.Equal(new[] { "Red", "Blue" }, l_back.Answers.Select(l_answer => l_answer.AnswerText));
            Assert.Empty(l_word.Messages);
        }
    }
}
