using Velmelia.Interop.Persona.Commands;
using Xunit;

namespace Velmelia.Tests
{
    public class CommandRuleTests
    {
        [Fact]
        public void DelegateCommandRunsOnlyWhileItsPredicateAllowsTheParameter()
        {
            object executedWith = null;
            DelegateCommand command = new DelegateCommand(p => executedWith = p, p => p is string);

            Assert.False(command.CanExecute(42));
            Assert.True(command.CanExecute("go"));

            command.Execute("go");
            Assert.Equal("go", executedWith);

            // Without a predicate the command can always run.
            Assert.True(new DelegateCommand(p => { }).CanExecute(null));
        }
    }
}
