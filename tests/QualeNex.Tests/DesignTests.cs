/*
 * Builds a document with a single, a multiple, a numeric, a date and a loop question, presses the
 * design button and reads back the file written at ConstantXML.XMLTEMPPATH: its byte order mark,
 * its declaration, and each question's attributes and options in order. A second test checks that
 * a document with no marked question gives the empty-survey message and writes no file.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PelviZo;
using Xunit;

namespace QualeNex.Tests
{
    public class DesignTests
    {
        /// <summary>
        /// Each attribute as "name=value" in document order, so comparing arrays checks the
        /// attributes' order as well as their values.
        /// </summary>
        private static string[] attributes(XElement p_element)
        {
            return p_element.Attributes().Select(l_attribute => l_attribute.Name + "=" + l_attribute.Value).ToArray();
        }

        /// <summary>
        /// Each option as "ID:short caption"; a question passed in with no MODALITIES element
        /// throws here.
        /// </summary>
        private static string[] modalities(XElement p_question)
        {
            return p_question.Element("MODALITIES").Elements("MODALITY").Select(l_modality => l_modality.Attribute("ID").Value + ":" + l_modality.Element("SHORTCAPTION").Value).ToArray();
        }

        [Fact]
        public void openInDesignWritesTheSurveyFile()
        {
            WordSession l_word = WordSession.create("Your colour?", "Red", "Blue", "Green", "Your sports?", "Golf", "Polo",
                "Your age?", "Your birthday?", "Rate each shop:", "North\tSouth", "Good\tPoor");
            l_word.mark("Your colour?", "button_questionSingle");
            l_word.select("Red\rBlue\rGreen");
            l_word.press("button_questionAnswer");
            l_word.mark("Your sports?", "button_multipleQuestion");
            l_word.select("Golf\rPolo");
            l_word.press("button_questionAnswer");
            EQuestion l_age = l_word.mark("Your age?", "button_questionNumeric");
            l_age.MaximumValue = 120;
            l_age.MaximumValueSetted = true;
            l_word.mark("Your birthday?", "button_questionDate");
            l_word.mark("Rate each", "button_loopQuestionSingle");
            l_word.select("North\tSouth");
            l_word.press("button_loopItem");
            l_word.select("Good\tPoor");
            l_word.press("button_loopAnswer");
            // Deleted first so the reads below see only what this press writes.
            File.Delete(ConstantXML.XMLTEMPPATH);

            l_word.press("button_openDesign");

            Assert.Empty(l_word.Messages);
            byte[] l_bytes = File.ReadAllBytes(ConstantXML.XMLTEMPPATH);
            // FF FE is the UTF-16 little-endian byte order mark, which Encoding.Unicode reads back
            // below.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, l_bytes.Take(2));
            string[] l_lines = File.ReadAllLines(ConstantXML.XMLTEMPPATH, Encoding.Unicode);
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"UNICODE\"?>", l_lines[0]);
            XElement l_survey = XElement.Parse(string.Join("\n", l_lines));
            Assert.Equal(new[] { "VERSION=1" }, attributes(l_survey));
            XElement[] l_questions = l_survey.Element("QUESTIONS").Elements("QUESTION").ToArray();
            // Five: the loop's inner question sits under the loop's own QUESTIONS, not here.
            Assert.Equal(5, l_questions.Length);

            // Question IDs count from 1 in marking order while ORDER counts from 2; of the
            // questions checked, only the multiple choice one carries MAXRESPONSE.
            Assert.Equal(new[] { "ID=1", "QUESTIONTYPE=CLOSEDQUESTION", "ORDER=2", "ELEMENTTYPE=Question", "TRANSLATED=0", "ALLOWDK=0", "SHORTCUT=Your colour?" }, attributes(l_questions[0]));
            Assert.Equal("Your colour?", l_questions[0].Element("LONGCAPTION").Value);
            // Option IDs run on across the whole survey: 1-3 here, 4-5 for the sports, 6-7 for the
            // loop's items and 8-9 for its answers.
            Assert.Equal(new[] { "1:Red", "2:Blue", "3:Green" }, modalities(l_questions[0]));
            Assert.Equal(new[] { "ID=2", "QUESTIONTYPE=CLOSEDQUESTION", "ORDER=3", "ELEMENTTYPE=Question", "MAXRESPONSE=1", "TRANSLATED=0", "ALLOWDK=0", "SHORTCUT=Your sports?" }, attributes(l_questions[1]));
            Assert.Equal(new[] { "4:Golf", "5:Polo" }, modalities(l_questions[1]));
            // The maximum set on the question above comes out as MAX, after a DECIMALS of 0.
            Assert.Equal(new[] { "ID=3", "QUESTIONTYPE=NUMERIC", "ORDER=4", "ELEMENTTYPE=Question", "TRANSLATED=0", "ALLOWDK=0", "SHORTCUT=Your age?", "DECIMALS=0", "MAX=120" }, attributes(l_questions[2]));
            Assert.Equal(new[] { "ID=4", "QUESTIONTYPE=DATE", "ORDER=5", "ELEMENTTYPE=Question", "TRANSLATED=0", "ALLOWDK=0", "SHORTCUT=Your birthday?", "DATETYPE=2" }, attributes(l_questions[3]));

            // A loop: its items as options, then an inner choice question holding its answers.
            Assert.Equal(new[] { "ID=5", "QUESTIONTYPE=LOOPQUESTION", "ORDER=6", "ELEMENTTYPE=LOOP", "SHORTCUT=ITEMSRate each" }, attributes(l_questions[4]));
            // The loop's caption is "#1" and its shortcut is the question's prefixed with ITEMS;
            // the paragraph's text goes to the inner question.
            Assert.Equal("#1", l_questions[4].Element("LONGCAPTION").Value);
            Assert.Equal(new[] { "6:North", "7:South" }, modalities(l_questions[4]));
            XElement l_inner = l_questions[4].Element("QUESTIONS").Elements("QUESTION").Single();
            // The inner question takes the next question ID, 6, and an ORDER of 0.
            Assert.Equal(new[] { "ID=6", "QUESTIONTYPE=CLOSEDQUESTION", "ORDER=0", "ELEMENTTYPE=Question", "TRANSLATED=0", "ALLOWDK=0", "SHORTCUT=Rate each" }, attributes(l_inner));
            Assert.Equal("Rate each shop:", l_inner.Element("LONGCAPTION").Value);
            Assert.Equal(new[] { "8:Good", "9:Poor" }, modalities(l_inner));
        }

        [Fact]
        public void openInDesignWithNoQuestionsWritesNothing()
        {
            WordSession l_word = WordSession.create("Nothing marked here");
            File.Delete(ConstantXML.XMLTEMPPATH);

            l_word.press("button_openDesign");

            Assert.Equal(new[] { ConstantMessages.EMPTYSURVEY }, l_word.Messages);
            // The file deleted above is not written again.
            Assert.False(File.Exists(ConstantXML.XMLTEMPPATH));
        }
    }
}
