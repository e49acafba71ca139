/*
 * Checks the two command styles the content models carry. SelectedDateModel checks its can-execute
 * delegate and then runs its execute delegate each time its date is set. DateContentsModel only
 * raises CanExecuteChanged when a field changes, and runs its delegate only when the command is
 * executed.
 */
using System;
using HealthyHitsujiWpf.Model.Content;
using Xunit;

namespace HealthyHitsuji.Tests
{
    public class CommandTests
    {
        [Fact]
        public void methodTemplateCommandRunsOnChangeWhileAllowed()
        {
            SelectedDateModel model = UiModelFactry.createSelectedDateModel();
            bool allowed = false;
            int runs = 0;
            model.canExeDelegate_ = () => allowed;
            model.exeDelegate_ = () => runs++;

            // The same date is set twice. The first set, made while allowed is false, must not
            // run. The second must run once, so the check happens on every set.
            model.SelectedDate = DateTime.Today;
            Assert.Equal(0, runs);
            allowed = true;
            model.SelectedDate = DateTime.Today;
            Assert.Equal(1, runs);
        }

        [Fact]
        public void eventTemplateCommandRaisesCanExecuteChangedInsteadOfRunning()
        {
            DateContentsModel model = UiModelFactry.createDateContentsModel();
            int runs = 0;
            int raised = 0;
            model.canExeDelegate_ = () => true;
            model.exeDelegate_ = () => runs++;
            model.command_.CanExecuteChanged += (sender, e) => raised++;

            // A field change raises the event once and runs nothing.
            model.calAm = "300";
            Assert.Equal(1, raised);
            Assert.Equal(0, runs);
            model.command_.Execute(null);
            Assert.Equal(1, runs);
        }
    }
}
