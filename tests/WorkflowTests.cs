/*
 * Runs Program.Main in-process with console input and output redirected, then checks the printed
 * sends and end lines. Route reduces the output to the recipients' user names, in order of
 * sending. The expected routes depend on the employees.txt beside the tests.
 */
namespace MIBERA.Tests {
    using System;
    using System.IO;
    using System.Linq;
    using Xunit;

    // Drives the start as a user does: its arguments and typed lines in, its printed lines out.
    public class WorkflowTests {
        /// <summary>
        /// Fixes that the employee file names MMUSTERMANN as the manager of ASMITH, the initiator
        /// used throughout.
        /// </summary>
        private const string SentToManager = "sent to MMUSTERMANN (Max Sample Mustermann, m.mustermann@company.example)";

        private static string[] Start(string typed, params string[] args) {
            StringWriter output = new StringWriter();
            // Console redirection is process-wide and stays in place after the call returns.
            Console.SetOut(output);
            Console.SetIn(new StringReader(typed));
            Program.Main(args);
            // Empty lines are dropped, so indexes into the result count printed lines only.
            return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string Route(string[] lines) {
            // Splitting "sent to JDOE (…)" on spaces puts JDOE at index 2.
            return string.Join(" ", lines.Where(line => line.StartsWith("sent to ")).Select(line => line.Split(' ')[2]));
        }

        [Fact]
        public void SubmitSendsTheDocumentToTheInitiatorsManager() {
            Assert.Equal(new[] { SentToManager }, Start("", "ASMITH", "wfTextBoxOnly12157=Laptop"));
        }

        [Fact]
        public void ApprovalsRouteToTheEmployeesThenBackToTheInitiatorAndComplete() {
            string[] lines = Start("approve\napprove\napprove\nreject\n", "ASMITH", "wfTextBoxOnly12157=Laptop", "chkDelete=on");
            Assert.Equal("MMUSTERMANN JROE MMUSTERMANN JDOE MMUSTERMANN JDOE JROE ASMITH", Route(lines));
            // lines[7] is the eighth send, back to the initiator, and the output parameters follow
            // it.
            Assert.Equal("sent to ASMITH (Alex Sample Smith, a.smith@company.example)", lines[7]);
            Assert.Equal(new[] { "Workflow completed", "wfTextBoxOnly12157=Laptop", "Initiator=ASMITH", "chkDelete=on" }, lines.Skip(8));
        }

        [Fact]
        public void RejectAtTheFirstStepGoesToTheInitiatorThenTheManager() {
            string[] lines = Start("reject\n", "ASMITH", "wfTextBoxOnly12157=Laptop");
            Assert.Equal("MMUSTERMANN ASMITH MMUSTERMANN", Route(lines));
            // chkDelete was not sent, so the completion output shows its parameter's fallback
            // Value, which prints as empty.
            Assert.Contains("chkDelete=", lines);
        }

        [Fact]
        public void RejectAtTheSecondStepGoesToJdoeThenTheManager() {
            Assert.Equal("MMUSTERMANN JROE MMUSTERMANN JDOE JDOE MMUSTERMANN", Route(Start("approve\nreject\n", "ASMITH")));
        }

        [Fact]
        public void RejectAtTheThirdStepGoesToJdoeAndCompletes() {
            string[] lines = Start("approve\napprove\nreject\n", "ASMITH");
            Assert.Equal("MMUSTERMANN JROE MMUSTERMANN JDOE MMUSTERMANN JDOE", Route(lines));
            Assert.Equal("Workflow completed", lines[6]);
        }

        [Fact]
        public void AnInitiatorNotInTheDirectoryTerminatesTheWorkflow() {
            // The lookup fails during Start, so the terminated handler sets ended before the loop
            // reads the approve line.
            Assert.Equal(new[] { "Workflow terminated: NOBODY is not in the employee directory" }, Start("approve\n", "NOBODY"));
        }
    }
}
