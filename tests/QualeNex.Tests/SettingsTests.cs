/*
 * Writes XML settings beside the add-in before Word starts and checks that the pane's add-to-end
 * flag and a new question's don't-know option and response limit follow them. Without that file,
 * the test expects false, false, 1 and no message box.
 */
using System;
using System.IO;
using PelviZo;
using Xunit;

namespace QualeNex.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Word's document text separates paragraphs with carriage returns, so this one selection
        /// spans the four answer paragraphs.
        /// </summary>
        private static EQuestion markFourAnswers(WordSession p_word)
        {
            EQuestion l_question = p_word.mark("Your colour?", "button_multipleQuestion");
            p_word.select("Red\rBlue\rGreen\rPink");
            p_word.press("button_questionAnswer");
            return l_question;
        }

        [Fact]
        public void aSettingsFileBesideTheAddInChangesTheDefaultsAtStart()
        {
            string l_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConstantStrings.SETTINGSFILENAME);
            // The file must exist before create, since settings are read when the add-in loads.
            // The finally deletes it, so the other, serially run test sees defaults.
            File.WriteAllText(l_path, XmlEntitiesGenerator.generateObjectXML(new ESettings(3, true, true)));
            try
            {
                WordSession l_word = WordSession.create("Your colour?", "Red", "Blue", "Green", "Pink");

                Assert.True(l_word.Pane.AddToEnd);
                EQuestion l_question = markFourAnswers(l_word);
                Assert.True(l_question.IsAllowDontKnow);
                Assert.Equal(3, l_question.MaxResponseNumber);
            }
            finally
            {
                File.Delete(l_path);
            }
        }

        [Fact]
        public void withoutASettingsFileTheResourceDefaultsApply()
        {
            WordSession l_word = WordSession.create("Your colour?", "Red", "Blue", "Green", "Pink");

            Assert.False(l_word.Pane.AddToEnd);
            EQuestion l_question = markFourAnswers(l_word);
            Assert.False(l_question.IsAllowDontKnow);
            Assert.Equal(1, l_question.MaxResponseNumber);
            Assert.Empty(l_word.Messages);
        }
    }
}
