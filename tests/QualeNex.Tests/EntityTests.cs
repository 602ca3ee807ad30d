/*
 * Checks EQuestion's own rules without Word: ordered bounds, shortcut length, the max-response
 * flag, and equality by Id.
 */
using PelviZo;
using Xunit;

namespace QualeNex.Tests
{
    public class EntityTests
    {
        [Fact]
        public void questionRulesKeepBoundsOrderedShortcutsShortAndUserMaximaSet()
        {
            // Minimum 8 above maximum 5: setting the minimum's flag last pulls it to 4, one under
            // the maximum, while setting the maximum's flag last below pushes it to 9, one over
            // the minimum.
            EQuestion l_minimumLast = new EQuestion { MaximumValue = 5, MinimumValue = 8, MaximumValueSetted = true };
            l_minimumLast.MinimumValueSetted = true;
            EQuestion l_maximumLast = new EQuestion { MaximumValue = 5, MinimumValue = 8, MinimumValueSetted = true };
            l_maximumLast.MaximumValueSetted = true;
            // A 60-character shortcut is cut to 49, and a max-response count given to the
            // constructor leaves its flag unset, unlike the setter.
            EQuestion l_question = new EQuestion("Caption", "Short", new string('x', 60), null, QuestionType.MULTIPLE_QUESTION, null, false, 4);

            Assert.Equal(4, l_minimumLast.MinimumValue);
            Assert.Equal(9, l_maximumLast.MaximumValue);
            Assert.Equal(49, l_question.Shortcut.Length);
            Assert.False(l_question.MaxResponseNumberSetted);
            l_question.MaxResponseNumber = 4;
            Assert.True(l_question.MaxResponseNumberSetted);
        }

        [Fact]
        public void entitiesAreTheSameWhenTheirIdsAre()
        {
            EQuestion l_question = new EQuestion { Id = "1234567" };
            EAnswer l_answer = new EAnswer("Red", l_question);

            // Equal Ids make equal questions; two without an Id differ. An answer's QuestionId
            // follows its question's Id.
            Assert.Equal(new EQuestion { Id = "1234567" }, l_question);
            Assert.NotEqual(new EQuestion(), new EQuestion());
            l_question.Id = "7654321";
            Assert.Equal("7654321", l_answer.QuestionId);
            l_answer.Question = null;
            Assert.Null(l_answer.QuestionId);
        }
    }
}
