/*
 * Checks how the library's standard commands parse replies and how a command list sums them up;
 * each command is handed reply bytes directly, so no port is used.
 */
using System.Text;
using Velrimex.COM;
using Xunit;

namespace Tests
{
    public class CommandTests
    {
        static StandardCommand Answered(string reply)
        {
            var command = new StandardCommand("@RC");
            command.Receive(Encoding.ASCII.GetBytes(reply));
            return command;
        }

        [Fact]
        public void StandardReplyRules()
        {
            var ok = Answered("OK,12,34\r");
            Assert.True(ok.Reply.IsOK);
            Assert.Equal("12,34", ok.Reply.Data.String);
            Assert.Equal("OK,12,34\r", ok.Reply.String);

            var er = Answered("ER,41\r");
            Assert.False(er.Reply.IsOK);
            Assert.Equal("41", er.Reply.Data.String);

            var partial = new StandardCommand("@RC");
            // Without the closing \r the reply is incomplete, so Receive returns false and the
            // reply stays the shared NoReply instance.
            Assert.False(partial.Receive(Encoding.ASCII.GetBytes("OK,12")));
            Assert.Same(Reply.NoReply, partial.Reply);
            Assert.Empty(partial.Reply.Raw);

            Assert.False(Answered("\0OK,1\r").Reply.IsOK);
            Assert.Equal("@RC\r", new StandardCommand("@RC").String);
        }

        [Fact]
        public void CommandListResults()
        {
            var list = new CommandList(new Command[] { Answered("OK,10\r"), Answered("OK,11\r"), Answered("OK,11\r") });
            Assert.True(list.IsOK);
            // The replies 10, 11 and 11 average 32/3, about 10.67, and the expected 10 means the
            // fraction is dropped.
            Assert.Equal(10, list.Average());
            Assert.Throws<System.InvalidOperationException>(() => list.FirstErrorCommand());

            var error = Answered("ER,40\r");
            list.Insert(1, error);
            list.Add(new StandardCommand("@RP,10"));
            Assert.False(list.IsOK);
            Assert.Same(error, list.FirstErrorCommand());
        }
    }
}
