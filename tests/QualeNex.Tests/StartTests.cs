/*
 * Starts the add-in on a one-paragraph document and checks that the ribbon holds the facade and
 * the add-in exposes it for automation. It also checks that the right-docked Qualenex pane stays
 * hidden until a question is marked, then lists it without any message box.
 */
using Microsoft.Office.Core;
using Xunit;

namespace QualeNex.Tests
{
    public class StartTests
    {
        [Fact]
        public void startGivesTheRibbonItsFacadeAndMarkingShowsThePane()
        {
            WordSession l_word = WordSession.create("How old are you?");

            Assert.NotNull(l_word.Ribbon.ControllerFacade);
            Assert.IsType<ControllerFacade>(l_word.AddIn.AutomationObject);
            Assert.Equal("Qualenex", l_word.TaskPane.Title);
            Assert.Equal(MsoCTPDockPosition.msoCTPDockPositionRight, l_word.TaskPane.DockPosition);
            Assert.False(l_word.TaskPane.Visible);

            l_word.mark("How old", "button_questionNumeric");

            Assert.True(l_word.TaskPane.Visible);
            Assert.Single(l_word.Questions);
            Assert.Empty(l_word.Messages);
        }
    }
}
